/*
 * Serves a retrospective report for the project held in session. Index and Index1 render a page
 * with a sprint drop-down built by GetAllSprint, GetItems returns grid rows as JSON, and
 * ExportGridToExcel turns the same rows into an .xls download. The JSON grid and the export both
 * get their rows from BuildGridModel, so a change to its Map changes both outputs.
 * Restrospecshowhide is the view model that carries the sprint list, the chosen sprint, per-column
 * show flags and error or success messages.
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
   
    public partial class RetrospectRptController : Controller
    {
        /// <summary>
        /// Used only by GetSprints; Getprojectname and GetAllSprint each open their own new
        /// RalrevioEntity.
        /// </summary>
        RalrevioEntity objEntity = new RalrevioEntity();

        public int sprtid { get; set; }
        #region Public Methods

        /// <summary>
        /// Read from session on every access. With no session value it returns 0, so every query
        /// here then filters on ProjectID 0.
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

        public ActionResult Index(GridParams g)
        {
            // The drop-down marks an entry as selected only if its SprintID equals this 0.
            int selectedValue = 0;
            var data = GetAllSprint();
            var items = new SelectList(data.ToList(), "SprintID", "Title",  selectedValue).ToList();
            // Only the Note and status-name columns are switched on; the other Show flags keep
            // their default false.
            return View(new Restrospecshowhide { Sprints = items, ShowNote = true, ShowStatusName = true });
        }

        public ActionResult Index1(int SprintId)
        {
            var data = GetAllSprint();
            // Unlike Index, the given SprintId becomes the selected drop-down entry and is also
            // passed to the view in the model.
            var items = new SelectList(data.ToList(), "SprintID", "Title", SprintId).ToList();
            return View("Index", new Restrospecshowhide { Sprints = items, SprintId = SprintId, ShowNote = true, ShowStatusName = true });
        }

        public ActionResult GridContent(Restrospecshowhide input)
        {
            return View(input);
        }

        public ActionResult GetItems(GridParams g, string input)
        {
            return Json(BuildGridModel(g, input));
        }

        public ActionResult GetSprints()
        {
            // Filters by project only, so inactive sprints appear here, unlike in GetAllSprint.
            // AsEnumerable moves the SelectableItem construction into memory after the query runs.
            var items = objEntity.tbl_Project_Sprints.Where(o => o.ProjectID == ProjectId).AsEnumerable().Select(o => new SelectableItem(o.SprintID, o.SprintName));
            return Json(items);
        }

        private GridModel<RetrospectiveDetailsRpt> BuildGridModel(GridParams g, string input)
        {
            // RetrospectID is the row key. Map renames the fields, so the grid columns ProjectId,
            // SprintId and StatusId carry the project, sprint and status names, not their IDs.
            return new GridModelBuilder<RetrospectiveDetailsRpt>(Getretrodetails(input), g)
            {
                Key = "RetrospectID",
                Map = o => new
                {
                    Id = o.RetrospectID,
                    ProjectId = o.ProjectName,
                    SprintId = o.SprintName,
                    StatusId = o.StatusName,
                    Note = o.Note,
                    CreatedBy = o.CreatedBy,
                    CreatedDT = o.CreatedDT,
                    ModifiedBy = o.ModifiedBy,
                    ModifiedDT = o.ModifiedDT,
                }
            }.Build();
        }

        private string Getprojectname()
        {
            // Returns null when the session project is missing or inactive. SingleOrDefault throws
            // if more than one active row has that ID.
            return new RalrevioEntity().tbl_Project.Where(project => project.IsActive == true && project.ProjectID == ProjectId).Select(project => project.ProjectName).SingleOrDefault();
        }


        [HttpPost]
        public ActionResult ExportGridToExcel(GridParams g, string input)
        {
            // An empty sprint selection re-renders Index with the same drop-down and an error
            // instead of exporting.
            if (input == string.Empty || input == "")
            {
                int selectedValue = 0;
                var data = GetAllSprint();
                var items = new SelectList(data.ToList(), "SprintID", "Title", selectedValue).ToList();
                return View("Index", new Restrospecshowhide { Sprints = items, ShowNote = true, ShowStatusName = true, ErrResult = "Please Select Sprint first." });
            }
            {
                var projectName = Getprojectname();

                var gridModel = BuildGridModel(g, input);
                // Builds the rows with the same g and input as the on-screen grid and stops with a
                // message when there is nothing to write.
                if (gridModel.Data.Items.Count == 0)
                {
                    int selectedValue = 0;

                    var data = GetAllSprint();
                    var items = new SelectList(data.ToList(), "SprintID", "Title", selectedValue).ToList();
                    return View("Index", new Restrospecshowhide { Sprints = items, ShowNote = true, ShowStatusName = true, ErrResult = "No rows found to export." });
                }

                // Six header strings for GridExcelBuilder: blank cells around the project-name and
                // date label/value pairs. The date uses the server's current culture format.
                var about = new[] { "", "Project Name :", projectName, "", "Date :", DateTime.Now.ToString() };
                var names = new List<string>();
                // The exported column names follow the order in g.Columns; when none are sent, an
                // empty array is passed.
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
                    // ToArray still returns the written bytes after Close.
                    xlsStream.Close();

                    return File(xlsStream.ToArray(), "application/vnd.ms-excel", "RetrospectiveReport.xls");
                }
            }
        }
        #endregion
        /// <summary>
        /// Active sprints of the session project, with SprintName exposed as Title, the text field
        /// the drop-downs bind to. The query runs only when a caller calls ToList.
        /// </summary>
        private IQueryable<Models.Tables.Sprint> GetAllSprint()
        {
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
    }

    /// <summary>
    /// GridContent hands this model unchanged to its view, and each Show flag turns one grid column
    /// on or off.
    /// </summary>
    public class Restrospecshowhide
    {
        public List<SelectListItem> Sprints { get; set; }
        public int SprintId { get; set; }
        public bool ShowRetroID { get; set; }
        public bool ShowProjtID { get; set; }
        public bool ShowProjtname { get; set; }
        public bool ShowStatusID { get; set; }
        public bool ShowStatusName { get; set; }
        public bool ShowSprintID { get; set; }
        public bool ShowSprintName { get; set; }
        public bool ShowNote { get; set; }
        public bool ShowStatus { get; set; }
        public bool ShowCreatedBy { get; set; }
        public bool ShowCreatedDT { get; set; }
        public bool ShowModifiedBy { get; set; }
        public bool ShowModifiedDT { get; set; }

        public List<Column> col { get; set; }


        public string ErrResult { get; set; }
        public string SuccessResult { get; set; }
    }
}
