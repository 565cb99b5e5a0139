/*
 * Syncs a backlog item's acceptance criteria sent from the mobile side with the
 * tbl_PBL_AcceptCriteria rows, in two passes. Entries with _SyncID 0 are inserted, each in its own
 * context; each gets its new key as SyncID, and that key is written back into the mobile model.
 * Entries with a SyncID are matched to the row of that ID and overwritten only when the mobile
 * edit is newer. Every outcome is appended to ExModel, and the sent list is returned with the new
 * SyncIDs filled in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using Ralrevio.DataManager;
using System.Data.Common;
using Ralrevio.Business;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {


        #region PBL ACCEPT CRITERIA

        // This method handles the syncpblaccept criteria data

        [WebMethod]

        public List<PBLAcceptCriteriaModel> SyncAcceptCriteria(int PBLID, string PBLTitle, int UserID, List<PBLAcceptCriteriaModel> model)
        {
            // Shared by both passes and every item, this holds the count from the latest
            // SaveChanges, and the success entries test it.
            int saveresult = 0;

            try
            {
                // Entries with _SyncID 0 have no row yet. The projection ties each one to PBLID
                // and UserID and stamps the server time as CreatedOn. ToList fixes the list so the
                // keys can be read back by position after the loop.
                var acceptcriteria = model.Where(Criteria => Criteria._SyncID == 0).Select(x => new tbl_PBL_AcceptCriteria
                {
                    PBLID = PBLID,
                    AcceptCriteria = x._AcceptCriteria,
                    FromMobile = x._FromMobile,
                    HasSync = x._HasSync,
                    SyncID = x._SyncID,
                    IsDeleted = x._IsDeleted,
                    IsActive = x._IsActive,
                    CreatedBy = UserID,
                    CreatedOn = DateTime.Now,
                }).ToList();
                foreach (var itemAcceptCriteria in acceptcriteria)
                {
                    // With a new context per item, a failed insert's pending row goes away with
                    // its context and is not retried by the next item's save.
                    using (var db = new RalrevioEntity())
                    {
                        try
                        {
                            db.tbl_PBL_AcceptCriteria.Add(itemAcceptCriteria);
                            int result = db.SaveChanges();
                            if (result > 0)
                            {
                                // After the first save the new key is on itemAcceptCriteria. The
                                // row is read back by that key and given it as its SyncID, so the
                                // entry takes the update pass when it is sent again.
                                var retVal = db.tbl_PBL_AcceptCriteria.SingleOrDefault(c => c.AcceptCriteriaID == itemAcceptCriteria.AcceptCriteriaID);
                                if (retVal != null)
                                {
                                    retVal.SyncID = itemAcceptCriteria.AcceptCriteriaID;
                                    itemAcceptCriteria.SyncID = itemAcceptCriteria.AcceptCriteriaID;
                                    saveresult = db.SaveChanges();
                                }
                                // A success entry needs the second save to have written a row.
                                if (saveresult > 0)
                                {
                                    ResponseModel exResponse = new ResponseModel();
                                    exResponse.ID = itemAcceptCriteria.AcceptCriteriaID;
                                    exResponse.Name = itemAcceptCriteria.AcceptCriteria;
                                    exResponse.Function = "Add AcceptCriteria";
                                    exResponse.Description = "AcceptCriteria added successfully";
                                    exResponse.Status = true;
                                    ExModel.Add(exResponse);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed insert is reported with its own text and key, and the loop
                            // goes on with the next entry.
                            ResponseModel exResponse = new ResponseModel();
                            exResponse.ID = itemAcceptCriteria.AcceptCriteriaID;
                            exResponse.Name = itemAcceptCriteria.AcceptCriteria;
                            exResponse.Function = "Add AcceptCriteria";
                            exResponse.Description = (ex.InnerException ?? ex).Message;
                            exResponse.Status = false;
                            ExModel.Add(exResponse);
                        }
                    }
                }

                // The same filter over the still unchanged model yields the mobile entries in the
                // order of acceptcriteria, so index i pairs each one with the row made from it.
                var addsyncacceptcriteria = model.Where(Criteria => Criteria._SyncID == 0).ToList();

                for (var i = 0; i < acceptcriteria.Count(); i++)
                {
                    // E.g. a mobile entry whose row got key 57 leaves with _SyncID 57, which marks
                    // it as synced in the returned list.
                    addsyncacceptcriteria[i]._SyncID = acceptcriteria[i].AcceptCriteriaID;

                }
            }
            catch (Exception ex)
            {
                // Reached on failures outside the per-item handler, such as a null model; the
                // entry then names the backlog item, not a criterion.
                ResponseModel exResponse = new ResponseModel();
                exResponse.ID = PBLID;
                exResponse.Name = PBLTitle;
                exResponse.Function = "Add AcceptCriteria";
                exResponse.Description = (ex.InnerException ?? ex).Message;
                exResponse.Status = false;
                ExModel.Add(exResponse);
            }

            try
            {
                // Entries with a SyncID point at an existing row by AcceptCriteriaID. This query
                // is lazy and runs when the foreach below enumerates it.
                var updatesyncacceptcriteria = model.Where(Criteria => Criteria._SyncID != 0).Select(x => new tbl_PBL_AcceptCriteria
                {
                    PBLID = PBLID,
                    AcceptCriteria = x._AcceptCriteria,
                    FromMobile = x._FromMobile,
                    HasSync = x._HasSync,
                    SyncID = x._SyncID,
                    IsDeleted = x._IsDeleted,
                    IsActive = x._IsActive,
                    ModifiedOn = x._ModifiedDate
                });
                foreach (var itemAcceptCriteria in updatesyncacceptcriteria)
                {
                    using (var db = new RalrevioEntity())
                    {
                        // A missing row or a null ModifiedOn gives DateTime.MinValue. So a dated
                        // mobile edit beats a web row that was never modified, while an undated
                        // mobile entry never wins.
                        var webModifiedDate = db.tbl_PBL_AcceptCriteria.Where(t => t.AcceptCriteriaID == itemAcceptCriteria.SyncID).Select(t => t.ModifiedOn).FirstOrDefault().GetValueOrDefault();
                        var mobileModifiedDate = itemAcceptCriteria.ModifiedOn.GetValueOrDefault();
                        var syncID = db.tbl_PBL_AcceptCriteria.Where(t => t.AcceptCriteriaID == itemAcceptCriteria.SyncID).Select(t => t.SyncID).FirstOrDefault().GetValueOrDefault();
                        // A row whose SyncID is still 0 is only marked as synced with its own key;
                        // the mobile fields are not applied in this call. A SyncID that matches no
                        // row also lands here and changes nothing.
                        if (syncID == 0)
                        {
                            var syncupdate = db.tbl_PBL_AcceptCriteria.SingleOrDefault(c => c.AcceptCriteriaID == itemAcceptCriteria.SyncID);
                            if (syncupdate != null)
                            {
                                syncupdate.SyncID = itemAcceptCriteria.SyncID;
                                saveresult = db.SaveChanges();
                            }
                        }
                        else if (mobileModifiedDate > webModifiedDate)
                        {
                            try
                            {
                                // Every field is overwritten from the mobile entry. ModifiedBy and
                                // ModifiedOn record this user and the server time, which becomes
                                // the date that later syncs compare against.
                                var retVal = db.tbl_PBL_AcceptCriteria.SingleOrDefault(c => c.AcceptCriteriaID == itemAcceptCriteria.SyncID);
                                if (retVal != null)
                                {
                                    retVal.PBLID = PBLID;
                                    retVal.AcceptCriteria = itemAcceptCriteria.AcceptCriteria;
                                    retVal.FromMobile = itemAcceptCriteria.FromMobile;
                                    retVal.HasSync = itemAcceptCriteria.HasSync;
                                    retVal.SyncID = itemAcceptCriteria.SyncID;
                                    retVal.IsDeleted = itemAcceptCriteria.IsDeleted;
                                    retVal.ModifiedBy = UserID;
                                    retVal.ModifiedOn = DateTime.Now;
                                    retVal.IsActive = itemAcceptCriteria.IsActive;
                                    saveresult = db.SaveChanges();
                                    if (saveresult > 0)
                                    {
                                        ResponseModel exResponse = new ResponseModel();
                                        exResponse.ID = itemAcceptCriteria.AcceptCriteriaID;
                                        exResponse.Name = itemAcceptCriteria.AcceptCriteria;
                                        exResponse.Function = "Update AcceptCriteria";
                                        exResponse.Description = "Updated Successfully";
                                        exResponse.Status = true;
                                        ExModel.Add(exResponse);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ResponseModel exResponse = new ResponseModel();
                                exResponse.ID = itemAcceptCriteria.AcceptCriteriaID;
                                exResponse.Name = itemAcceptCriteria.AcceptCriteria;
                                exResponse.Function = "Update AcceptCriteria";
                                exResponse.Description = (ex.InnerException ?? ex).Message;
                                exResponse.Status = false;
                                ExModel.Add(exResponse);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the per-row handler, such as a database error while the
                // dates are read.
                ResponseModel exResponse = new ResponseModel();
                exResponse.ID = PBLID;
                exResponse.Name = PBLTitle;
                exResponse.Function = "Update AcceptCriteria";
                exResponse.Description = (ex.InnerException ?? ex).Message;
                exResponse.Status = false;
                ExModel.Add(exResponse);
            }


            // Updated entries come back as they were sent; only inserted ones have changed.
            return model;
        }

        #endregion
    }
}
