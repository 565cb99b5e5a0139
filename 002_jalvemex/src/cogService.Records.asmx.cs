/*
 * Turns client requests about agile project records (retrospect notes, backlog entries, work item
 * tasks, links between backlog entries, acceptance criteria and release plans) into JSON, and
 * answers lookups about team members, project managers and the current version. None of the insert
 * or update methods writes to cogEntity; each builds an entity or an anonymous object from the
 * incoming model and returns its serialization. Along the way it resolves names to IDs through
 * tbl_Master rows of a fixed MasterTypeID or through VerifyTeamMemberMailID, and answers "Invalid
 * data" when a required lookup fails. The read methods gather one project's backlog, tasks, links
 * and criteria into a ProjectBacklogModel. FindProjectManagerOTP assigns UserID, UserOTPID and
 * UserActorName, and every update method writes UserID as the modifier, so their output depends on
 * what UserID holds when they run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using Ralrevio.DataManager;
using System.Data.SqlClient;
using Ralrevio.Business;
using System.Net.Mail;
using System.Web.Mail;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {
        #region Project Safety
        //==================================================================================================================================
        //================================= Project (Safety Harness) Service Methods ==========================================

        #region Insert into Tables
        /// <summary>
        /// Begin:Safety Harness - Insert
        /// </summary>
        /// <param name="retro"></param>
        /// <returns></returns>
        [WebMethod]
        public string InsertSafetyRetrospect(RetrospectiveModel retro)
        {
            // The status is matched by its exact name among master rows of type 14. The cast to
            // int? makes a missing name give null instead of 0. SingleOrDefault throws if two
            // type-14 rows share the name.
            int? StatusID = (from c in cogEntity.tbl_Master where c.MasterName == retro.StatusName && c.MasterTypeID == 14 select (int?)c.MasterID).SingleOrDefault();
            // An unknown status name stops the request before any team member is resolved.
            if (StatusID == null)
            {
                return "Invalid data";
            }
            // The entity is only serialized, not added to cogEntity. Creator and modifier IDs come
            // from VerifyTeamMemberMailID, using the e-mail and name the client sent, while the
            // dates are taken as the client gives them.
            string json = JsonConvert.SerializeObject(new tbl_Retrospect
            {
                ProjectID = retro.ProjectID,
                SprintID = retro.SprintID,
                StatusID = StatusID.Value,
                Note = retro.Note,
                FromMobile = retro.FromMobile,
                HasSync = retro.HasSync,
                SyncID = retro.SyncID,
                CreatedBy = VerifyTeamMemberMailID(retro.CreatedByEmailID, retro.CreatedByName),
                CreatedOn = retro.CreatedDate,
                ModifiedBy = VerifyTeamMemberMailID(retro.ModifiedByEmailID, retro.ModifiedByName),
                ModifiedOn = retro.ModifiedDate,
                IsActive = retro.IsActive
            });
            return json;
        }

        /// <summary>
        /// Begin:Safety Retrospect - Update
        /// </summary>
        /// <param name="retro"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpdateSafetyRetrospect(RetrospectiveModel retro)
        {
            // The locals are named like the JSON keys the caller receives, because the anonymous
            // object further down takes its property names from them. Renaming one changes the
            // output.
            int RetrospectiveID, StatusID, CreatedBy;
            int? ProjectID, SprintID, ModifiedBy;
            string Note, CreatedOn, ModifiedOn, ModifiedByEmailID, ModifiedByName;
            bool IsActive;
            bool? FromMobile, HasSync;
            int? SyncID;
            // The stored note is fetched only to prove it exists; none of its values reach the
            // result.
            var data = (from retrospect in cogEntity.tbl_Retrospect
                        where retrospect.RetrospectID == retro.RetrospectiveNoteID
                        select retrospect).FirstOrDefault();
            // An ID of zero or below is rejected even when a row happens to match it.
            if (data == null || retro.RetrospectiveNoteID <= 0)
            {
                return "Invalid data";
            }
            RetrospectiveID = retro.RetrospectiveNoteID;
            ProjectID = retro.ProjectID;
            SprintID = retro.SprintID;
            // The lookup is the same as in the insert, but a missing status collapses to 0 through
            // ?? so the test below can reject it.
            StatusID = (from c in cogEntity.tbl_Master where c.MasterName == retro.StatusName && c.MasterTypeID == 14 select (int?)c.MasterID).SingleOrDefault() ?? 0;
            if (StatusID == 0)
            {
                return "Invalid data";
            }
            Note = retro.Note;
            FromMobile = retro.FromMobile;
            HasSync = retro.HasSync;
            SyncID = retro.SyncID;
            // CreatedBy is copied from the model as a number rather than resolved from an e-mail,
            // unlike in InsertSafetyRetrospect.
            CreatedBy = retro.CreatedBy;
            CreatedOn = retro.CreatedDate;
            // The modifier is the service's current UserID. The client's e-mail and name are still
            // passed on as separate keys below.
            ModifiedBy = UserID;
            ModifiedOn = retro.ModifiedDate;
            ModifiedByEmailID = retro.ModifiedByEmailID;
            ModifiedByName = retro.ModifiedByName;
            IsActive = retro.IsActive;
            // The JSON carries the note's ID, so the receiver can tell which note the values
            // belong to.
            string json = JsonConvert.SerializeObject(new { RetrospectiveID, ProjectID, SprintID, StatusID, Note, FromMobile, HasSync, SyncID, CreatedBy, CreatedOn, ModifiedBy, ModifiedOn, IsActive, ModifiedByEmailID, ModifiedByName });
            return json;
        }
        #endregion

        #endregion

        #region Project (Product Backlog) Service Methods
        //==================================================================================================================================
        //==========================================Project (Product Backlog)  Service Methods ==========================================

        /// <summary>
        /// startProjectServiceInsertCheck
        /// </summary> 
        /// <param name="projectBacklog"></param>
        /// <returns></returns>
        [WebMethod]
        public bool startProjectServiceInsertCheck(ProjectBacklogModel projectBacklog)
        {
            // This is a gate for the backlog insert and update: it answers false only when the
            // project exists and is inactive. Example: _ProjectID 7 with IsActive false gives
            // false, while _ProjectID 0, an unknown ID or any exception gives true.
            try
            {
                if (projectBacklog._ProjectID > 0)
                {
                    tbl_Project pro = (from c in cogEntity.tbl_Project where c.ProjectID == projectBacklog._ProjectID select c).FirstOrDefault();
                    if (pro != null)
                        return pro.IsActive;
                    else
                        return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception) { return true; }
        }

        /// <summary>
        /// startProjectServiceInsert
        /// </summary>
        /// <param name="projectBacklog"></param>
        /// <returns></returns>
        [WebMethod]
        public string startProjectServiceInsert(ProjectBacklogModel projectBacklog)
        {

            // For an inactive project the caller gets an empty string, not "Invalid data".
            if (!startProjectServiceInsertCheck(projectBacklog))
                return "";
            // The master lookups here are not nullable, so an unknown business value, priority or
            // status name yields ID 0 and no error. Value is the client's string parsed by
            // projectBacklogValueCalCulation.
            var BL = new tbl_PBL
            {
                ProjectID = projectBacklog._ProjectID,
                Title = projectBacklog._Title,
                Description = projectBacklog._Description,
                Value = projectBacklogValueCalCulation(projectBacklog._Value),
                BusinessValueID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._BusinessValueName && c.MasterTypeID == 19 select c.MasterID).SingleOrDefault(),
                RoN = projectBacklog._RoN,
                BusinessReasonName = (from c in cogEntity.tbl_Master where c.MasterTypeID == 25 && c.MasterName.ToLower() == projectBacklog._BusinessReasonName.ToLower().Trim() select c).FirstOrDefault() == null ? null : (from c in cogEntity.tbl_Master where c.MasterTypeID == 25 && c.MasterName.ToLower() == projectBacklog._BusinessReasonName.ToLower().Trim() select c).FirstOrDefault().MasterName,
                PriorityID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._PriorityName && c.MasterTypeID == 20 select c.MasterID).SingleOrDefault(),
                StatusID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._StatusName && c.MasterTypeID == 21 select c.MasterID).SingleOrDefault(),
                FromMobile = projectBacklog._FromMobile,
                HasSync = projectBacklog._HasSync,
                SyncID = projectBacklog._SyncID,
                CreatedBy = VerifyTeamMemberMailID(projectBacklog._CreatedByEmailID, projectBacklog._CreatedByName),
                CreatedOn = projectBacklog._CreatedDate,
                ModifiedBy = VerifyTeamMemberMailID(projectBacklog._ModifiedByEmailID, projectBacklog._ModifiedByName),
                ModifiedOn = projectBacklog._ModifiedDate,
                IsActive = projectBacklog._IsActive
            };
            // The new backlog entry is returned as JSON, not saved; its own ID stays at the type's
            // default.
            string json = JsonConvert.SerializeObject(BL);
            return json;
        }

        /// <summary>
        /// startProjectServiceUpdate
        /// </summary>
        /// <param name="projectBacklog"></param>
        /// <returns></returns>
        [WebMethod]
        public string startProjectServiceUpdate(ProjectBacklogModel projectBacklog)
        {
            // It uses the same active-project gate as the insert, with the same empty-string
            // answer.
            if (!startProjectServiceInsertCheck(projectBacklog))
                return "";

            int PBLID = projectBacklog._PBLID;
            int ProjectID = projectBacklog._ProjectID;
            string Title = projectBacklog._Title;
            string Description = projectBacklog._Description;
            // An unknown business value name becomes 0, as in the insert.
            int BusinessValueID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._BusinessValueName && c.MasterTypeID == 19 select c.MasterID).SingleOrDefault();
            int Value = projectBacklogValueCalCulation(projectBacklog._Value);
            bool RoN = projectBacklog._RoN;
            // The stored spelling of the reason is found case-insensitively and trimmed, as in the
            // insert, or null when none matches.
            string BusinessReasonName = (from c in cogEntity.tbl_Master where c.MasterTypeID == 25 && c.MasterName.ToLower() == projectBacklog._BusinessReasonName.ToLower().Trim() select c).FirstOrDefault() == null ? null : (from c in cogEntity.tbl_Master where c.MasterTypeID == 25 && c.MasterName.ToLower() == projectBacklog._BusinessReasonName.ToLower().Trim() select c).FirstOrDefault().MasterName;
            int PriorityID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._PriorityName && c.MasterTypeID == 20 select c.MasterID).SingleOrDefault();
            int StatusID = (from c in cogEntity.tbl_Master where c.MasterName == projectBacklog._StatusName && c.MasterTypeID == 21 select c.MasterID).SingleOrDefault();
            bool? FromMobile = projectBacklog._FromMobile;
            bool? HasSync = projectBacklog._HasSync;
            int? SyncID = projectBacklog._SyncID;
            // The modifier is the current UserID rather than the e-mail sent by the client.
            int ModifiedBy = UserID;
            // A missing modification date becomes DateTime.MinValue.
            DateTime ModifiedOn = projectBacklog._ModifiedDate.GetValueOrDefault();
            bool IsActive = projectBacklog._IsActive;
            string ModifiedByEmailID = projectBacklog._ModifiedByEmailID;
            string ModifiedByName = projectBacklog._ModifiedByName;

            // The payload has no creator or creation date, only the fields an update changes plus
            // PBLID to identify the entry.
            string json = JsonConvert.SerializeObject(new { PBLID, ProjectID, Title, Description, Value, BusinessValueID, RoN, BusinessReasonName, PriorityID, StatusID, FromMobile, HasSync, SyncID, ModifiedBy, ModifiedOn, IsActive, ModifiedByEmailID, ModifiedByName });

            return json;

        }

        /// <summary>
        /// The backlog entry's value as the client writes it; 0 when it is no number.
        /// </summary>
        int projectBacklogValueCalCulation(string value)
        {
            // int.TryParse leaves result at 0 when parsing fails. Example: "12" gives 12, while
            // "12.5", "" or null give 0.
            int result;
            int.TryParse(value, out result);
            return result;
        }
        #endregion

        #region Project (Product Backlog - Sprint Work Item Task Service Methods) 
        //======================================================================================================================================
        //=========================Project (Product Backlog - Sprint Work Item Task Service Methods) ==================================

        /// <summary>
        /// InsertPBLWorkItemTask
        /// </summary>
        /// <param name="WorkItem"></param>
        /// <returns></returns>
        [WebMethod]
        public string InsertPBLWorkItemTask(PBLWorkItemTaskModel WorkItem)
        {

            // Unlike the backlog insert, the status is taken as a ready ID with no master lookup.
            // The creator is the current UserID and the creation time is the server's clock, not
            // the client's.
            string json = JsonConvert.SerializeObject(new tbl_PBL_WorkItemTask
            {
                PBLID = WorkItem._PBLID,
                TaskName = WorkItem._TaskName,
                AssignedTo = VerifyTeamMemberMailID(WorkItem._AssignedToEmailID, WorkItem._AssignedToName),
                TaskDescription = WorkItem._TaskDescription,
                StatusID = WorkItem._StatusID,
                EstimatedHrsID = WorkItem._EstimatedHrs,
                ActualHrsID = WorkItem._ActualHrs,
                ToDoHrsID = WorkItem._ToDoHrs,
                FromMobile = WorkItem._FromMobile,
                HasSync = WorkItem._HasSync,
                CreatedBy = UserID,
                CreatedOn = DateTime.Now,
                SyncID = WorkItem._SyncID,
                IsActive = WorkItem._IsActive
            });
            return json;
        }

        /// <summary>
        /// UpdatePBLWorkItemTask
        /// </summary>
        /// <param name="WorkItem"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpdatePBLWorkItemTask(PBLWorkItemTaskModel WorkItem)
        {
            // The task must match both its own ID and the backlog entry it is sent with, so a task
            // ID paired with the wrong PBLID is rejected.
            var itemWorkItem = (from item in cogEntity.tbl_PBL_WorkItemTask
                                where item.WorkItemTaskID == WorkItem._WorkItemTaskID && item.PBLID == WorkItem._PBLID
                                select item).FirstOrDefault();
            if (itemWorkItem == null || WorkItem._WorkItemTaskID <= 0)
            {
                return "Invalid data";
            }

            // Only the editable fields are set. WorkItemTaskID, PBLID, StatusID and the creation
            // fields keep their types' defaults in this JSON.
            string json = JsonConvert.SerializeObject(new tbl_PBL_WorkItemTask
            {
                TaskName = WorkItem._TaskName,
                AssignedTo = VerifyTeamMemberMailID(WorkItem._AssignedToEmailID, WorkItem._AssignedToName),
                TaskDescription = WorkItem._TaskDescription,
                EstimatedHrsID = WorkItem._EstimatedHrs,
                ActualHrsID = WorkItem._ActualHrs,
                ToDoHrsID = WorkItem._ToDoHrs,
                FromMobile = WorkItem._FromMobile,
                HasSync = WorkItem._HasSync,
                SyncID = WorkItem._SyncID,
                ModifiedBy = UserID,
                ModifiedOn = WorkItem._ModifiedDate,
                IsActive = WorkItem._IsActive
            });
            return json;
        }
        #endregion

        #region Project (Product Backlog - Sprint Work Item Mapping Service Methods) 
        //======================================================================================================================================
        //==================Project (Sprint Work Item Mapping Service Methods)==========================================

        /// <summary>
        /// InsertPBLWorkItemMapping
        /// </summary>
        /// <param name="mapping"></param>
        /// <returns></returns>
        [WebMethod]
        public string InsertPBLWorkItemMapping(PBLWorkItemModel mapping)
        {
            // The titles are looked up in the project of the mapping's backlog entry.
            ProjectID = cogEntity.tbl_PBL.Where(c => c.PBLID == mapping._PBLID).Select(c => c.ProjectID).FirstOrDefault();
            // ProjectID was just taken from the backlog entry named by _PBLID, so both titles
            // below are matched only within that project.
            tbl_PBL_WorkItemMapping _tbl_PBL_WorkItemMapping = new tbl_PBL_WorkItemMapping();
            // A title with no match gives null through the int? cast; more than one match in the
            // project makes SingleOrDefault throw.
            _tbl_PBL_WorkItemMapping.AssociatedWorkItemID = (from c in cogEntity.tbl_PBL where c.Title == mapping._AssociatedWorkItemName && c.ProjectID == ProjectID select (int?)c.PBLID).SingleOrDefault();
            // Without the cast, an unmatched title gives 0. That is why the check below tests this
            // ID against 0 and the other against null.
            _tbl_PBL_WorkItemMapping.WorkitemID = (from c in cogEntity.tbl_PBL where c.Title == mapping._PBLName && c.ProjectID == ProjectID select c.PBLID).SingleOrDefault();
            if (_tbl_PBL_WorkItemMapping.AssociatedWorkItemID == null || _tbl_PBL_WorkItemMapping.WorkitemID == 0)
            {
                return "Invalid data";
            }
            // Creator and time come from the current UserID and the server clock.
            _tbl_PBL_WorkItemMapping.FromMobile = mapping._FromMobile;
            _tbl_PBL_WorkItemMapping.CreatedBy = UserID;
            _tbl_PBL_WorkItemMapping.CreatedOn = DateTime.Now;
            _tbl_PBL_WorkItemMapping.IsActive = mapping._IsActive;
            string json = JsonConvert.SerializeObject(_tbl_PBL_WorkItemMapping);
            return json;
        }

        /// <summary>
        /// UpdatePBLWorkItemMapping
        /// </summary>
        /// <param name="mapping"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpdatePBLWorkItemMapping(PBLWorkItemModel mapping)
        {
            // The link is found by its RelationShipID.
            var itemWorkItem = (from item in cogEntity.tbl_PBL_WorkItemMapping
                                where item.RelationShipID == mapping._PBLWorkItemMappingID
                                select item).FirstOrDefault();
            // A request whose _IsActive is false is answered "Invalid data" along with unknown or
            // non-positive IDs.
            if (itemWorkItem == null || mapping._PBLWorkItemMappingID <= 0 || !mapping._IsActive)
            {
                return "Invalid data";
            }
            // The project comes from the stored link's WorkitemID, not from anything in the
            // request, so the new titles must belong to the same project as the existing link.
            ProjectID = cogEntity.tbl_PBL.Where(c => c.PBLID == itemWorkItem.WorkitemID).Select(c => c.ProjectID).FirstOrDefault();
            // Both lookups are nullable, so each missing title is caught by the null test that
            // follows.
            int? AssociatedWorkItemID = (from c in cogEntity.tbl_PBL where c.Title == mapping._AssociatedWorkItemName && c.ProjectID == ProjectID select (int?)c.PBLID).SingleOrDefault();
            int? WorkitemID = (from c in cogEntity.tbl_PBL where c.Title == mapping._PBLName && c.ProjectID == ProjectID select (int?)c.PBLID).SingleOrDefault();
            if (AssociatedWorkItemID == null || WorkitemID == null)
            {
                return "Invalid data";
            }

            // The payload carries the resolved IDs but not the RelationShipID.
            string json = JsonConvert.SerializeObject(new
            {
                AssociatedWorkItemID = AssociatedWorkItemID.Value,
                WorkitemID = WorkitemID.Value,
                FromMobile = mapping._FromMobile,
                ModifiedBy = UserID,
                ModifiedOn = mapping._ModifiedDate,
                IsActive = mapping._IsActive
            });
            return json;
        }
        #endregion

        #region Project (Product Backlog - Sprint Accept Criteria Service Methods)
        //======================================================================================================================================
        //==================Project (Backlog - Accept Criteria Service Methods)==========================================

        /// <summary>
        /// InsertPBLAcceptCriteria
        /// </summary>
        /// <param name="Criteria"></param>
        /// <returns></returns>
        [WebMethod]
        public string InsertPBLAcceptCriteria(PBLAcceptCriteriaModel Criteria)
        {
            // A missing _PBLID becomes 0. The creator and time are the current UserID and the
            // server clock.
            string json = JsonConvert.SerializeObject(new tbl_PBL_AcceptCriteria
            {
                PBLID = Criteria._PBLID.GetValueOrDefault(),
                AcceptCriteria = Criteria._AcceptCriteria,
                FromMobile = Criteria._FromMobile,
                HasSync = Criteria._HasSync,
                SyncID = Criteria._SyncID,
                CreatedBy = UserID,
                CreatedOn = DateTime.Now,
                IsActive = Criteria._IsActive
            });
            return json;

        }

        /// <summary>
        /// UpdatePBLAcceptCriteria
        /// </summary>
        /// <param name="Criteria"></param>
        /// <returns></returns>
        [WebMethod]
        public string UpdatePBLAcceptCriteria(PBLAcceptCriteriaModel Criteria)
        {
            // The stored criterion only proves the ID exists; its values are not reused.
            var itemAcceptCriteria = (from item in cogEntity.tbl_PBL_AcceptCriteria
                                      where item.AcceptCriteriaID == Criteria._AcceptCriteriaID
                                      select item).FirstOrDefault();
            if (itemAcceptCriteria == null || Criteria._AcceptCriteriaID <= 0)
            {
                return "Invalid data";
            }

            // The criterion's own ID is not included, and PBLID falls back to 0 when the request
            // has none.
            string json = JsonConvert.SerializeObject(new tbl_PBL_AcceptCriteria
            {
                PBLID = Criteria._PBLID.GetValueOrDefault(),
                AcceptCriteria = Criteria._AcceptCriteria,
                FromMobile = Criteria._FromMobile,
                HasSync = Criteria._HasSync,
                SyncID = Criteria._SyncID,
                ModifiedBy = UserID,
                ModifiedOn = Criteria._ModifiedDate,
                IsActive = Criteria._IsActive
            });
            return json;
        }
        #endregion

        #region Project Release and Iteraton Planning
        //================================================================================================
        //============================== Project (Release Plan and Exception Description) ================

        /// <summary>
        /// RelIterInsert
        /// </summary>
        /// <param name="ReleaseIteration"></param>
        /// <returns></returns>
        [WebMethod]
        public string RelIterInsert(ReleaseIterationModel ReleaseIteration)
        {
            // As with the retrospect insert, creator and modifier are resolved from e-mail and
            // name, and the dates are kept as the client sent them.
            string json = JsonConvert.SerializeObject(new tbl_ReleaseIteration
            {
                ProjectID = ReleaseIteration.ProjectID,
                PlanDescription = ReleaseIteration.PlanDescription,
                ExceptionStatus = ReleaseIteration.ExceptionStatus,
                ExceptionDescription = ReleaseIteration.ExceptionDescription,
                FromMobile = ReleaseIteration.FromMobile,
                HasSync = ReleaseIteration.HasSync,
                SyncID = ReleaseIteration.SyncID,
                CreatedBy = VerifyTeamMemberMailID(ReleaseIteration.CreatedByEmailID, ReleaseIteration.CreatedByName),
                CreatedOn = ReleaseIteration.CreatedOn,
                ModifiedBy = VerifyTeamMemberMailID(ReleaseIteration.ModifiedByEmailID, ReleaseIteration.ModifiedByName),
                ModifiedOn = ReleaseIteration.ModifiedOn,
                IsActive = ReleaseIteration.IsActive
            });
            return json;
        }

        /// <summary>
        /// RelIterUpdate
        /// </summary>
        /// <param name="ReleaseIteration"></param>
        /// <returns></returns>
        [WebMethod]
        public string RelIterUpdate(ReleaseIterationModel ReleaseIteration)
        {

            // No stored row is looked up and no ID is sent back, so this payload never answers
            // "Invalid data". ProjectID and the creation fields are left out.
            string json = JsonConvert.SerializeObject(new
            {
                PlanDescription = ReleaseIteration.PlanDescription,
                ExceptionStatus = ReleaseIteration.ExceptionStatus,
                ExceptionDescription = ReleaseIteration.ExceptionDescription,
                FromMobile = ReleaseIteration.FromMobile,
                HasSync = ReleaseIteration.HasSync,
                SyncID = ReleaseIteration.SyncID,
                ModifiedBy = UserID,
                ModifiedOn = ReleaseIteration.ModifiedOn,
                IsActive = ReleaseIteration.IsActive
            });
            return json;

        }
        #endregion

        #region Master Entity Methods

        /// <summary>
        /// GetAllModuleList
        /// </summary>
        /// <param name="UserIdPro"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetAllModuleList(int UserIdPro)
        {

            // UserIdPro is used as a project ID throughout this method. The summary is null when
            // no project has that ID.
            ProjectModel pro = (from item in cogEntity.tbl_Project
                                where item.ProjectID == UserIdPro select new ProjectModel()
                                {
                                    _ProjectId = item.ProjectID,
                                    _ProjectName = item.ProjectName
                                }
            ).FirstOrDefault();

            // Each backlog entry's priority ID is turned back into its name among master rows of
            // type 20.
            var plist = (
                                            from pbl in cogEntity.tbl_PBL
                                            where pbl.ProjectID == UserIdPro
                                            select new ProjectBacklogModel()
                                             {
                                                 _PBLID = pbl.PBLID,
                                                 _Title = pbl.Title,
                                                 _Description = pbl.Description,
                                                 _PriorityName = (from c in cogEntity.tbl_Master where c.MasterID == pbl.PriorityID && c.MasterTypeID == 20 select c.MasterName).FirstOrDefault()
                                             }

            ).ToList();

            // Tasks are reached through their backlog entry's project. The assignee's e-mail and
            // name come only from team members of the same project, and the status name from
            // type-21 masters.
            var wlist = (
                                           from pbltask in cogEntity.tbl_PBL_WorkItemTask
                                           join pbl1 in cogEntity.tbl_PBL on pbltask.PBLID equals pbl1.PBLID
                                           where pbl1.ProjectID == UserIdPro
                                           select new PBLWorkItemTaskModel()
                                            {
                                                _WorkItemTaskID = pbltask.WorkItemTaskID,
                                                _TaskName = pbltask.TaskName,
                                                _AssignedToEmailID = (from c in cogEntity.tbl_TeamMember where c.TeamMemberID == pbltask.AssignedTo && c.ProjectID == UserIdPro select c.TeamMemberMailID).FirstOrDefault(),
                                                _AssignedToName = (from c in cogEntity.tbl_TeamMember where c.TeamMemberID == pbltask.AssignedTo && c.ProjectID == UserIdPro select c.UserName).FirstOrDefault(),
                                                _TaskDescription = pbltask.TaskDescription,
                                                _StatusName = (from c in cogEntity.tbl_Master where c.MasterID == pbltask.StatusID && c.MasterTypeID == 21 select c.MasterName).FirstOrDefault()
                                            }

            ).ToList();

            // Links are selected through the associated entry's project, and both ends are shown
            // by title rather than ID.
            var mlist = (
                                            from pblmap in cogEntity.tbl_PBL_WorkItemMapping
                                            join pbl1 in cogEntity.tbl_PBL on pblmap.AssociatedWorkItemID equals pbl1.PBLID
                                            where pbl1.ProjectID == UserIdPro
                                            select new PBLWorkItemModel()
                                            {
                                                _PBLWorkItemMappingID = pblmap.RelationShipID,
                                                _AssociatedWorkItemName = (from c in cogEntity.tbl_PBL where c.PBLID == pblmap.AssociatedWorkItemID && c.ProjectID == UserIdPro select c.Title).FirstOrDefault(),
                                                _PBLName = (from c in cogEntity.tbl_PBL where c.PBLID == pblmap.WorkitemID && c.ProjectID == UserIdPro select c.Title).FirstOrDefault()
                                            }
            ).ToList();

            // Only the PBLID of each criterion is sent, so the client can tell which backlog
            // entries have criteria.
            var acceptcriteria = (
                                            from criteria in cogEntity.tbl_PBL_AcceptCriteria
                                            join pbl1 in cogEntity.tbl_PBL on criteria.PBLID equals pbl1.PBLID
                                            where pbl1.ProjectID == UserIdPro
                                            select new { PBLID = criteria.PBLID }
            ).ToList();

            ProjectBacklogModel itemlist = new ProjectBacklogModel
            {

                Project = pro,
                BackLog = plist,
                WorkItemTask = wlist,
                WorkItem = mlist,
                acceptcriteria = acceptcriteria

            };
            // Default settings suffice here because every list holds freshly built models or
            // anonymous objects.
            string json = JsonConvert.SerializeObject(itemlist);
            return json;
        }

        /// <summary>
        /// GetAllModuleListFromMobile
        /// </summary>
        /// <param name="UserIdPro"></param>
        /// <returns></returns>
        [WebMethod]
        public string GetAllModuleListFromMobile(int UserIdPro)
        {

            // Built the same way as in GetAllModuleList, with UserIdPro as the project ID.
            ProjectModel pro = (from item in cogEntity.tbl_Project
                                where item.ProjectID == UserIdPro
                                select new ProjectModel()
                                {
                                    _ProjectId = item.ProjectID,
                                    _ProjectName = item.ProjectName
                                }
            ).FirstOrDefault();

            // Unlike GetAllModuleList, whole entities are returned, limited to rows marked
            // FromMobile.
            var plist = (
                                            from pbl in cogEntity.tbl_PBL
                                            where pbl.FromMobile == true && pbl.ProjectID == UserIdPro
                                            select pbl
            ).ToList();

            var wlist = (
                                           from pbltask in cogEntity.tbl_PBL_WorkItemTask
                                           join pbl1 in cogEntity.tbl_PBL on pbltask.PBLID equals pbl1.PBLID
                                           where pbltask.FromMobile == true && pbl1.ProjectID == UserIdPro
                                           select pbltask
            ).ToList();

            // Here the links are joined to the project through WorkitemID, whereas
            // GetAllModuleList uses AssociatedWorkItemID.
            var mlist = (
                            from pblmap in cogEntity.tbl_PBL_WorkItemMapping
                            join pbl1 in cogEntity.tbl_PBL on pblmap.WorkitemID equals pbl1.PBLID
                            where pblmap.FromMobile == true && pbl1.ProjectID == UserIdPro
                            select pblmap
            ).ToList();

            // Full criterion rows are returned, again limited to FromMobile rows in the project.
            var acceptcriteria = (
                                            from criteria in cogEntity.tbl_PBL_AcceptCriteria
                                            join pbl1 in cogEntity.tbl_PBL on criteria.PBLID equals pbl1.PBLID
                                            where criteria.FromMobile == true && pbl1.ProjectID == UserIdPro
                                            select criteria
            ).ToList();

            ProjectBacklogModel itemlist = new ProjectBacklogModel
            {

                Project = pro,
                BackLog = plist,
                WorkItemTask = wlist,
                WorkItem = mlist,
                acceptcriteria = acceptcriteria

            };
            // ReferenceLoopHandling.Ignore skips any reference back to an object already being
            // written, instead of letting Json.NET throw on a self-referencing loop among the
            // entities.
            string json = JsonConvert.SerializeObject(itemlist, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            return json;
        }
        #endregion

        #region Find Record Exists or Not
        //==================================================================================================
        //========================================== Find Record Exists or Not =================================


        /// <summary>
        /// FindActor
        /// </summary>
        /// <param name="EmailID"></param>
        /// <returns></returns>
        [WebMethod]
        public int FindActor(string EmailID)
        {

            // Every team member row with this exact e-mail is loaded just to count them; any
            // project's row counts.
            var item = (from item1 in cogEntity.tbl_TeamMember
                        where item1.TeamMemberMailID == EmailID
                        select item1).ToList();
            if (item.Count > 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// FindActorOTP
        /// </summary>
        /// <param name="EmailID"></param>
        /// <param name="Passcode"></param>
        /// <returns></returns>
        [WebMethod]
        public int FindActorOTP(string EmailID, decimal Passcode)
        {

            // Both the e-mail and the pass code must match. Unlike the project manager check, a
            // match sets no service state.
            var item = (from item1 in cogEntity.tbl_TeamMember
                        where item1.TeamMemberMailID == EmailID
                        && item1.OTPPassCode == Passcode
                        orderby item1.TeamMemberID descending
                        select item1).FirstOrDefault();
            if (item != null)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// FindProjectManagerOTP
        /// </summary>
        /// <param name="EmailID"></param>
        /// <param name="Passcode"></param>
        /// <returns></returns>
        [WebMethod]
        public int FindProjectManagerOTP(string EmailID, decimal Passcode)
        {
            // The highest ProjectID wins when the same manager e-mail and code match several
            // projects.
            var item = (from item1 in cogEntity.tbl_Project
                        where item1.ProjectMangerMailID == EmailID
                        && item1.OTPPassCode == Passcode
                        orderby item1.ProjectID descending
                        select item1).FirstOrDefault();
            if (item != null)
            {
                // These assignments set who the later update methods record as modifier.
                UserOTPID = 2; // AccessLevel == 2 for ProjectManager
                UserID = item.ProjectID;
                // Example: an empty ProjectMangerName with ProjectName "Alpha" gives "Alpha" as
                // the display name.
                UserActorName = string.IsNullOrEmpty(item.ProjectMangerName) ? item.ProjectName : item.ProjectMangerName;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// FindVersionData
        /// </summary>
        /// <param name="VersionNo"></param>
        /// <returns></returns>
        [WebMethod]
        public int FindVersionData(string VersionNo)
        {
            // Only the row with the highest VersionID is considered.
            var ver = (from item in cogEntity.tbl_Version
                       orderby item.VersionID descending
                       select item).FirstOrDefault();
            if (ver != null)
            {
                // The comparison is exact and case-sensitive: any other string, even one differing
                // only by spacing or case, gives -1, while an empty table gives 0.
                if (ver.VersionNum == VersionNo)
                    return 1;
                else
                    return -1;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
