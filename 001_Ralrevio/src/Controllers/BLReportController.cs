/*
 * Serves a backlog report for the project held in session: the report page, a grid view, a JSON
 * endpoint for grid rows, and two Excel downloads. Every data path goes through BuildGridModel,
 * which combines GetWorkItemPage with the request's grid parameters and maps each work item to a
 * fixed set of fields keyed by WorkItemID. ExportGridToExcel turns that model into an NPOI .xls
 * workbook with a header block holding the project name and time. ExportData renders the same rows
 * as an HTML table and writes it straight to the response under an .xls file name.
 */
using Ralrevio.DataManager;
using Ralrevio.Models.Excelgrid;
using Ralrevio.Models.Partial;
using NPOI.HSSF.UserModel;
using PS.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ralrevio.Controllers
{
    public partial class BLReportController : Controller
    {
        /// <summary>
        /// Used by Getprojectname to look up the current project's name.
        /// </summary>
        private RalrevioEntity objEntity = new RalrevioEntity();
        #region ProjectId
        /// <summary>
        /// Gets the ProjectId from session.
        /// </summary>
        /// <value>
        /// The project ids.
        /// </value>
        public int ProjectId
        {
            get
            {
                // Returns 0 when the session holds no project id, so callers get a number rather
                // than an exception when the session has expired.
                if (Session[Models.Helper.SessionVariables.ProjectID] != null)
                {
                    return Convert.ToInt32(Session[Models.Helper.SessionVariables.ProjectID]);
                }
                return 0;
            }
        }
        #endregion
        #region Action
        /// <summary>
        /// Bls the report action result.
        /// </summary>
        /// <returns></returns>
        public ActionResult BLReport()
        {
            // The page starts with the iteration and owner columns shown; the empty-export path in
            // ExportGridToExcel rebuilds the same input so the page looks the same after the
            // error.
            return View(new GridHideColumnsDemoInput { ShowIterat = true,ShowOwner=true });
        }
        /// <summary>
        /// Grids the content.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public ActionResult GridContent(GridHideColumnsDemoInput input)
        {
            return View(input);
        }
        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <returns></returns>
        public ActionResult GetItems(GridParams g)
        {
            return Json(BuildGridModel(g));
        }
        /// <summary>
        /// Builds the grid model.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <returns></returns>
        private GridModel<ViewWorkItem> BuildGridModel(GridParams g)
        {
            // Key names the property that identifies a row. Map projects each item to an anonymous
            // object, so only the listed fields reach the client or the exports.
            return new GridModelBuilder<ViewWorkItem>(GetWorkItemPage(), g)
            {
                Key = "WorkItemID",
                Map = o => new
                {
                    o.WorkItemID,
                    o.ProjectName,
                    o.Title,
                    o.Description,
                    o.WorkItemType,
                    o.Iteration,
                    o.AcceptanceCriteria,
                    o.AcceptCriteria,
                    o.Owner,
                    o.AssignedTo,
                    o.StoryPoint,
                    o.TShirtSize,
                    o.BusinessPriority,
                    o.Risk,
                    o.Status
                }
            }.Build();
        }
        /// <summary>
        /// Getprojectname
        /// </summary>
        /// <returns></returns>
        private string Getprojectname()
        {
            // SingleOrDefault yields null when the session project is missing or inactive, and
            // throws if more than one active row shares the id.
            return objEntity.tbl_Project
                                  .Where(project => (project.IsActive && project.ProjectID == ProjectId))
                                  .Select(project => project.ProjectName).SingleOrDefault();
        }
        /// <summary>
        /// build excel using Export grid to excel.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ExportGridToExcel(GridParams g)
        {
            string project = Getprojectname();
            var gridmodel = BuildGridModel(g);
            // With nothing to export, the report page is shown again with a message instead of an
            // empty file.
            if (gridmodel.Data.Items.Count == 0)
            {
                return View("BLReport", new GridHideColumnsDemoInput { ShowIterat = true, ErrResult = "No rows found to export.", ShowOwner = true });
            }
            // These labels and values go to GridExcelBuilder.Build as the sheet's header block.
            // The date uses server local time in the current culture's format.
            string[] headermeta = { "", "Project Name :", project, "", "Date :",DateTime.Now.ToString() };            
            {
                var headerCols = new List<string>();

                // When the request carries no column list, an empty header array is passed.
                if (g.Columns != null)
                {
                    foreach (var column in g.Columns)
                    {
                        headerCols.Add(column.Name);
                    }
                }
                HSSFWorkbook hssfworkbook = GridExcelBuilder.Build(gridmodel, headerCols.ToArray(), headermeta);

                using (var exportData = new MemoryStream())
                {
                    // ToArray still returns the written bytes after Close, so the stream can be
                    // closed before the file result is built.
                    hssfworkbook.Write(exportData);
                    exportData.Close();
                    return File(exportData.ToArray(), "application/vnd.ms-excel", "BackLogReport.xls");
                }
            }
        }
        #endregion
        /// <summary>
        /// Exports the data.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <returns></returns>
        public ActionResult ExportData(GridParams g)
        {
            // The GridView generates its columns from the properties of the mapped items.
            System.Web.UI.WebControls.GridView gv = new System.Web.UI.WebControls.GridView();
            gv.DataSource = BuildGridModel(g).Data.Items;


            gv.DataBind();
            // Clears anything already buffered, so the file holds only the rendered table, which
            // is HTML but is labelled as an Excel download.
            Response.ClearContent();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment; filename=BLReport.xls");
            Response.ContentType = "application/ms-excel";
            Response.Charset = "";
            System.IO.StringWriter objStringWriter = new System.IO.StringWriter();
            System.Web.UI.HtmlTextWriter objHtmlTextWriter = new System.Web.UI.HtmlTextWriter(objStringWriter);

            gv.RenderControl(objHtmlTextWriter);

            Response.Output.Write(objStringWriter.ToString());
            Response.Flush();
            // Flush sends the table, and End finishes the response so that no view markup is
            // appended to the download.
            Response.End();
            return RedirectToAction("BLReport");

        }
    }
}
