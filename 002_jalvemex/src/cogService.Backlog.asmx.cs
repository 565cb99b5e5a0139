/*
 * Syncs a project's backlog items sent from the mobile side into tbl_PBL through the service's
 * cogEntity context, then syncs each item's acceptance criteria and tasks through
 * SyncAcceptCriteria and SyncWorkItemTask. Items with _SyncID 0 are inserted unless the project
 * already has that title. Items with a SyncID are matched to their row in the project and
 * overwritten only when the mobile edit is newer. Names sent for owner, type, size, status,
 * priority, risk and story point are turned into ids. Per-item outcomes go to ExModel, and the
 * same list is returned with new SyncIDs and the child lists the sync calls gave back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

using Ralrevio.DataManager;
using Ralrevio.Business;

namespace jalvemex
{
    /// <summary>
    /// Summary description for cogService
    /// </summary>
    public partial class cogService : System.Web.Services.WebService
    {
        #region "Sync Project BackLog From Mobile"
        [WebMethod]
        public List<ProjectBacklogModel> SyncProjectBackLogList(int ProjectID, int SprintID, String SprintName, int UserID, List<ProjectBacklogModel> ProjectBackLog)
        {
            // Holds the row count of the latest SaveChanges and is reused across items; each
            // success branch tests the value from its own save.
            int result = 0;
            try
            {
                // A null list skips all work and is returned as null.
                if (ProjectBackLog != null)
                {
                    try
                    {
                        ReturnPBLModel model = new ReturnPBLModel();
                        // Items are handled in list order. A row inserted for an earlier item is
                        // already saved, so a later item with the same title is refused.
                        foreach (ProjectBacklogModel Log in ProjectBackLog)
                        {
                            int PBLId = 0;
                            // A _SyncID of 0 means there is no row for this item yet.
                            if (Log._SyncID == 0)
                            {
                                try
                                {
                                    tbl_PBL BackLog = new tbl_PBL();
                                    // Any row of the project with this title, active or not,
                                    // refuses the insert with a Title Already Exist entry.
                                    IQueryable<tbl_PBL> sameTitle = from c in cogEntity.tbl_PBL
                                                            where c.Title == Log._Title && c.ProjectID == ProjectID
                                                            select c;
                                    if (sameTitle.Count() == 0)
                                    {
                                        BackLog.ProjectID = ProjectID;
                                        // A SprintID of 0 leaves the new item out of any sprint.
                                        if (SprintID != 0)
                                        {
                                            BackLog.SprintID = SprintID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._OwnerEmailID))
                                        {
                                            // The owner must match both mail and name, the name
                                            // compared lower-cased and trimmed. No match makes
                                            // .UserID throw, and the catch below reports the item
                                            // as failed.
                                            BackLog.OwnerID = cogEntity.tbl_User.SingleOrDefault(c => (c.UserMailID == Log._OwnerEmailID) &&
                                                                                                      (c.UserName.ToLower().Trim().Equals(Log._OwnerName.ToLower().Trim()))).UserID;
                                        }

                                        BackLog.Title = Log._Title;
                                        BackLog.NoOfIteration = Log.NoOfIteration;
                                        if (!string.IsNullOrEmpty(Log._AssignedToEmailID))
                                        {
                                            BackLog.AssignedTo = VerifyTeamMemberMailID(Log._AssignedToEmailID, Log._AssignedToName);
                                        }
                                        if (!string.IsNullOrEmpty(Log._TypeName))
                                        {
                                            // Each name is looked up in tbl_Master within one
                                            // MasterTypeID list. An unknown name throws on
                                            // .MasterID and fails the whole item, and a blank name
                                            // leaves the field unset.
                                            BackLog.TypeID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._TypeName && c.MasterTypeID == 10).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._TShirtSizeName))
                                        {
                                            // 15 is the TShirtSize list in MasterTableType.
                                            BackLog.TShirtSizeID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._TShirtSizeName && c.MasterTypeID == 15).MasterID;
                                        }
                                        BackLog.Description = Log._Description;
                                        // A story point is set only when both its scale name and
                                        // its number are given and the number is not "0". The
                                        // number is matched within the master list whose
                                        // tbl_MasterType name equals the scale name.
                                        if (!string.IsNullOrEmpty(Log._StoryPointType) && (!string.IsNullOrEmpty(Log._StoryPointNumber)) && !Log._StoryPointNumber.Equals("0"))
                                        {
                                            // Single throws when no entry, or more than one,
                                            // matches, and that fails the item.
                                            BackLog.StoryPointID = (from c in cogEntity.tbl_MasterType
                                                                    join d in cogEntity.tbl_Master on c.MasterTypeID equals d.MasterTypeID
                                                                    where (c.MasterTypeName == Log._StoryPointType) && (d.MasterName == Log._StoryPointNumber)
                                                                    select new { c, d }).Select(d => d.d).Single().MasterID;
                                        }

                                        if (!string.IsNullOrEmpty(Log._StatusName))
                                        {
                                            // MasterTypeID 1 is the status list whose ids
                                            // StatusReference names.
                                            BackLog.StatusID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._StatusName && c.MasterTypeID == 1).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._BusinessPriorityName))
                                        {
                                            BackLog.BusinessPriorityID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._BusinessPriorityName && c.MasterTypeID == 13).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._RiskName))
                                        {
                                            BackLog.RiskID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._RiskName && c.MasterTypeID == 13).MasterID;
                                        }

                                        // RelationShipTypeID is copied as sent, with no lookup.
                                        BackLog.RelationShipTypeID = Log._RelationShipTypeID;

                                        BackLog.FromMobile = Log._FromMobile;
                                        BackLog.HasSync = Log._HasSync;
                                        BackLog.CreatedBy = UserID;
                                        // CreatedOn takes the server clock, not a time sent by the
                                        // device.
                                        BackLog.CreatedOn = System.DateTime.Now;
                                        BackLog.IsActive = Log._IsActive;
                                        cogEntity.tbl_PBL.Add(BackLog);
                                        result = cogEntity.SaveChanges();
                                        // The new row has a key only after this save; a save that
                                        // writes nothing leaves the item without a response entry.
                                        if (result > 0)
                                        {
                                            // The row is read back by the new key and given that
                                            // key as its SyncID. The key is also written into Log,
                                            // so the returned list tells the app which row it now
                                            // has.
                                            tbl_PBL bLog = cogEntity.tbl_PBL.SingleOrDefault(c => c.PBLID == BackLog.PBLID);
                                            if (bLog != null)
                                            {
                                                bLog.SyncID = BackLog.PBLID;
                                                Log._SyncID = BackLog.PBLID;
                                                cogEntity.SaveChanges();

                                                // Children are synced only after the parent row
                                                // exists, since both calls store rows under
                                                // BackLog.PBLID.
                                                Log._AcceptCriteriaListModel = SyncAcceptCriteria(BackLog.PBLID, BackLog.Title, UserID, Log._AcceptCriteriaListModel);

                                                Log._WorkItemTaskListModel = SyncWorkItemTask(BackLog.PBLID, BackLog.Title, UserID, Log._WorkItemTaskListModel);
                                            }
                                            ResponseModel respo = new ResponseModel();
                                            // Responses carry the mobile item's _PBLID and title,
                                            // so the app can match each entry to its own item.
                                            respo.ID = Log._PBLID;
                                            respo.Name = Log._Title;
                                            respo.Function = "Add PBL";
                                            respo.Description = "PBL added successfully";
                                            respo.Status = true;
                                            ExModel.Add(respo);
                                        }
                                    }
                                    else
                                    {
                                        // A duplicate title is reported, and the item's children
                                        // are not synced.
                                        ResponseModel respo = new ResponseModel();
                                        respo.ID = Log._PBLID;
                                        respo.Name = Log._Title;
                                        respo.Function = "Add PBL";
                                        respo.Description = "Title Already Exist";
                                        respo.Status = false;
                                        ExModel.Add(respo);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Any lookup or save failure for this item lands here, and
                                    // later items still run.
                                    ResponseModel respo = new ResponseModel();
                                    respo.ID = Log._PBLID;
                                    respo.Name = Log._Title;
                                    respo.Function = "Add PBL";
                                    respo.Description = e.InnerException != null ? e.InnerException.Message : e.Message;
                                    respo.Status = false;
                                    ExModel.Add(respo);
                                }
                            }
                            else
                            {
                                // Both reads take the row whose PBLID equals _SyncID, in any
                                // project. A missing row or a null value gives DateTime.MinValue
                                // or 0.
                                System.DateTime webModifiedDate = cogEntity.tbl_PBL.Where(t => t.PBLID == Log._SyncID).Select(t => t.ModifiedOn).FirstOrDefault().GetValueOrDefault();
                                int syncID = cogEntity.tbl_PBL.Where(t => t.PBLID == Log._SyncID).Select(t => t.SyncID).FirstOrDefault().GetValueOrDefault();

                                // The row must also belong to ProjectID; otherwise the item is
                                // skipped with no response entry and its children are not synced.
                                // These reads sit outside a per-item try, so a failure here ends
                                // the whole call.
                                tbl_PBL BackLog = cogEntity.tbl_PBL.Where(projectbacklog => (projectbacklog.PBLID == Log._SyncID) && (projectbacklog.ProjectID == ProjectID)).SingleOrDefault();
                                if (BackLog == null)
                                {
                                    continue;
                                }
                                System.DateTime mobileModifiedDate = Log._ModifiedDate.GetValueOrDefault();
                                // A row whose SyncID is still 0 is only marked as synced with its
                                // own key and has its children synced; its fields are not updated
                                // from the mobile item in this pass.
                                if (syncID == 0)
                                {
                                    PBLId = Log._PBLID;
                                    BackLog.SyncID = Log._SyncID;
                                    result = cogEntity.SaveChanges();
                                    if (result > 0)
                                    {
                                        Log._AcceptCriteriaListModel = SyncAcceptCriteria(BackLog.PBLID, BackLog.Title, UserID, Log._AcceptCriteriaListModel);

                                        Log._WorkItemTaskListModel = SyncWorkItemTask(BackLog.PBLID, BackLog.Title, UserID, Log._WorkItemTaskListModel);
                                    }
                                }
                                else if (mobileModifiedDate > webModifiedDate)
                                {
                                    // The mobile edit wins only when its _ModifiedDate is later
                                    // than the row's ModifiedOn. E.g. a row never edited on the
                                    // web (MinValue) loses to any dated mobile edit, and an
                                    // undated mobile item never wins.
                                    try
                                    {
                                        PBLId = Log._PBLID;
                                        BackLog.ProjectID = ProjectID;
                                        // Here a SprintID of 0 keeps the row's current sprint.
                                        if (SprintID != 0)
                                        {
                                            BackLog.SprintID = SprintID;
                                        }
                                        // Uses the same lookups as the add branch, with the same
                                        // throw on an unknown name, now caught by the update
                                        // handler below.
                                        if (!string.IsNullOrEmpty(Log._OwnerEmailID))
                                        {
                                            BackLog.OwnerID = cogEntity.tbl_User.SingleOrDefault(c => (c.UserMailID == Log._OwnerEmailID) &&
                                                                                                      (c.UserName.ToLower().Trim().Equals(Log._OwnerName.ToLower().Trim()))).UserID;
                                        }

                                        BackLog.Title = Log._Title;
                                        BackLog.NoOfIteration = Log.NoOfIteration;
                                        if (!string.IsNullOrEmpty(Log._AssignedToEmailID))
                                        {
                                            BackLog.AssignedTo = VerifyTeamMemberMailID(Log._AssignedToEmailID, Log._AssignedToName);
                                        }
                                        if (!string.IsNullOrEmpty(Log._TypeName))
                                        {
                                            BackLog.TypeID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._TypeName && c.MasterTypeID == 10).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._TShirtSizeName))
                                        {
                                            BackLog.TShirtSizeID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._TShirtSizeName && c.MasterTypeID == 15).MasterID;
                                        }
                                        BackLog.Description = Log._Description;
                                        if (!string.IsNullOrEmpty(Log._StoryPointType) && (!string.IsNullOrEmpty(Log._StoryPointNumber)) && !Log._StoryPointNumber.Equals("0"))
                                        {
                                            BackLog.StoryPointID = (from c in cogEntity.tbl_MasterType
                                                                    join d in cogEntity.tbl_Master on c.MasterTypeID equals d.MasterTypeID
                                                                    where (c.MasterTypeName == Log._StoryPointType) && (d.MasterName == Log._StoryPointNumber)
                                                                    select new { c, d }).Select(d => d.d).Single().MasterID;
                                        }

                                        if (!string.IsNullOrEmpty(Log._StatusName))
                                        {
                                            BackLog.StatusID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._StatusName && c.MasterTypeID == 1).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._BusinessPriorityName))
                                        {
                                            BackLog.BusinessPriorityID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._BusinessPriorityName && c.MasterTypeID == 13).MasterID;
                                        }
                                        if (!string.IsNullOrEmpty(Log._RiskName))
                                        {
                                            BackLog.RiskID = cogEntity.tbl_Master.SingleOrDefault(c => c.MasterName == Log._RiskName && c.MasterTypeID == 13).MasterID;
                                        }

                                        BackLog.RelationShipTypeID = Log._RelationShipTypeID;

                                        BackLog.FromMobile = Log._FromMobile;
                                        BackLog.HasSync = Log._HasSync;
                                        BackLog.SyncID = Log._SyncID;
                                        BackLog.ModifiedBy = UserID;
                                        // ModifiedOn becomes the server time, the date the next
                                        // sync compares against.
                                        BackLog.ModifiedOn = System.DateTime.Now;
                                        BackLog.IsActive = Log._IsActive;

                                        // Children and the success entry follow only a save that
                                        // wrote the row.
                                        result = cogEntity.SaveChanges();
                                        if (result > 0)
                                        {
                                            Log._AcceptCriteriaListModel = SyncAcceptCriteria(BackLog.PBLID, BackLog.Title, UserID, Log._AcceptCriteriaListModel);

                                            Log._WorkItemTaskListModel = SyncWorkItemTask(BackLog.PBLID, BackLog.Title, UserID, Log._WorkItemTaskListModel);

                                            ResponseModel respo = new ResponseModel();
                                            respo.ID = Log._PBLID;
                                            respo.Name = Log._Title;
                                            respo.Function = "Update PBL";
                                            respo.Description = "PBL updated successfully";
                                            respo.Status = true;
                                            ExModel.Add(respo);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failed update is reported under Update PBL, and the
                                        // child sync after this branch still runs.
                                        ResponseModel respo = new ResponseModel();
                                        respo.ID = Log._PBLID;
                                        respo.Name = Log._Title;
                                        respo.Function = "Update PBL";
                                        respo.Description = e.InnerException != null ? e.InnerException.Message : e.Message;
                                        respo.Status = false;
                                        ExModel.Add(respo);
                                    }
                                }
                                // Runs after either branch, and also when neither applied, so an
                                // item's children are synced even when the item itself is
                                // unchanged. If an earlier call for this item already ran, the
                                // acceptance-criteria list holds the SyncIDs that call set, so
                                // those entries go to the update pass rather than being inserted
                                // again.
                                if (Log._AcceptCriteriaListModel != null)
                                {
                                    Log._AcceptCriteriaListModel = SyncAcceptCriteria(BackLog.PBLID, BackLog.Title, UserID, Log._AcceptCriteriaListModel);
                                }
                                if (Log._WorkItemTaskListModel != null)
                                {
                                    Log._WorkItemTaskListModel = SyncWorkItemTask(BackLog.PBLID, BackLog.Title, UserID, Log._WorkItemTaskListModel);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors that escape the per-item handlers are thrown on to the caller,
                        // and the remaining items are not processed.
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            // Returns the list that was sent, changed in place: new items carry their SyncID, and
            // each item's child lists are the ones the sync calls returned.
            return ProjectBackLog;
        }
        #endregion
    }
}
