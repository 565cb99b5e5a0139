/*
 * Builds a single-project report for the project id held in session. Index shows the column
 * show/hide form, GetItems returns grid rows as JSON, and ExportGridToExcel writes the same rows
 * to an .xls download. GetProjectDet runs separate queries for team members, mail ids, milestones,
 * milestone dates, stakeholders and persona names, and joins each set into text on the project
 * row. BuildGridModel wraps that query for both the JSON grid and the export, so both paths see
 * the same fields. The controller owns one entity context and releases it in Dispose.
 */
using NPOI.HSSF.UserModel;
using PS.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Ralrevio.DataManager;
using Ralrevio.Models.Excelgrid;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Tables;


namespace Ralrevio.Controllers
{
    public class ProjRptController : Controller
    {
        /// <summary>
        /// Context shared by every query in a request except Getprojectname; Dispose releases it
        /// when the controller is disposed.
        /// </summary>
        RalrevioEntity objEntity = new RalrevioEntity();
        public int ProjectId
        {
            // When the session holds no project id this returns 0, and every query below then
            // filters on project id 0.
            get { return Session[SessionVariables.ProjectID] != null ? Convert.ToInt32(Session[SessionVariables.ProjectID]) : 0; }
        }

        // GET: /ProjRpt/
        
        public ActionResult Index()
        {
            // The first form load has only the project name and start date columns switched on;
            // every other flag defaults to false.
            return View(new ProjectRptShowHide
            {
                ShowProjectName=true,
                ShowStDate=true

            });
        }

        /// <summary>
        /// Renders the grid with whichever column flags the posted form bound into the model.
        /// </summary>
        public ActionResult GridContent(ProjectRptShowHide input)
        {
            return View(input);
        }

        public ActionResult GetItems(GridParams g)
        {
            return Json(BuildGridModel(g));
        }

        /// <summary>
        /// GetItems and ExportGridToExcel both use this builder. It takes the grid request
        /// parameters in g, keys rows on ProjectID, and maps each row to an anonymous object
        /// carrying the fields the grid reads.
        /// </summary>
        private GridModel<ProjectDetailsRpt> BuildGridModel(GridParams g)
        {
            return new GridModelBuilder<ProjectDetailsRpt>(GetProjectDet(), g)
            {
                Key = "ProjectID",
                Map =
                    (o) =>
                        new
                        {
                            ProjectName = o.ProjectName,
                            ProjectID = o.ProjectID,
                            Iteration=o.Iteration,
                            IterationDuration = o.IterationDuration,
                            StartDate = o.StartDate ,
                            EndDate = o.EndDate ,

                            ProductVision=o.ProductVision,
                            DefinitionOfDone=o.DefinitionOfDone,
                            
                            CreatedBy=o.CreatedBy,
                            CreatedDT=o.CreatedDT,
                            ModifiedBy=o.ModifiedBy,
                            ModifiedDT=o.ModifiedDT,
                            Milestone=o.Milestone,
                            Milestonedt=o.Milestonedt,
                           

                            Stakeholders = o.Stakeholders,
                            KeyStakeholder=o.KeyStakeholder,

                            PersonName=o.PersonName,
                            TeamMembers=o.TeamMembers,
                            UserMailID=o.UserMailID,
                            
                        }
            }.Build();
        }
  
        public IQueryable<ProjectDetailsRpt> GetProjectDet()
        {


            // Names of users with an active team link to the project, found by joining links to
            // users on UserID.
            var teammem = (from TeamObj in objEntity.tbl_Project_TeamMembers
                           join UserObj in objEntity.tbl_User on TeamObj.UserID equals UserObj.UserID
                           where TeamObj.IsActive == true && TeamObj.ProjectID == ProjectId
                           select UserObj).Select(user => user.UserName).AsEnumerable();

            // Uses the same join and filter as teammem but selects mail addresses, so both lists
            // cover the same active members.
            var usermailid = (from TeamObj in objEntity.tbl_Project_TeamMembers
                              join UserObj in objEntity.tbl_User on TeamObj.UserID equals UserObj.UserID
                              where TeamObj.IsActive == true && TeamObj.ProjectID == ProjectId
                              select UserObj).Select(user => user.UserMailID).AsEnumerable();

            // Milestone names for the project, with no IsActive filter, unlike the team queries.
            var Milestone = (from mile in objEntity.tbl_Project_MileStone
                             where mile.ProjectID == ProjectId
                             select mile).Select(miles => miles.MileStoneName).AsEnumerable();

            // Milestone dates are queried separately from the names and later joined with ", "
            // rather than ",".
            var Milestonedt = (from mile in objEntity.tbl_Project_MileStone
                               where mile.ProjectID == ProjectId
                               select mile).Select(miles => miles.MileStoneDate).AsEnumerable();


            // Stakeholder names for the project, later joined into one comma-separated field.
            var stkholder = (from stakeholder in objEntity.tbl_Project_StakeHolders
                                     where stakeholder.ProjectID == ProjectId
                                     select stakeholder).Select(stakeholders => stakeholders.StakeHolderName).AsEnumerable();

            var personnames = (from persona in objEntity.tbl_Project_Persona
                                     where persona.ProjectID == ProjectId
                                       select persona).Select(personas => personas.PersonaName).AsEnumerable();


            // AsEnumerable moves the projection into memory so string.Join can run, and each list
            // query executes as it is joined. For example, members "A" and "B" give TeamMembers
            // "A,B", and an empty list gives an empty string.
            var list = (from a in objEntity.tbl_Project
                                where (a.ProjectID == ProjectId)
                                select a).AsEnumerable().Select(x => new ProjectDetailsRpt
                                {
                                    // Table columns are renamed here: NoOfIteration becomes
                                    // Iteration, and CreatedOn and ModifiedOn become CreatedDT and
                                    // ModifiedDT.
                                    ProjectID = x.ProjectID,
                                    ProjectName = x.ProjectName,
                                    Iteration=x.NoOfIteration,
                                    IterationDuration=x.IterationDuration,
                                    StartDate = x.StartDate,
                                    EndDate = x.EndDate,
                                   ProductVision=x.ProductVision,
                                    DefinitionOfDone=x.DefinitionOfDone,
                                    CreatedBy=x.CreatedBy,
                                    CreatedDT=x.CreatedOn,
                                   ModifiedBy=x.ModifiedBy,
                                   ModifiedDT=x.ModifiedOn,

                                    TeamMembers = string.Join(",", teammem),
                                   
                                    Milestone = string.Join(",", Milestone),
                                   Milestonedt = string.Join(", ", Milestonedt),
                                    
                                   Stakeholders = string.Join(",", stkholder),

                                    PersonName = string.Join(",", personnames),
                                    UserMailID=string.Join(",", usermailid),
                                    
                                });

            // Wraps the in-memory rows as IQueryable so GridModelBuilder accepts them, and any
            // sorting or paging then runs in memory.
            return list.AsQueryable();
        }


        /// <summary>
        /// Opens its own context, which is disposed on return, and matches only an active project.
        /// SingleOrDefault gives null when none matches and throws when more than one does.
        /// </summary>
        private string Getprojectname()
        {

            using (RalrevioEntity Obj = new RalrevioEntity())
            {
            return (from project in Obj.tbl_Project
                                         where project.IsActive == true && project.ProjectID == ProjectId
                                         select project.ProjectName).SingleOrDefault();
            }
                
        }


        [HttpPost]
        public ActionResult ExportGridToExcel(GridParams g)
        {
            
            // Feeds the header row; it is null when the session project is inactive or missing.
            string projectName = Getprojectname();
            
            var model = BuildGridModel(g);
            
            // With no rows, the Index form is shown again with a message and its default flags,
            // and no file is produced.
            if (model.Data.Items.Count == 0)
            {
                var rep = new ProjectRptShowHide()
                {
                    ShowProjectName = true,
                    ErrResult = "No rows found to export.",
                    ShowStDate = true,


                };

                return View("Index", rep);
            }

            // Cells of the line written above the grid, with blanks, labels and values in turn;
            // the date uses the server culture's default format.
            var aboveTitle = new[] { "", "Project Name :", projectName, "", "Date :", System.DateTime.Now.ToString() };

          

            var columns = new List<string>();

            // Column names come from the request in the order sent; when none are sent, an empty
            // array reaches the builder.
            if (g.Columns != null)
            {
                foreach (Column col in g.Columns)
                {
                    columns.Add(col.Name);
                }
            }

            HSSFWorkbook workbook;


            // Builds the sheet from the model rows, the chosen column names and the header cells.
            workbook = GridExcelBuilder.Build<ProjectDetailsRpt>(model, columns.ToArray(), aboveTitle);

         using (var exportData = new MemoryStream())
         {
           
            workbook.Write(exportData);

            

            // ToArray still returns the written bytes after Close, so the file content is taken
            // after the stream is closed.
            exportData.Close();
            return File(exportData.ToArray(), "application/vnd.ms-excel", "ProjectReport.xls");
         }
         

           
        }

        /// <summary>
        /// Only a true disposing argument releases the shared context before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                objEntity.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Bound from the report form, with one flag per report column; the grid view reads the flags
    /// to decide which columns to show.
    /// </summary>
    public class ProjectRptShowHide
    {
        public List<Column> columns{get;set;}
        public bool ShowProjectName { get; set; }
        public bool Showiteration { get; set; }
        public bool ShowIteduration { get; set; }
        public bool ShowScale { get; set; }
        public bool ShowStDate { get; set; }
        public bool ShowEnDate { get; set; }
        public bool ShowPrtvision { get; set; }
        public bool ShowDefinition { get; set; }
        public bool ShowTshrtSz { get; set; }
        public bool ShowCreatedby { get; set; }
        public bool ShowCreatedDt { get; set; }
        public bool ShowModifiedby { get; set; }
        public bool ShowModifiedDt { get; set; }
        public bool ShowSprintName { get; set; }
        public bool ShowMileStone { get; set; }
        public bool ShowMileStoneDt { get; set; }
        public bool ShowPersonName { get; set; }
        public bool ShowStkHoldName { get; set; }
        public bool ShowTeammemName { get; set; }

        public bool ShowUserMailID { get; set; }
        public bool Showuserid { get; set; }
        /// <summary>
        /// Set only when an export finds no rows; Index shows it back to the user.
        /// </summary>
        public string ErrResult { get; set; }
    }
}
