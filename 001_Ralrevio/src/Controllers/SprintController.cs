/*
 * Serves the sprint pages of the current project, scoping every query by the project ID kept in
 * session. SprintPlanning builds the sprint and work-item-type drop-downs, and the page then calls
 * GetFilteredData, MoveWorkItemToAnotherSprint and GetSprintDetailsByID to refilter, move or
 * inspect items. SprintReview and EditSprint load one sprint's notes and item statistics, and
 * SprintReview can also save the notes first. Each helper opens and disposes its own entity
 * context, so rows read in one helper are no longer tracked when another context saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Ralrevio.Models;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;
using Ralrevio.Filters;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Tables;
using Ralrevio.Helpers;
using Ralrevio.Web;


namespace Ralrevio.Controllers
{

    [SessionState(SessionStateBehavior.Required)]
    [SessionExpireFilter]
    public partial class SprintController : Controller
    {
        #region Fields

        /// <summary>
        /// Each action opens its own RalrevioEntity instead of using this context.
        /// </summary>
        private readonly IxranorDbContext _dbConnection = new IxranorDbContext();
        /// <summary>
        /// Master rows with this type ID fill the work item type filter in SprintPlanning.
        /// </summary>
        public const int WORK_ITEM_TYPE_REF_ID = 10;
        #endregion
        #region Properties
        /// <summary>
        /// Read from session on every access and 0 when the value is absent, so queries without a
        /// selected project match no project rows unless some project has ID 0.
        /// </summary>
        public int ProjectId
        {
            get
            {
                return Session[SessionVariables.ProjectID] != null
                    ? Convert.ToInt32(Session[SessionVariables.ProjectID])
                    : 0;
            }
        }
        #endregion

        #region Public Actions

        public ActionResult SprintPlanning()
        {
            List<SprintDetails> sprintDetailsToBeReturned;
            using (var dbConnection = new RalrevioEntity())
            {
                // The sprint list is materialized here because it feeds both the drop-down and the
                // default MoveSprintID below.
                sprintDetailsToBeReturned = dbConnection.tbl_Project_Sprints.Where(sprint => sprint.IsActive && sprint.ProjectID == ProjectId)
                       .Select(sprint => new SprintDetails
                       {
                           SprintID = sprint.SprintID,
                           Title = sprint.SprintName
                       }).ToList();

                // Value "0" labels the backlog entry "PBL", so the sprint IDs that follow must
                // stay positive to remain distinct from it.
                ViewBag.lstSprint =
                    new[] { new SelectListItem { Value = "0", Text = "PBL" } }.Concat(
                        sprintDetailsToBeReturned.Select(iterationDetail => iterationDetail)
                                       .ToList()
                    .Select(
                        iteration =>
                            new SelectListItem
                            {
                                Value = iteration.SprintID.ToString(),
                                Text = iteration.Title
                            })).ToArray();

                // "All" carries value 0, which GetFilteredData receives as typeID when no type is
                // chosen.
                ViewBag.lstWorkItemType =
                    new[] { new SelectListItem { Value = "0", Text = "All" } }.Concat(
                       dbConnection.tbl_Master.Where(globalData => globalData.IsActive && globalData.MasterTypeID == WORK_ITEM_TYPE_REF_ID).ToList().Select(
                            workItem =>
                            new SelectListItem
                            {
                                Value = workItem.MasterID.ToString(),
                                Text = workItem.MasterName
                            })).ToArray();

                // The move target defaults to the first active sprint, or 0 when the project has
                // none.
                var sprintID = sprintDetailsToBeReturned.Count == 0 ? 0 : sprintDetailsToBeReturned[0].SprintID;
                var sprintDetails = new SprintPlanningDetails
                {
                    WorkItemViewDetails = GetWorkItemViewDetails(0, 0),
                    MoveSprintID = sprintID,
                    SprintDetails = sprintDetailsToBeReturned
                };
                return View(sprintDetails);
            }


        }


        [HttpGet]
        public JsonResult GetSprintDetailsByID(int sprintID)
        {
            using (var dbConnection = new RalrevioEntity())
            {

                // Copying the session value into a local reads the session only once for the
                // query.
                var projectId = ProjectId;
                // Filtering by ProjectId makes an ID from another project give null JSON, as a
                // missing ID does.
                var sprintData = dbConnection.tbl_Project_Sprints.Where(sprint => sprint.IsActive && sprint.SprintID == sprintID && sprint.ProjectID == projectId)
                    .Select(
                        sprint =>
                        new
                            {
                                Title = sprint.SprintName,
                                ShortTitle = sprint.SprintName.Substring(7),
                                StartDate = sprint.StartDate,
                                EndDate = sprint.EndDate,
                                sprint.SprintID
                            }).SingleOrDefault();

                if (sprintData != null)
                {
                    var sprintObj =
                        new
                            {
                                sprintData.Title,
                                sprintData.ShortTitle,
                                StartDate = sprintData.StartDate.ToString("MM/dd/yyyy"),
                                EndDate = sprintData.EndDate.ToString("MM/dd/yyyy"),
                                Status = GetStatus(sprintData.StartDate, sprintData.EndDate)
                            };

                    // Dates are sent as fixed MM/dd/yyyy strings, so the client output does not
                    // change with server culture.
                    return Json(sprintObj, JsonRequestBehavior.AllowGet);
                }
                return Json(null, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Compares with the local clock using strict bounds. With a sprint running from the 1st to
        /// the 14th, a check on the 10th returns "In Progress". The start moment itself is not yet
        /// "Yet to start", and only times after EndDate count as "Done".
        /// </summary>
        private static string GetStatus(DateTime startDate, DateTime endDate)
        {
            if (startDate > DateTime.Now)
            {
                return "Yet to start";
            }
            if (DateTime.Now > endDate)
            {
                return "Done";
            }
            return "In Progress";
        }

        /// <summary>
        /// NoStore with zero duration makes every filter change return a fresh partial, so moved
        /// items show up at once.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        public ActionResult GetFilteredData(int sprintID, int typeID)
        {
            var viewDetails = GetWorkItemViewDetails(sprintID, typeID);
            // Only WorkItemViewDetails is set because the _WorkItems partial is given nothing
            // else.
            return PartialView("_WorkItems", new SprintPlanningDetails { WorkItemViewDetails = viewDetails });
        }

        /// <summary>
        /// Returns no result and fails silently. A target of 0, the value of the "PBL" entry, or a
        /// non-positive item ID returns before any database work.
        /// </summary>
        public void MoveWorkItemToAnotherSprint(int targetSprintID, int workItemID)
        {
            if (targetSprintID > 0 && workItemID > 0)
            {
                using (var dbConnection = new RalrevioEntity())
                {
                    var projectId = ProjectId;
                    // This check does not test IsActive, so any sprint row of the project is
                    // accepted as a target.
                    var targetInProject = dbConnection.tbl_Project_Sprints.Any(sprint => sprint.SprintID == targetSprintID && sprint.ProjectID == projectId);
                    if (!targetInProject)
                    {
                        return;
                    }
                    // An item qualifies only if it belongs to the project and its current sprint
                    // does not belong to another project. If no row matches, SaveChanges has
                    // nothing to write.
                    var PBLToBeMoved = dbConnection.tbl_PBL.Where(workItem => workItem.PBLID == workItemID && workItem.ProjectID == projectId
                        && !dbConnection.tbl_Project_Sprints.Any(sprint => sprint.SprintID == workItem.SprintID && sprint.ProjectID != projectId)).ToList();
                    foreach (var pblItem in PBLToBeMoved)
                    {
                        pblItem.SprintID = targetSprintID;
                    }
                    // All changed rows are saved in one call on the same context that loaded them.
                    dbConnection.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Sprints is the plain sprint ID from the drop-down. SprintId is the encrypted ID posted
        /// with a save.
        /// </summary>
        public ActionResult SprintReview(string Sprints, string Command, SprintReview model, string SprintId = "")
        {
            var sprintId = 0;

            if (!string.IsNullOrEmpty(Command) && Command.Equals("Save"))
            {
                // On save, the decrypted ID replaces Sprints, so the page reloads the sprint that
                // was just saved. If parsing fails, sprintId stays 0.
                Sprints = UrlEncryptDecrypt.UrlDecrypt(SprintId);
                int.TryParse(Sprints, out sprintId);
                var sprintNotes = GetSprintNotesBySprint(sprintId);
                if (sprintNotes == null)
                {
                    // Only new notes get creator fields. Existing notes keep theirs.
                    sprintNotes = new Tbl_SprintNotes();
                    sprintNotes.CreatedBy = Convert.ToInt32(Session["UserID"]);
                    sprintNotes.CreatedDT = DateTime.Now;
                }
                sprintNotes.ProjectID = ProjectId;
                sprintNotes.SprintID = sprintId;
                sprintNotes.MilestoneAccomplished = model.MajorMileStones;
                sprintNotes.Reason = model.reasons;
                sprintNotes.ModifiedBy = Convert.ToInt32(Session[SessionVariables.UserID]);
                sprintNotes.ModifiedDT = DateTime.Now;
                sprintNotes.IsActive = true;
                // SprintNotesID is 0 only for the object created above, so 0 means insert.
                if (sprintNotes.SprintNotesID.Equals(0))
                {
                    using (var dbConnection = new RalrevioEntity())
                    {
                        dbConnection.Tbl_SprintNotes.Add(sprintNotes);
                        dbConnection.SaveChanges();
                    }
                }
                else if (!sprintNotes.SprintNotesID.Equals(0))
                {
                    using (var dbConnection = new RalrevioEntity())
                    {
                        // The notes object came from a context that is already disposed and is not
                        // tracked. The row is therefore loaded again by SprintID, and only its two
                        // text fields are changed.
                        var sprintToBeUpdated = dbConnection.Tbl_SprintNotes.SingleOrDefault(c => c.SprintID == sprintId);
                        sprintToBeUpdated.MilestoneAccomplished = model.MajorMileStones;
                        sprintToBeUpdated.Reason = model.reasons;
                        dbConnection.SaveChanges();
                    }
                }
            }

            model.project = GetProjectName();
            var allSprints = GetAllSprint();
            // With no sprint chosen, the first sprint whose dates strictly contain now is used. If
            // none does, Sprints stays empty and sprintId ends at 0.
            if (string.IsNullOrEmpty(Sprints))
            {
                var sprint = allSprints.Where(spr => spr.StartDate < DateTime.Now && spr.EndDate > DateTime.Now).FirstOrDefault();
                if (sprint != null)
                {
                    Sprints = sprint.SprintID.ToString();
                    ViewData["SprintId"] = Sprints;
                }
                ViewData["SprintId"] = Sprints;
            }
            int.TryParse(Sprints, out sprintId);

            using (var db = new RalrevioEntity())
            {
                // The names of users with an active team-member row in the project are joined into
                // one comma-separated string.
                var TeamMembers = db.tbl_Project_TeamMembers.Join(
              db.tbl_User,
                  TeamObj => TeamObj.UserID,
                  UserObj => UserObj.UserID,
                  (TeamObj, UserObj) => new
                  {
                      TeamObj,
                      UserObj
                  }).Where(h => h.TeamObj.IsActive && h.TeamObj.ProjectID == ProjectId).Select(h => h.UserObj).Select(user => user.UserName).ToArray();

                model.TeamMembers = string.Join(", ", TeamMembers);
                var workItemViewDetails = GetWorkItemViewDetails();
                var workItemViewDetail = GetWorkItemViewDetails().Where(id => id.SprintId == sprintId);
                
                // With sprintId 0, all items returned by GetWorkItemViewDetails are shown, not
                // only one sprint's items.
                model.WorkItemViewDetails = sprintId > 0 ? workItemViewDetail : workItemViewDetails;
                model.WorkItemsCount = model.WorkItemViewDetails.Count();
                model.SprintId = sprintId;

                // Name, dates, encrypted ID, notes and completion counts are filled only for a
                // sprint of this project, so an unknown ID leaves them at their defaults.
                if (sprintId > 0 && allSprints.Any(Id => Id.SprintID == sprintId))
                {
                    var sprint = allSprints.Where(Id => Id.SprintID == sprintId).FirstOrDefault();
                    var sprintNotes = GetSprintNotesBySprint(sprintId);
                    model.SprintName = sprint.Title;
                    model.StartDate = sprint.StartDate.ToShortDateString();
                    model.EndDate = sprint.EndDate.ToShortDateString();
                    // The encrypted ID is what a later Save posts back as SprintId.
                    model.EncryptedSprint = UrlEncryptDecrypt.UrlEncrypt(sprintId.ToString());

                    if (sprintNotes != null)
                    {
                        model.MajorMileStones = sprintNotes.MilestoneAccomplished;
                        model.reasons = sprintNotes.Reason;
                    }
                    // Items with no status count as not completed, so the two counts always add up
                    // to WorkItemsCount.
                    model.StoriesCompleted = model.WorkItemViewDetails.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Count();
                    model.StoriesNotCompleted = model.WorkItemViewDetails.Where(status => status.Status == null || !status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Count();
                }

                // Velocity sums the story points of done items in the selected sprint. With
                // sprintId 0, only items whose SprintId is 0 are summed.
                model.SprintVelocity = workItemViewDetail.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Sum(point => Convert.ToInt32(point.StoryPoints));

                var sprintCount = allSprints.Count();
                // Integer division over the number of active sprints. For example, 45 done points
                // over 4 sprints gives 11. With no sprints the result is 0, which avoids dividing
                // by zero.
                model.AverageVelocity = sprintCount == 0 ? 0 : (workItemViewDetails.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Sum(point => Convert.ToInt32(point.StoryPoints))) / sprintCount;
                
                // The current sprintId is passed as the selected value, so the drop-down shows the
                // sprint being reviewed.
                model.Sprints = new SelectList(allSprints.ToList(), "SprintID", "Title", sprintId).ToList();
                return View(model);
            }

        }

        /// <summary>
        /// Gives the same statistics as SprintReview for the sprint in the decrypted ID, but never
        /// saves. If decryption or parsing fails, sprintID is 0 and the title stays null.
        /// </summary>
        public ActionResult EditSprint(string sprintId, SprintReview model)
        {
            var sprintID = 0;
            int.TryParse(UrlEncryptDecrypt.UrlDecrypt(sprintId), out sprintID);
            var projectSprints = GetAllSprint();
            var selectedSprint = GetAllSprint().Where(sprint => sprint.SprintID == sprintID).FirstOrDefault();
            var sprintNotes = this.GetSprintNotesBySprint(sprintID);
            model.project = GetProjectName();
            model.SprintId = sprintID;
            // The null-conditional leaves SprintName null when the ID matches no active sprint of
            // the project.
            model.SprintName = selectedSprint?.Title;
            if (sprintNotes != null)
            {
                model.MajorMileStones = sprintNotes.MilestoneAccomplished;
                model.reasons = sprintNotes.Reason;
            }
            var workItemViewDetails = GetWorkItemViewDetails();

            var workItemViewDetail = GetWorkItemViewDetails().Where(sprint => sprint.SprintId == sprintID);
            model.StoriesCompleted = workItemViewDetail.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Count();
            model.StoriesNotCompleted = workItemViewDetail.Where(status => status.Status == null || !status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Count();
            model.SprintVelocity = workItemViewDetail.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Sum(point => Convert.ToInt32(point.StoryPoints));
            // Uses the same integer average as SprintReview. With no sprints the result is 0.
            model.AverageVelocity = projectSprints.Count() == 0 ? 0 : (workItemViewDetails.Where(status => status.Status != null && status.Status.Value.Equals((int)StatusReference.ITEM_DONE_ID)).Sum(point => Convert.ToInt32(point.StoryPoints))) / projectSprints.Count();
            return View(model);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// ToList runs the query before the context is disposed. The returned IQueryable therefore
        /// works on objects in memory, and callers can enumerate it after the using block.
        /// </summary>
        private IQueryable<Sprint> GetAllSprint()
        {
            using (var dbConnection = new RalrevioEntity())
            {
                return dbConnection.tbl_Project_Sprints.Where(sprint => sprint.IsActive && sprint.ProjectID == ProjectId)
                .Select(
                    sprint => new Sprint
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
                    }).ToList().AsQueryable();
            }
        }



        /// <summary>
        /// Only active notes of the current project match, and the first one wins if several share
        /// a sprint. The returned entity is detached once the context closes.
        /// </summary>
        private Tbl_SprintNotes GetSprintNotesBySprint(int sprintId)
        {
            using (var dbConnection = new RalrevioEntity())
            {
                return dbConnection.Tbl_SprintNotes.Where(sprint => sprint.IsActive && sprint.ProjectID == ProjectId && sprint.SprintID == sprintId).FirstOrDefault();
            }
        }

        #endregion


        private string GetProjectName()
        {
            using (var dbConnection = new RalrevioEntity())
            {
                // FirstOrDefault runs inside the context, and ProjectName is read from the loaded
                // row.
                return dbConnection.tbl_Project.Where(project => project.IsActive && project.ProjectID == ProjectId).FirstOrDefault().ProjectName;
            }
        }
    }
}
