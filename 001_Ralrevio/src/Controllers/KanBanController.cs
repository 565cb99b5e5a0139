/*
 * Serves a Kanban board for the project whose ID is held in Session["ProjectID"]; every method
 * reads that key and uses 0 when it is absent. The board view gets a sprint selector and a list of
 * WIP-limit choices, and `GetWorkItems` fills in the work items. Other methods save a sprint's
 * in-progress and QA limits, compare those limits with live item counts, move a work item to a new
 * status while stamping start or finish times, and store board notes. Each method opens its own
 * `RalrevioEntity` context, so nothing is shared between requests except the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Ralrevio.Models;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;
using Ralrevio.Helpers;
using Ralrevio.Filters;

namespace Ralrevio.Controllers
{
    [SessionExpireFilter]
    [SessionState(System.Web.SessionState.SessionStateBehavior.Required)]
    public partial class KanBanController : Controller
    {
        private readonly IxranorDbContext _dbConnection = new IxranorDbContext();
        public const int WORK_ITEM_TYPE_REF_ID = 42;

        /// <summary>
        /// `SprintId` defaults to 0 when the request leaves it out. Only active sprints of the
        /// session project are offered in the selector.
        /// </summary>
        public ActionResult KanBanBoard(int SprintId = 0)
        {
            RalrevioEntity context = new RalrevioEntity();

            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);

            //fetch Sprint
            var SprintList = context.tbl_Project_Sprints.Where(sprint => sprint.IsActive && sprint.ProjectID == projectID)
                .Select(sprint => new Ralrevio.Models.Partial.SprintDetails() { SprintID = sprint.SprintID, Title = sprint.SprintName }).ToList();

            // A positive `SprintId` is kept as given. Otherwise the first active sprint's ID is
            // used, or 0 when the project has no active sprints.
            ViewBag.SprintId = SprintId > 0 ? SprintId : SprintList.Select(sprint => sprint.SprintID).FirstOrDefault();

            //Sorting order drop down menu Kan ban and scrum
            List<SelectListItem> lstSprint = new List<SelectListItem>();
            var finalSprintList = SprintList.Select(iterationDetail => iterationDetail).ToList();
            // The "Kanban" entry with value "0" always comes first and starts selected. Each
            // sprint follows with its ID as the value, so choosing a sprint sends its ID and
            // choosing Kanban sends 0.
            lstSprint.Add(new SelectListItem { Value = "0", Text = "Kanban", Selected = true });
            foreach (Ralrevio.Models.Partial.SprintDetails item in finalSprintList)
            {
                lstSprint.Add(new SelectListItem
                {
                    Value = item.SprintID + "",
                    Text = item.Title,
                    Selected = false
                });
            }
            ViewBag.lstSprint = lstSprint;

            // WIP-limit choices: "0" shows as "N/A", 1 to 20 show as themselves, and "Infinite" is
            // a large numeric ID. The trailing 0 is the selected value.
            var list = new SelectList(new[] 
            { 
                new { ID = "0", Name = "N/A" }, 
                new { ID = "1",Name = "1" },
                new { ID = "2",Name = "2" },
                new { ID = "3",Name = "3" },
                new { ID = "4",Name = "4" },
                new { ID = "5",Name = "5" },
                new { ID = "6",Name = "6" },
                new { ID = "7",Name = "7" },
                new { ID = "8",Name = "8" },
                new { ID = "9",Name = "9" },
                new { ID = "10",Name = "10" },
                new { ID = "11",Name = "11" },
                new { ID = "12",Name = "12" },
                new { ID = "13",Name = "13" },
                new { ID = "14",Name = "14" },
                new { ID = "15",Name = "15" },
                new { ID = "16",Name = "16" },
                new { ID = "17",Name = "17" },
                new { ID = "18",Name = "18" },
                new { ID = "19",Name = "19" },
                new { ID = "20",Name = "20" },
                new { ID = "2147483640",Name = "Infinite" },

            }, "ID", "Name", 0);
            ViewData["list"] = list;

            //fetch work items
            GetWorkItems(0);

            return View();
        }


        /// <summary>
        /// Saves both WIP limits on the active sprint matching the session project and `sprintID`.
        /// </summary>
        [HttpPost]
        public JsonResult ProgressDropDown1(int InProgressdrop, int qadrop, int sprintID = 0)
        {
            // If no such sprint exists, this empty object is what gets serialized back instead of
            // the success text.
            object resultValue = new object();
            
            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);
            try
            {

                using (RalrevioEntity context = new RalrevioEntity())
                {
                    var inProgress = context.tbl_Project_Sprints.Where(sp => sp.IsActive && sp.ProjectID == projectID && sp.SprintID == sprintID).FirstOrDefault();
                    if (inProgress != null)
                    {
                        inProgress.InProgressCount = InProgressdrop;
                        inProgress.QACount = qadrop;
                        context.SaveChanges();
                       resultValue = "WIP Limits Saved Successfully";
                    }
                }
                
                return Json(resultValue, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                // Any failure is reported to the caller as the exception message in the JSON body
                // rather than as an error status.
                return Json(e.Message);
            }


        }

        /// <summary>
        /// Duration 0 with NoStore keeps the browser and server from caching the partial, so
        /// switching sprints always shows current items.
        /// </summary>
        [OutputCacheAttribute(VaryByParam = "*", Duration = 0, NoStore = true)]
        public ActionResult GetFilteredData(int sprintID)
        {
            GetWorkItems(sprintID);

            return PartialView("_WorkItems");
        }

        /// <summary>
        /// Only `NoteId` and `Note` are copied into the new row. The same model is returned with
        /// `Result` set so the view can show the confirmation.
        /// </summary>
        [HttpPost]
        public ActionResult CreateNote(KanbanNoteDetails model)
        {
            using (var context = new RalrevioEntity())
            {
                BoardNote note = new BoardNote();

                note.NoteId = model.NoteId;
                note.Note = model.Note;
                context.BoardNotes.Add(note);
                context.SaveChanges();
                model.Result = "Note Saved successfully.";
            }
            return View("CreateNote", model);
        }

        public ActionResult CreateNotes()
        {
            return View();
        }

        [HttpGet]
        public ActionResult CreateNote()
        {
            return View();
        }
        /// <summary>
        /// Returns the sprint's in-progress limit, or 0 when the limit is null. 0 is also returned
        /// when no sprint matches, because `FirstOrDefault` on an `int?` projection gives null.
        /// </summary>
        public int? CheckStatusCount(int SprintId = 0)
        {
            RalrevioEntity context = new RalrevioEntity();

            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);

            var inProgressLimit = context.tbl_Project_Sprints.Where(sp => sp.ProjectID == projectID && sp.SprintID == SprintId).Select(sp => sp.InProgressCount).FirstOrDefault();
            if (inProgressLimit.HasValue)
                return inProgressLimit;
            else
                return 0;
        }
        public String CheckStatus(int SprintId = 0)
        {
            RalrevioEntity context = new RalrevioEntity();
            String result = string.Empty;

            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);

            // Counts in-progress items of this sprint. The join on `tbl_Project_Sprints` restricts
            // them to the session project.
            var inProgressItems = from p in context.tbl_PBL
                             join sp in context.tbl_Project_Sprints on p.SprintID equals sp.SprintID
                             where p.StatusID == (int)Helpers.StatusReference.ITEM_IN_PROGRESS_ID && sp.ProjectID == projectID
                             && sp.SprintID == SprintId
                             select p;

            var InProgress = inProgressItems.Count();

            ViewBag.GetSprintIds = InProgress;
            var iWipLimit = context.tbl_Project_Sprints.Where(sp => sp.ProjectID == projectID && sp.SprintID == SprintId).Select(sp => sp.InProgressCount).FirstOrDefault();
            ViewBag.GetWIPLimit = iWipLimit;

            // A null or 0 limit means no limit, so the result is "false". Example: limit 3 with 4
            // items in progress gives "true"; limit 3 with 3 items gives "false", because only
            // exceeding the limit counts.
            if (iWipLimit.HasValue && iWipLimit != 0 && InProgress != 0 && iWipLimit < InProgress)
            {
                result = "true";
                return result;
            }
            else
            {
                result = "false";
                return result;
            }

        }

        /// <summary>
        /// Same as `CheckStatusCount` but reads `QACount`, returning 0 for a null limit or a
        /// missing sprint.
        /// </summary>
        public int? CheckQAStatusCount(int SprintId = 0)
        {
            RalrevioEntity context = new RalrevioEntity();

            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);

            var qaLimit = context.tbl_Project_Sprints.Where(sp => sp.ProjectID == projectID && sp.SprintID == SprintId).Select(sp => sp.QACount).FirstOrDefault();
            if (qaLimit.HasValue)
                return qaLimit;
            else
                return 0;
        }

        public String CheckQAStatus(int SprintId = 0)
        {
            RalrevioEntity context = new RalrevioEntity();
            String result = string.Empty;
            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);

            // Counts QA-status items of this sprint within the session project.
            var qaItems = from p in context.tbl_PBL
                     join sp in context.tbl_Project_Sprints on p.SprintID equals sp.SprintID
                     where p.StatusID == (int)Helpers.StatusReference.ITEM_QA_ID && sp.ProjectID == projectID
                     && sp.SprintID == SprintId
                     select p;
            var qa = qaItems.Count();
            ViewBag.GetQASprintIds = qa;

            var iQAWIPLimit = context.tbl_Project_Sprints.Where(sp => sp.ProjectID == projectID && sp.SprintID == SprintId).Select(sp => sp.QACount).FirstOrDefault();
            ViewBag.GetQAWIPLimit = iQAWIPLimit;

            // Same rule as `CheckStatus`: "true" only when a nonzero QA limit is strictly below a
            // nonzero QA item count.
            if (iQAWIPLimit.HasValue && iQAWIPLimit != 0 && qa != 0 && iQAWIPLimit < qa)
            {
                result = "true";
                return result;
            }
            else
            {
                result = "false";
                return result;
            }


        }

        /// <summary>
        /// Does nothing unless both IDs are positive. A work item from another project matches
        /// nothing and so is left unchanged.
        /// </summary>
        public void MoveWorkItemToAnotherStatus(int targetStatusID, int workItemID)
        {
            RalrevioEntity context = new RalrevioEntity();

            if (targetStatusID > 0 && workItemID > 0)
            {
                int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);
                var workItems = context.tbl_PBL.Where(workItem => workItem.PBLID == workItemID && workItem.ProjectID == projectID).ToList();
                try
                {
                    foreach (var workItem in workItems)
                    {
                        // Timestamps are set only on a real status change. Moving to in-progress
                        // sets `StartedDT` and moving to done sets `FinishDT`, so re-dropping an
                        // item on its current column keeps its earlier times.
                        if (workItem.StatusID != targetStatusID)
                        {
                            if (targetStatusID == (int)StatusReference.ITEM_IN_PROGRESS_ID)
                            {
                                workItem.StartedDT = DateTime.Now;
                            }
                            else if (targetStatusID == (int)StatusReference.ITEM_DONE_ID)
                            {
                                workItem.FinishDT = DateTime.Now;
                            }
                        }
                        // The status is assigned even when it is unchanged, which has no effect on
                        // the saved row.
                        workItem.StatusID = targetStatusID;
                    }
                    context.SaveChanges();
                }
                catch (Exception ex)
                {

                    // The failure is rethrown as a plain `Exception` whose message holds the full
                    // text of the original, including its stack trace.
                    throw new Exception(ex.ToString());
                }
            }
        }
    }
}
