/*
 * Synchronises work item mappings between client and server; each mapping joins two tbl_PBL rows
 * of a project, which are found by title through the shared cogEntity context. The first pass
 * inserts mappings whose _SyncID is 0 and writes the new RelationShipID back into the row's SyncID
 * and the client item. The second pass walks the whole list: items whose associated name is "0"
 * have their link cleared, and the rest update server rows when the client date is strictly newer.
 * Inserts, updates and failures add records to ExModel, and the changed list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using Ralrevio.Business;
using Ralrevio.DataManager;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {
        [WebMethod] //WorkItemMapping
        public List<PBLWorkItemModel> SyncWorkItemMapping(int ProjectID, int UserID, List<PBLWorkItemModel> model)
        {
            // Keeps the latest SaveChanges count and is shared by both passes and every item.
            int result = 0;

            try
            {
                // An associated name of "0" becomes ID 0 without a lookup. Any other name is
                // looked up by title in the project and gives null when absent, while the primary
                // item gives 0 when absent. SingleOrDefault throws when two rows in the project
                // share a title, which abandons the whole insert pass. A missing client date
                // becomes DateTime.MinValue for both CreatedOn and ModifiedOn.
                List<tbl_PBL_WorkItemMapping> ItemWorkItemMapping = model.Where(mapping => mapping._SyncID == 0).Select(mapping => new tbl_PBL_WorkItemMapping()
                {
                    AssociatedWorkItemID = mapping._AssociatedWorkItemName == "0"
                                           ? Convert.ToInt32(mapping._AssociatedWorkItemName)
                                           : cogEntity.tbl_PBL.Where(c => c.Title == mapping._AssociatedWorkItemName && c.ProjectID == ProjectID).Select(c => (int?)c.PBLID).SingleOrDefault(),
                    WorkitemID = cogEntity.tbl_PBL.Where(c => c.Title == mapping._PBLName && c.ProjectID == ProjectID).Select(c => c.PBLID).SingleOrDefault(),
                    FromMobile = mapping._FromMobile,
                    HasSync = mapping._HasSync,
                    SyncID = mapping._SyncID,
                    CreatedBy = UserID,
                    CreatedOn = mapping._ModifiedDate.GetValueOrDefault(),
                    ModifiedOn = mapping._ModifiedDate.GetValueOrDefault(),
                    IsActive = mapping._IsActive
                }).ToList();

                foreach (tbl_PBL_WorkItemMapping itemWorkItem in ItemWorkItemMapping)
                {
                    using (RalrevioEntity entityModel = new RalrevioEntity())
                    {
                        try
                        {
                            // Rows with an unresolved title are rejected before the insert; the ID
                            // 0 from the "0" shortcut passes this check.
                            if (itemWorkItem.AssociatedWorkItemID == null || itemWorkItem.WorkitemID == 0) throw new Exception("Work item not found in the project");
                            entityModel.tbl_PBL_WorkItemMapping.Add(itemWorkItem);
                            int RowAffected = entityModel.SaveChanges();

                            if (RowAffected > 0)
                            {
                                // The insert has filled in RelationShipID. The row is read back
                                // and its SyncID set to its own key, and the in-memory entity gets
                                // the same value so the two agree.
                                tbl_PBL_WorkItemMapping item = entityModel.tbl_PBL_WorkItemMapping.Where(c => c.RelationShipID == itemWorkItem.RelationShipID).SingleOrDefault();

                                if (item != null)
                                {
                                    item.SyncID = itemWorkItem.RelationShipID;
                                    itemWorkItem.SyncID = itemWorkItem.RelationShipID;
                                    result = entityModel.SaveChanges();
                                }

                                if (result > 0)
                                {
                                    ResponseModel response = new ResponseModel();
                                    response.ID = itemWorkItem.AssociatedWorkItemID != null ? (Int32)itemWorkItem.AssociatedWorkItemID : 0;
                                    response.Name = "";
                                    response.Function = "Add WorkItemMapping";
                                    response.Description = "Work item mapping added successfully";
                                    response.Status = true;
                                    ExModel.Add(response);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure record here has no Description, and the loop goes on with
                            // the next mapping.
                            ResponseModel response = new ResponseModel();
                            response.ID = itemWorkItem.AssociatedWorkItemID != null ? (Int32)itemWorkItem.AssociatedWorkItemID : 0;
                            response.Name = "";
                            response.Function = "Add WorkItemMapping";
                            response.Status = false;
                            ExModel.Add(response);
                        }
                    }
                }

                // The same filter and order as the projection, so index it pairs each client item
                // with its entity. A rejected or failed insert leaves RelationShipID 0, so that
                // item's _SyncID stays 0.
                List<PBLWorkItemModel> WorkItemMapping = model.Where(mapping => mapping._SyncID == 0).ToList();

                for (int it = 0; it < ItemWorkItemMapping.Count(); it++)
                {
                    WorkItemMapping[it]._SyncID = ItemWorkItemMapping[it].RelationShipID;
                }
            }
            catch (Exception ExcptnMsg)
            {
                ResponseModel response = new ResponseModel();
                response.ID = 0;
                response.Name = "";
                response.Function = "Add WorkItemMapping";
                response.Status = false;
                ExModel.Add(response);
            }

            // The second pass covers every item, including those just inserted, which now have a
            // nonzero _SyncID. An exception that escapes an item ends the pass for all later
            // items.
            try
            {
                foreach (PBLWorkItemModel mapping in model)
                {
                    // An associated name of "0" means the link should be cleared.
                    if (mapping._AssociatedWorkItemName == "0")
                    {
                        using RalrevioEntity mappingEntity = new RalrevioEntity();
                        // A missing row gives a server time of DateTime.MinValue. An item inserted
                        // in the first pass has the same date on both sides, so the strict
                        // comparison below leaves it alone.
                        DateTime serverTime = mappingEntity.tbl_PBL_WorkItemMapping.Where(t => t.RelationShipID == mapping._SyncID.Value).Select(t => t.ModifiedOn).FirstOrDefault().GetValueOrDefault();
                        DateTime localDateTime = mapping._ModifiedDate.GetValueOrDefault();

                        if (localDateTime > serverTime)
                        {
                            tbl_PBL_WorkItemMapping itemWorkItemMapping = mappingEntity.tbl_PBL_WorkItemMapping.Where(t => t.RelationShipID == mapping._SyncID.Value).Select(t => t).FirstOrDefault();
                            // A missing row is skipped, and the using declaration still disposes
                            // the context as the block exits.
                            if (itemWorkItemMapping == null) continue;
                            itemWorkItemMapping.AssociatedWorkItemID = null;
                            // The server clock replaces the client date, so a later sync changes
                            // this row again only if its client date is after this moment.
                            itemWorkItemMapping.ModifiedOn = DateTime.Now;

                            try
                            {
                                mappingEntity.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                // A failed save is rethrown, escapes to the outer catch, and the
                                // remaining items are not processed.
                                throw new Exception(ex.ToString());
                            }
                        }
                    }
                    else
                    {
                        // Holds the resolved IDs and client values for the comparison below and is
                        // never added to a context. There is no "0" shortcut here, because those
                        // items take the branch above.
                        tbl_PBL_WorkItemMapping itemWorkItem = new tbl_PBL_WorkItemMapping()
                        {
                            AssociatedWorkItemID = cogEntity.tbl_PBL.Where(c => c.Title == mapping._AssociatedWorkItemName && c.ProjectID == ProjectID).Select(c => (int?)c.PBLID).SingleOrDefault(),
                            WorkitemID = cogEntity.tbl_PBL.Where(c => c.Title == mapping._PBLName && c.ProjectID == ProjectID).Select(c => c.PBLID).SingleOrDefault(),
                            FromMobile = mapping._FromMobile,
                            HasSync = mapping._HasSync,
                            SyncID = mapping._SyncID,
                            CreatedBy = UserID,
                            CreatedOn = mapping._ModifiedDate.GetValueOrDefault(),
                            ModifiedOn = mapping._ModifiedDate.GetValueOrDefault(),
                            IsActive = mapping._IsActive
                        };

                        using (RalrevioEntity modifyEntity = new RalrevioEntity())
                        {
                            // Here SyncID holds the server RelationShipID. The server row's SyncID
                            // is nullable, so a null value and a missing row both give 0.
                            DateTime serverTime = modifyEntity.tbl_PBL_WorkItemMapping.Where(t => t.RelationShipID == itemWorkItem.SyncID).Select(t => t.ModifiedOn).FirstOrDefault().GetValueOrDefault();
                            DateTime localDateTime = itemWorkItem.ModifiedOn.GetValueOrDefault();
                            int RelationShipId = modifyEntity.tbl_PBL_WorkItemMapping.Where(t => t.RelationShipID == itemWorkItem.SyncID).Select(t => t.SyncID).FirstOrDefault() ?? 0;

                            // A server row without a SyncID is only stamped with one in this call;
                            // its contents are neither compared nor changed.
                            if (RelationShipId == 0)
                            {
                                tbl_PBL_WorkItemMapping item = modifyEntity.tbl_PBL_WorkItemMapping.Where(c => c.RelationShipID == itemWorkItem.SyncID).SingleOrDefault();

                                if (item != null)
                                {
                                    item.SyncID = itemWorkItem.SyncID;
                                    result = modifyEntity.SaveChanges();
                                }
                            }
                            else
                            {
                                // Only a strictly newer client date wins: client 10:06 against
                                // server 10:05 updates the row, while equal times leave it
                                // unchanged.
                                if (localDateTime > serverTime)
                                {
                                    try
                                    {
                                        // Titles are checked only when an update would happen, so
                                        // an unresolved name on an older item produces no record.
                                        if (itemWorkItem.AssociatedWorkItemID == null || itemWorkItem.WorkitemID == 0) throw new Exception("Work item not found in the project");
                                        tbl_PBL_WorkItemMapping item = modifyEntity.tbl_PBL_WorkItemMapping.Where(c => c.RelationShipID == itemWorkItem.SyncID).SingleOrDefault();

                                        if (item != null)
                                        {
                                            item.RelationShipID = (Int32)itemWorkItem.SyncID;
                                            item.AssociatedWorkItemID = itemWorkItem.AssociatedWorkItemID;
                                            item.WorkitemID = itemWorkItem.WorkitemID;
                                            item.FromMobile = itemWorkItem.FromMobile;
                                            item.HasSync = itemWorkItem.HasSync;
                                            item.SyncID = itemWorkItem.SyncID;
                                            // The modifier is the calling UserID, and the
                                            // timestamp is the server clock, not the client date.
                                            item.ModifiedBy = UserID;
                                            item.ModifiedOn = DateTime.Now;
                                            item.IsActive = itemWorkItem.IsActive;

                                            result = modifyEntity.SaveChanges();

                                            if (result > 0)
                                            {
                                                ResponseModel response = new ResponseModel();
                                                response.ID = itemWorkItem.AssociatedWorkItemID != null ? (Int32)itemWorkItem.AssociatedWorkItemID : 0;
                                                response.Name = "";
                                                response.Function = "Update WorkItemMapping";
                                                response.Description = "Updated Successfully";
                                                response.Status = true;
                                                ExModel.Add(response);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed update is recorded without a Description, and
                                        // the loop continues.
                                        ResponseModel response = new ResponseModel();
                                        response.ID = itemWorkItem.AssociatedWorkItemID != null ? (Int32)itemWorkItem.AssociatedWorkItemID : 0;
                                        response.Name = "";
                                        response.Function = "Update WorkItemMapping";
                                        response.Status = false;
                                        ExModel.Add(response);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ExcptnMsg)
            {
                // Failures outside the per-item handling give one generic record with ID 0 and end
                // the pass.
                ResponseModel response = new ResponseModel();
                response.ID = 0;
                response.Name = "";
                response.Function = "Update WorkItemMapping";
                response.Status = false;
                ExModel.Add(response);
            }
            // The same list instance comes back, with _SyncID filled in for inserted items; the
            // outcome records stay in ExModel.
            return model;
        }
    }
}
