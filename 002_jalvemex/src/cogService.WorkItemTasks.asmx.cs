/*
 * Merges a client's list of work item tasks for one backlog item into the database and returns the
 * same list with server IDs filled in. Entries whose _SyncID is 0 are inserted one by one, each in
 * its own context. When the backlog item belongs to a sprint, each new entry also gets one chart
 * row per sprint day, written through the method's outer context. The new ID is then written back
 * into the entry's _SyncID. Entries with a nonzero _SyncID are merged into their existing rows
 * when the client's ModifiedOn is newer. Each outcome is appended to ExModel as a ResponseModel,
 * and exceptions inside either phase become failure responses instead of leaving the method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.Script.Serialization;
using Ralrevio.DataManager;
using Ralrevio.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Utilities;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {
        #region WorkItem
        [WebMethod]
        public List<PBLWorkItemTaskModel> SyncWorkItemTask(int PBLID, string TaskName, int UserID, List<PBLWorkItemTaskModel> model)
        {
            // Shared by the sprint lookup and by all chart row writes of both phases; it is
            // disposed only at the end, so its change tracker holds every chart row added during
            // the call.
            var context = new RalrevioEntity();
            // Holds the count of the most recent save and is not reset per entry; the success
            // checks below test it.
            var SavedCount = 0;
            try
            {
                // A _SyncID of 0 marks an entry the server has never stored.
                IEnumerable<PBLWorkItemTaskModel> Workitem = model.Where(WorkItem => WorkItem._SyncID == 0);
                // ToList fixes the entity instances, so after each save these same objects carry
                // the database-assigned WorkItemTaskID that the write-back loop below reads. PBLID
                // comes from the parameter, not from the entry.
                var NewWorkItems = Workitem.Select(b => new tbl_PBL_WorkItemTask { TaskName = b._TaskName, AssignedTo = b._AssignedTo, TaskDescription = b._TaskDescription, EstimatedHrsID = b._EstimatedHrs, ActualHrsID = b._ActualHrs, ToDoHrsID = b._ToDoHrs, FromMobile = b._FromMobile, HasSync = b._HasSync, SyncID = b._SyncID, ModifiedBy = b._ModifiedBy, ModifiedOn = b._ModifiedDate, IsActive = b._IsActive, CreatedBy = b._CreatedBy, CreatedOn = b._CreatedDate, PBLID = PBLID }).ToList();
                foreach (var itemWorkItem in NewWorkItems)
                {
                    // A separate context per entry means an entity left pending by a failed insert
                    // is not saved again with the next entry.
                    using (var contextWorkItem = new RalrevioEntity())
                    {
                        try
                        {
                            contextWorkItem.tbl_PBL_WorkItemTask.Add(itemWorkItem);
                            int countWorkItem = contextWorkItem.SaveChanges();
                            if (countWorkItem > 0)
                            {
                                // Fetches the row just inserted by its new key, so that its SyncID
                                // can be set to that key below.
                                var EditWorkItem = contextWorkItem.tbl_PBL_WorkItemTask.SingleOrDefault(c => (c.WorkItemTaskID == itemWorkItem.WorkItemTaskID));

                                // Finds the sprint of the backlog item through tbl_PBL.SprintID;
                                // FirstOrDefault gives null when the item has no sprint.
                                var getSprintDate = (from wit in context.tbl_PBL
                                                     join sp in context.tbl_Project_Sprints on wit.SprintID equals sp.SprintID
                                                     where wit.PBLID == PBLID
                                                     select sp).FirstOrDefault();
                                // A backlog item outside any sprint has no chart rows.
                                if (getSprintDate != null)
                                {
                                    var StartDate = getSprintDate.StartDate;
                                    var EndDate = getSprintDate.EndDate;

                                    // Writes one row per calendar day from start to end, both
                                    // included, each with the task's initial hours and keeping
                                    // StartDate's time of day. Example: a start of Mon 09:00 and
                                    // an end of Wed 08:00 give rows at Mon, Tue and Wed 09:00,
                                    // because the loop compares only the Date parts. An end before
                                    // the start leaves just the start row.
                                    var Item = new ChartSprintHour();
                                    Item.WorkItemTaskReID = itemWorkItem.WorkItemTaskID;
                                    Item.ActualHrsValue = itemWorkItem.ActualHrsID;
                                    Item.EstimatedHrsValue = itemWorkItem.EstimatedHrsID;
                                    Item.ToDoHrsValue = itemWorkItem.ToDoHrsID;
                                    Item.CreatedBy = UserID;
                                    Item.TaskDate = StartDate;
                                    context.ChartSprintHours.Add(Item);
                                    // Each chart row is saved on its own, through the outer
                                    // context rather than contextWorkItem.
                                    context.SaveChanges();
                                    // Advances first and then writes, so the last row written
                                    // falls on EndDate's day.
                                    while (StartDate.Date < EndDate.Date)
                                    {

                                        StartDate = StartDate.AddDays(1);
                                        Item = new ChartSprintHour();
                                        Item.WorkItemTaskReID = itemWorkItem.WorkItemTaskID;
                                        Item.ActualHrsValue = itemWorkItem.ActualHrsID;
                                        Item.EstimatedHrsValue = itemWorkItem.EstimatedHrsID;
                                        Item.ToDoHrsValue = itemWorkItem.ToDoHrsID;
                                        Item.CreatedBy = UserID;
                                        Item.TaskDate = StartDate;
                                        context.ChartSprintHours.Add(Item);
                                        context.SaveChanges();
                                    }
                                }

                                // Setting SyncID to the row's own ID marks it as synced; the
                                // update phase treats a stored SyncID of 0 as not yet marked.
                                if (EditWorkItem != null)
                                {
                                    EditWorkItem.SyncID = itemWorkItem.WorkItemTaskID;
                                    itemWorkItem.SyncID = itemWorkItem.WorkItemTaskID;
                                    SavedCount = contextWorkItem.SaveChanges();
                                }
                                // SavedCount comes from the SyncID save above, so success is
                                // reported only when that save changed a row.
                                if (SavedCount > 0)
                                {
                                    var response = new ResponseModel();
                                    response.ID = itemWorkItem.WorkItemTaskID;
                                    response.Name = itemWorkItem.TaskName;
                                    response.Function = "Add TaskName";
                                    response.Description = "TaskName added successfully";
                                    response.Status = true;
                                    ExModel.Add(response);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The failure is reported for this entry only, and the loop goes on
                            // with the next one. The message is taken one level down when an inner
                            // exception exists.
                            ResponseModel response = new ResponseModel();
                            response.ID = itemWorkItem.WorkItemTaskID;
                            response.Name = itemWorkItem.TaskName;
                            response.Function = "Add TaskName";
                            response.Description = (ex.InnerException ?? ex).Message;
                            response.Status = false;
                            ExModel.Add(response);
                        }
                    }
                }

                // Filters model again with the same test and in the same order as NewWorkItems, so
                // index i pairs each entry with the entity made from it. After the write-back
                // these entries also pass the update phase's _SyncID != 0 test, and its ModifiedOn
                // comparison decides for them as for any other entry.
                List<PBLWorkItemTaskModel> NewRecord = model.Where(WorkItem => WorkItem._SyncID == 0).ToList();

                for (int i = 0; i < NewWorkItems.Count(); i++)
                {
                    // Gives the client, in the returned list, the server's key for each new entry.
                    NewRecord[i]._SyncID = NewWorkItems[i].WorkItemTaskID;
                }
            }
            catch (Exception ex)
            {
                // Reached for errors outside the per-entry handling, such as a null model; the ID
                // and name then come from the parameters.
                ResponseModel response = new ResponseModel();
                response.ID = PBLID;
                response.Name = TaskName;
                response.Function = "Add TaskName";
                response.Description = (ex.InnerException ?? ex).Message;
                response.Status = false;
                ExModel.Add(response);
            }

            // Update 

            try
            {
                // A lazy projection: these entities are never attached to a context and only carry
                // the client's values. SyncID holds the server's WorkItemTaskID of the row to
                // change; WorkItemTaskID itself is not set on them.
                var ChangedWorkItems = model.Where(WorkItem => WorkItem._SyncID != 0).Select(b => new tbl_PBL_WorkItemTask { TaskName = b._TaskName, AssignedTo = b._AssignedTo, TaskDescription = b._TaskDescription, EstimatedHrsID = b._EstimatedHrs, ActualHrsID = b._ActualHrs, ToDoHrsID = b._ToDoHrs, FromMobile = b._FromMobile, HasSync = b._HasSync, SyncID = b._SyncID, ModifiedBy = b._ModifiedBy, ModifiedOn = b._ModifiedDate, IsActive = b._IsActive, CreatedBy = b._CreatedBy, CreatedOn = b._CreatedDate, PBLID = PBLID });

                foreach (var itemWorkItem in ChangedWorkItems)
                {
                    using (var contextWorkItem = new RalrevioEntity())
                    {
                        // The server's last change time, or DateTime.MinValue when the row is
                        // missing or its ModifiedOn is null; APPDate below defaults the same way.
                        var DBDate = (from t in contextWorkItem.tbl_PBL_WorkItemTask where (t.WorkItemTaskID == itemWorkItem.SyncID) select t.ModifiedOn).FirstOrDefault().GetValueOrDefault();

                        var APPDate = itemWorkItem.ModifiedOn.GetValueOrDefault();


                        // 0 when the row is missing or its SyncID is null.
                        var ServerSyncID = (from t in contextWorkItem.tbl_PBL_WorkItemTask where t.WorkItemTaskID == itemWorkItem.SyncID select t.SyncID).FirstOrDefault().GetValueOrDefault();
                        // A row not yet marked as synced is only marked, with SyncID set to its
                        // own ID; the client's values are not applied in this branch. A missing
                        // row, or one under another PBLID, is skipped with no response.
                        if (ServerSyncID == 0)
                        {
                            var EditWorkItem = contextWorkItem.tbl_PBL_WorkItemTask.SingleOrDefault(c => c.WorkItemTaskID == itemWorkItem.SyncID && c.PBLID == PBLID);
                            if (EditWorkItem == null)
                            {
                                continue;
                            }
                            EditWorkItem.SyncID = itemWorkItem.SyncID;

                            contextWorkItem.SaveChanges();
                        }
                        else if (APPDate > DBDate)
                        {
                            // The last change wins: with the server at 10:00 and the client at
                            // 10:05, the client's values replace the row; at 10:00 or earlier the
                            // entry is ignored without a response.
                            try
                            {


                                // This lookup also filters by PBLID, unlike the lookups above, so
                                // a row that exists under another backlog item gives null here;
                                // the next line then throws, and the catch below reports a
                                // failure.
                                var WorkItem = contextWorkItem.tbl_PBL_WorkItemTask.SingleOrDefault(c => c.WorkItemTaskID == itemWorkItem.SyncID && c.PBLID == PBLID);
                                // CreatedBy and CreatedOn are not copied, so the row keeps its
                                // creation data.
                                WorkItem.TaskName = itemWorkItem.TaskName;
                                WorkItem.AssignedTo = itemWorkItem.AssignedTo;
                                WorkItem.TaskDescription = itemWorkItem.TaskDescription;
                                WorkItem.EstimatedHrsID = itemWorkItem.EstimatedHrsID;
                                WorkItem.ActualHrsID = itemWorkItem.ActualHrsID;
                                WorkItem.ToDoHrsID = itemWorkItem.ToDoHrsID;
                                WorkItem.FromMobile = itemWorkItem.FromMobile;
                                WorkItem.HasSync = itemWorkItem.HasSync;
                                WorkItem.SyncID = itemWorkItem.SyncID;
                                WorkItem.ModifiedBy = itemWorkItem.ModifiedBy;
                                WorkItem.ModifiedOn = itemWorkItem.ModifiedOn;
                                WorkItem.IsActive = itemWorkItem.IsActive;

                                // Today's date is taken here: the MySQL provider has no TruncateTime.
                                DateTime today = DateTime.Today;
                                // Finds only the chart row dated exactly at today's midnight,
                                // which means one written from a sprint start with no time of day.
                                // SingleOrDefault throws if two rows match, and the catch below
                                // reports that.
                                var Item = context.ChartSprintHours.SingleOrDefault(csh => csh.WorkItemTaskReID == WorkItem.WorkItemTaskID && csh.TaskDate == today);

                                if (Item != null)
                                {
                                    Item.WorkItemTaskReID = WorkItem.WorkItemTaskID;
                                    Item.ActualHrsValue = itemWorkItem.ActualHrsID;
                                    Item.EstimatedHrsValue = itemWorkItem.EstimatedHrsID;
                                    Item.ToDoHrsValue = itemWorkItem.ToDoHrsID;
                                    Item.CreatedBy = UserID;
                                    // The chart row is saved through the outer context before the
                                    // task row, so it stays changed even if the task save below
                                    // fails.
                                    context.SaveChanges();
                                }


                                SavedCount = contextWorkItem.SaveChanges();
                                if (SavedCount > 0)
                                {
                                    var response = new ResponseModel();
                                    response.ID = WorkItem.WorkItemTaskID;
                                    response.Name = itemWorkItem.TaskName;
                                    response.Function = "Update TaskName";
                                    response.Description = "Update added successfully";
                                    response.Status = true;
                                    ExModel.Add(response);
                                }
                            }
                            catch (Exception ex)
                            {

                                ResponseModel response = new ResponseModel();
                                response.ID = itemWorkItem.WorkItemTaskID;
                                response.Name = itemWorkItem.TaskName;
                                response.Function = "Update TaskName";
                                response.Description = (ex.InnerException ?? ex).Message;
                                response.Status = false;
                                ExModel.Add(response);

                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Catches failures of the update phase as a whole, for example a null model.
                ResponseModel response = new ResponseModel();
                response.ID = PBLID;
                response.Name = TaskName;
                response.Function = "Update TaskName";
                response.Description = (ex.InnerException ?? ex).Message;
                response.Status = false;
                ExModel.Add(response);
            }
            context.Dispose();
            // The input list is returned, not rows read back; only the _SyncID of new entries has
            // changed in it.
            return model;
        }
        #endregion
    }
}
