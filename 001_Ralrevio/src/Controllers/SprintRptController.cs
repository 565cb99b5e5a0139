/*
 * Serves a report of the work items in a chosen sprint of the session project. Index renders a
 * sprint drop-down, GetItems returns grid rows as JSON, and ExportGridToExcel writes the same rows
 * to an .xls download. BuildGridModel supplies the rows and column names for both outputs. The
 * class attribute makes session state required, and ProjectId reads that state on every call.
 */
namespace Ralrevio.Controllers
{
    using Ralrevio.DataManager;
    using Ralrevio.Models.Excelgrid;
    using Ralrevio.Models.Helper;
    using Ralrevio.Models.Partial;
    using Ralrevio.Models.Tables;
    using NPOI.HSSF.UserModel;
    using PS.Helpers;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System;
    using System.Web.Mvc;
    using NPOI.SS.UserModel;
    using NPOI.HPSF;
    using NPOI.HSSF.Util;

    [SessionState(System.Web.SessionState.SessionStateBehavior.Required)]
    public partial class SprintRptController : Controller
    {
        #region Public Methods

        /// <summary>
        /// Returns 0 when the session holds no project, so the queries then filter on ProjectID 0.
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

        public ActionResult Index()
        {
            int selectedValue = 0;
            var data = GetAllSprint();
            var items = new SelectList(data.ToList(), "SprintID", "Title", selectedValue).ToList();
            // Only ShowOwner is set; the model's other properties keep their defaults.
            return View(new GridHideColumnsSprintWI { Sprints = items, ShowOwner = true });
        }

        public ActionResult GridContent(GridHideColumnsSprintWI input)
        {
            return View(input);
        }

        public ActionResult GetItems(GridParams g, string input)
        {
            return Json(BuildGridModel(g, input));
        }

        private GridModel<ViewWorkItem> BuildGridModel(GridParams g, string input)
        {
            // Rows are keyed by SprintId. Map renames the fields for the grid: Sprint_ID holds the
            // sprint name, Work_Item_ID the work item ID and Project_Name the project name. The
            // export reuses this mapping.
            return new GridModelBuilder<ViewWorkItem>(GetWorkItemPage(input), g)
            {
                Key = "SprintId",
                Map = o => new
                {
                    Id = o.SprintId,
                    Sprint_ID = o.SprintName,
                    Work_Item_ID = o.WorkItemID,
                    Project_Name = o.ProjectName,
                    Title = o.Title,
                    Description = o.Description,
                    Work_Item_Type = o.WorkItemType,
                    Owner = o.Owner,
                    Status = o.Status
                }
            }.Build();
        }

        [HttpPost]
        public ActionResult ExportGridToExcel(GridParams g, string input)
        {
            // Empty input re-renders Index with an error. ShowOwner is set again so the fallback
            // page shows the same columns as Index.
            if (input == string.Empty || input == "")
            {
                int selectedValue = 0;
                var data = GetAllSprint();
                var items = new SelectList(data.ToList(), "SprintID", "Title", selectedValue).ToList();
                return View("Index", new GridHideColumnsSprintWI { Sprints = items, ErrResult = "Please Select Sprint first." , ShowOwner = true});
            }
            {
                var gridModel = BuildGridModel(g, input);
                // When there are no rows, Index is re-rendered with an error. The project name
                // lookup comes after this check, so it is skipped when nothing is exported.
                if (gridModel.Data.Items.Count == 0)
                {
                    int selectedValue = 0;

                    var data = GetAllSprint();
                    var items = new SelectList(data.ToList(), "SprintID", "Title", selectedValue).ToList();
                    return View("Index", new GridHideColumnsSprintWI { Sprints = items,  ErrResult = "No rows found to export." , ShowOwner = true});
                }
                var projectName = Getprojectname();
                // Header row of six strings: blank cells around the project-name and date
                // label/value pairs.
                var about = new[] { "", "Project Name :", projectName, "", "Date :", DateTime.Now.ToString() };
                var names = new List<string>();
                // The exported columns and their order come from g.Columns; null gives an empty
                // name array.
                if (g.Columns != null)
                {
                    foreach (var column in g.Columns)
                    {
                        names.Add(column.Name);
                    }
                }
                
                var book = GridExcelBuilder.Build(gridModel, names.ToArray(), about);

                using (var xlsStream = new MemoryStream())
                {
                    book.Write(xlsStream);
                    // ToArray still returns the written bytes after the stream is closed.
                    xlsStream.Close();

                    return File(xlsStream.ToArray(), "application/vnd.ms-excel", "SprintWorkItems.xls");
                }
            }
        }

        #endregion

        #region Private Methods

        private string Getprojectname()
        {
            // Null when the session project is missing or inactive. SingleOrDefault throws on more
            // than one active match.
            return new RalrevioEntity().tbl_Project.Where(project => project.IsActive == true && project.ProjectID == ProjectId).Select(project => project.ProjectName).SingleOrDefault();
        }

        private IQueryable<Models.Tables.Sprint> GetAllSprint()
        {
            // Active sprints only, with SprintName exposed as Title for the drop-down text. The
            // query does not run until the callers call ToList.
            return new RalrevioEntity().tbl_Project_Sprints.Where(sprint => sprint.IsActive == true && sprint.ProjectID == ProjectId).Select(sprint => new Models.Tables.Sprint()
            {
               SprintID = sprint.SprintID,
               ProjectID = sprint.ProjectID,
                Title = sprint.SprintName,
                CreatedDT = sprint.CreatedOn,
                CreatedBy = sprint.CreatedBy,
                StartDate = sprint.StartDate,
                EndDate = sprint.EndDate,
                IsActive = sprint.IsActive,
                ModifiedBy = sprint.ModifiedBy,
                ModifiedDT = sprint.ModifiedOn,
            });
        }

        #endregion
    };
}
