/*
 * Builds a one-row summary for a chosen sprint of the project held in session, sends it as JSON to
 * a grid, and exports the same grid as an .xls file. Index and the export error paths fill a
 * sprint dropdown from GetAllSprint. GetItems and ExportGridToExcel both go through
 * BuildGridModel, which wraps GetSprintsum. GetSprintsum parses the sprint id, counts done and
 * not-done work items, sums story points, and attaches team member names and sprint notes. Every
 * query filters by ProjectId, which reads 0 when the session holds no project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ralrevio.Models;
using Ralrevio.DataManager;
using PS.Helpers;
using PS.Helpers.Common;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Excelgrid;
using Ralrevio.Models.Tables;
using NPOI.HSSF.UserModel;
using System.IO;
using Ralrevio.Models.Helper;
using Ralrevio.Helpers;

namespace Ralrevio.Controllers
{
    public partial class SprintSumController : Controller
    {
        /// <summary>
        /// Reads the project id from session on every access and returns 0 when it is missing, so
        /// the project-filtered queries then find only rows with project id 0.
        /// </summary>
        public int ProjectId
        {
            get
            {
                if (Session[SessionVariables.ProjectID] != null)
                {
                    return Convert.ToInt32(Session[SessionVariables.ProjectID]);
                }
                return 0;
            }
        }

        //
        // GET: /SprintSum/
        RalrevioEntity objEntity = new RalrevioEntity();
        public ActionResult Index()
        {
            int SelectedValue = 0;
            var sprint = GetAllSprint();
            // Dropdown items use SprintID as the value and the sprint name (mapped to Title) as
            // the text; the selected value 0 picks nothing unless a sprint has id 0.
            var items = new SelectList(sprint.ToList(), "SprintID", "Title", SelectedValue).ToList();

            return View(new SprintSummaryhideshow { Sprints = items, ShowSprintName = true, ShowStartDate = true });
        }

        public ActionResult GetValue(Sprintsumm model)
        {
            return View(model);
        }

        public ActionResult GridContent(SprintSummaryhideshow input)
        {
            return View(input);
        }

        public ActionResult GetItems(GridParams g, string input)
        {
            return Json(BuildGridModel(g, input));
        }

        private GridModel<Sprintsumm> BuildGridModel(GridParams g, string input)
        {

            // Key names the row identifier, and Map projects each summary row to the anonymous
            // object that is serialized for the grid.
            return new GridModelBuilder<Sprintsumm>(GetSprintsum(input), g)
            {
                Key = "SprintId",
                Map = o => new { o.SprintId, o.project, o.SprintName, o.StartDate, o.EndDate, o.TeamMembers, o.StoriesCompleted, o.StoriesNotCompleted, o.SprintVelocity, o.AverageVelocity, o.MajorMileStones, o.reasons, o.WorkItemsCount },
            }.Build();
        }

        public IQueryable<Sprintsumm> GetSprintsum(string input)
        {
            if (input != "")
            {
                ModelState.Clear();
            }
            int sprintId = 0;
            // Empty or non-numeric input leaves sprintId at 0; for example, "abc" gives 0.
            int.TryParse(input, out sprintId);


            var ralrevio = new RalrevioEntity();
            var sprint = GetAllSprint();
            var sprintvalue = sprint.Where(Id => Id.SprintID == sprintId).FirstOrDefault();

            var sprintNotes = GetSprintNotesBySprint(sprintId);

            // Work items of the chosen sprint; each Count and Sum below runs over this sequence
            // separately.
            var wrkitm = GetWorkItemViewDetails().Where(id => id.SprintId == sprintId);

            var teammem = ralrevio.tbl_Project_TeamMembers.Join(ralrevio.tbl_User, TeamObj => TeamObj.UserID, UserObj => UserObj.UserID, (TeamObj, UserObj) => new { TeamObj, UserObj }).Where(h => h.TeamObj.IsActive == true && h.TeamObj.ProjectID == ProjectId).Select(h => h.UserObj).Select(user => user.UserName).AsEnumerable();

            // Only a non-null status equal to ITEM_DONE_ID counts as done, and a null status
            // counts as not completed, so the two counts add up to WorkItemsCount.
            var StoriesCompleted = wrkitm.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Select(s => s).Count();

            var StoriesNotCompleted = wrkitm.Where(status => status.Status == null || !status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Select(snc => snc).Count();

            // Sums story points of done items; for example, done items with 3 and 5 points give a
            // velocity of 8.
            var SprintVelocity = wrkitm.Where(id => id.SprintId == sprintId).Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Select(sv => sv).Sum(point => Convert.ToInt32(point.StoryPoints));

            // Takes the done story points of all items from GetWorkItemViewDetails, without a
            // sprint filter, and integer-divides them by the number of active sprints in the
            // project. For example, 25 points over 3 sprints gives 8. The zero-sprint check
            // prevents a division by zero.
            var AverageVelocity = sprint.Count() == 0 ? 0 : GetWorkItemViewDetails().Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Select(av => av).Sum(point => Convert.ToInt32(point.StoryPoints)) / sprint.Count();

            // AsEnumerable moves the projection into memory so that string.Join and Convert run in
            // .NET. The rows are then wrapped as IQueryable for the grid builder. Missing notes
            // show "--".
            return ralrevio.tbl_Project_Sprints.Where(projectSprint => projectSprint.tbl_Project.ProjectID == ProjectId && projectSprint.SprintID == sprintId).AsEnumerable().Select(x => new Sprintsumm
            {
                SprintId = x.SprintID,
                SprintName = x.SprintName,
                project = x.tbl_Project.ProjectName,
                StartDate = x.StartDate,
                EndDate = x.EndDate,
                TeamMembers = string.Join(",", teammem),
                StoriesCompleted = Convert.ToString(StoriesCompleted),
                StoriesNotCompleted = Convert.ToString(StoriesNotCompleted),
                SprintVelocity = Convert.ToString(SprintVelocity),
                AverageVelocity = Convert.ToString(AverageVelocity),
                reasons = sprintNotes == null ? "--" : sprintNotes.Reason,
                MajorMileStones = sprintNotes == null ? "--" : sprintNotes.MilestoneAccomplished,
                WorkItemsCount = wrkitm.Count()
            }).AsQueryable();

        }

        private string Getprojectname()
        {
            // Returns null when the project is inactive or missing; SingleOrDefault throws if more
            // than one row matches.
            return new RalrevioEntity().tbl_Project.Where(project => project.IsActive && project.ProjectID == ProjectId).Select(project => project.ProjectName).SingleOrDefault();
        }

        [HttpPost]
        public ActionResult ExportGridToExcel(GridParams g, string input)
        {
            // With no sprint chosen, re-renders Index with the dropdown and an error message
            // instead of a file.
            if (input == string.Empty || input == "")
            {
                int SelectedValue = 0;
                var sprint = GetAllSprint();
                var items = new SelectList(sprint.ToList(), "SprintID", "Title", SelectedValue).ToList();
                return View("Index", new SprintSummaryhideshow { Sprints = items, ShowSprintName = true, ErrResult = "Please select sprint first.", ShowStartDate = true });
            }
            string projectname = Getprojectname();

            GridModel<Sprintsumm> result = BuildGridModel(g, input);

            // An empty result, such as for a sprint outside the current project, also returns to
            // Index with a message.
            if (result.Data.Items.Count == 0)
            {
                int SelectedValue = 0;
                var sprint = GetAllSprint();
                var items = new SelectList(sprint.ToList(), "SprintID", "Title", SelectedValue).ToList();
                return View("Index", new SprintSummaryhideshow { Sprints = items, ShowSprintName = true, ErrResult = "No rows found to export.", ShowStartDate = true });

            }

            // Header cells for the workbook: the project name and the current local time.
            string[] headRow = new string[] { "", "Project Name :", projectname, "", "Date :", DateTime.Now.ToString() };
            List<string> columnNames = new List<string>();

            // Column names come from the grid parameters; when none are sent, the array passed to
            // the builder is empty.
            if (g.Columns != null)
            {
                foreach (var item in g.Columns)
                {
                    //####Columns name
                    columnNames.Add(item.Name);
                }
            }


            HSSFWorkbook hssfworkbook = GridExcelBuilder.Build(result, columnNames.ToArray(), headRow);
            MemoryStream ms = new MemoryStream();

            hssfworkbook.Write(ms);

            // MemoryStream.ToArray still returns the written bytes after Close.
            ms.Close();
            ModelState.Clear();
            return File(ms.ToArray(), "application/vnd.ms-excel", "SprintSummary.xls");
        }

        /// <summary>
        /// Method to get sprint notes by sprintId
        /// </summary>
        /// <param name="sprintId"></param>
        /// <returns></returns>
        private Tbl_SprintNotes GetSprintNotesBySprint(int? sprintId)
        {
            RalrevioEntity objRalrevioEntity = new RalrevioEntity();
            // Takes the first active note for this project and sprint; null when there is none.
            return objRalrevioEntity.Tbl_SprintNotes.Where(sprint => sprint.IsActive == true && sprint.ProjectID == ProjectId && sprint.SprintID == sprintId).FirstOrDefault();
        }

        private IQueryable<Sprint> GetAllSprint()
        {
            // Active sprints of the current project; the count of this query is also the divisor
            // for average velocity.
            return new RalrevioEntity().tbl_Project_Sprints.Where(sprint => sprint.IsActive && sprint.ProjectID == ProjectId).Select(sprint => new Sprint
            {
                CreatedBy = sprint.CreatedBy,
                CreatedDT = sprint.CreatedOn,
                EndDate = sprint.EndDate,
                IsActive = sprint.IsActive,
                ModifiedBy = sprint.ModifiedBy,
                ModifiedDT = sprint.ModifiedOn,
                ProjectID = sprint.ProjectID,
                SprintID = sprint.SprintID,
                StartDate = sprint.StartDate,
                Title = sprint.SprintName,
            });
        }
    }
}
