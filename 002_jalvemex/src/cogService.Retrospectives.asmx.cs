/*
 * Reconciles sprint retrospective notes sent by a client with the tbl_Retrospect table, and checks
 * that project names are unique. SyncRetro makes two passes over the same input list. In the
 * first, notes whose SyncID is 0 are inserted, each in its own short-lived context, and the
 * generated server key is written back to the row's SyncID and to the input item. In the second,
 * notes with a nonzero SyncID are checked against the server row's modification date through the
 * shared cogEntity field and overwritten when the client copy is not older. Authors are resolved
 * by VerifyTeamMemberMailID, which can create users, and outcome records for each insert, update
 * or failure go into the shared ExModel list.
 */
using Ralrevio.Business;
using Ralrevio.DataManager;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns true when a different project already uses the name, compared case-insensitively
        /// after trimming both sides. The row whose ProjectID equals SyncID is excluded, so a
        /// project keeping its own name doesn't collide with itself: " Alpha " matches a stored
        /// "alpha" unless that row's ProjectID is SyncID.
        /// </summary>
        [WebMethod]
        public bool IsProjectExist(string projectName, int SyncID)
        {

            // This local context hides the shared cogEntity field, so the check neither sees nor
            // commits changes pending there, and it is disposed before returning.
            RalrevioEntity cogEntity;

            cogEntity = new RalrevioEntity();
            var isExist = cogEntity.tbl_Project.Where(t => t.ProjectName.ToLower().Trim() == projectName.ToLower().Trim() && t.ProjectID != SyncID).Select(t => t).Count() > 0 ? true : false;

            cogEntity.Dispose();
            return isExist;
        }
        /// <summary>
        ///  To Sync the sprint retrospective to server. 
        /// </summary>
        [WebMethod]
        public List<RetrospectiveModel> SyncRetro(int ProjectID, int SprintID, string SprintName, int UserID, List<RetrospectiveModel> model)
        {
            // Keeps the row count of the latest SaveChanges and has no effect on what is returned.
            int returnvalue = 0;
            // A null list skips both passes and null is returned.
            if (model != null)
            {
                #region Add Retro
                try
                {
                    // The client's own note ID goes into SyncID at first. VerifyTeamMemberMailID
                    // runs here for every new note and may insert a user through the shared
                    // context before any note is saved.
                    var NewRetrolist = model.Where(retro => retro.SyncID == 0).Select(retro => new tbl_Retrospect
                    {
                        RetrospectID = 0,
                        ProjectID = ProjectID,
                        SprintID = SprintID,
                        StatusID = retro.StatusID,
                        Note = retro.Note,
                        FromMobile = retro.FromMobile,
                        HasSync = retro.HasSync,
                        SyncID = retro.RetrospectiveNoteID,
                        ModifiedBy = VerifyTeamMemberMailID(retro.ModifiedByEmailID, retro.ModifiedByName)
                        ,
                        ModifiedOn = retro.ModifiedDate,
                        IsActive = retro.IsActive,

                    }).ToList();



                    if (NewRetrolist.Count() != 0)
                    {
                        foreach (var item in NewRetrolist)
                        {
                            var itemretero = item;
                            // A separate context per note keeps a failed insert isolated: its
                            // Added entity is discarded with the context instead of being retried
                            // by the next note's SaveChanges.
                            using (RalrevioEntity cogEntity = new RalrevioEntity())
                            {
                                try
                                {
                                    cogEntity.tbl_Retrospect.Add(itemretero);

                                    // After a successful save the identity key is in
                                    // itemretero.RetrospectID. The row is read back and its SyncID
                                    // is replaced by that key, so each inserted server row ends up
                                    // with SyncID equal to its own RetrospectID.
                                    var save = cogEntity.SaveChanges();
                                    if (save > 0)
                                    {
                                        var result = cogEntity.tbl_Retrospect.SingleOrDefault(c => c.RetrospectID == itemretero.RetrospectID);
                                        if (result != null)
                                        {
                                            result.SyncID = itemretero.RetrospectID;
                                            returnvalue = cogEntity.SaveChanges();
                                        }

                                        ResponseModel ResponseModel = new ResponseModel();
                                        ResponseModel.ID = itemretero.RetrospectID;
                                        ResponseModel.Name = itemretero.Note;
                                        ResponseModel.Function = "Add Project Sprint Reterspective";
                                        ResponseModel.Description = "Reterspective added successfully";

                                        ResponseModel.Status = true;
                                        ExModel.Add(ResponseModel);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // A failing note is reported with the sprint ID instead of a
                                    // note ID, and the loop goes on with the next note.
                                    ResponseModel ResponseModel = new ResponseModel();
                                    ResponseModel.ID = SprintID;
                                    ResponseModel.Name = itemretero.Note;
                                    ResponseModel.Function = "Add Project Sprint Reterspective";
                                    ResponseModel.Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                                    ResponseModel.Status = false;
                                    ExModel.Add(ResponseModel);
                                }
                            }
                        }



                        // Filtering the input again with the same condition returns the new notes
                        // in the same order as NewRetrolist, so index i pairs each client item
                        // with its entity. A note whose insert failed keeps RetrospectID 0, so its
                        // SyncID stays 0. The items set here now carry nonzero SyncIDs, so they
                        // also pass the filter of the update pass below.
                        var NewRetroModels = model.Where(retro => retro.SyncID == 0).Select(q => q).ToList();

                        for (int i = 0; i < NewRetrolist.Count(); i++)
                        {
                            NewRetroModels[i].SyncID = NewRetrolist[i].RetrospectID;
                        }

                    }


                }
                catch (Exception ex)
                {
                    // An error outside the per-note handling, such as one thrown by
                    // VerifyTeamMemberMailID during the projection, abandons the whole insert
                    // pass, but the update pass still runs.
                    ResponseModel ResponseModel = new ResponseModel();
                    ResponseModel.ID = SprintID;
                    ResponseModel.Name = SprintName;
                    ResponseModel.Function = "Add Project Sprint Reterspective";
                    ResponseModel.Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    ResponseModel.Status = false;
                    ExModel.Add(ResponseModel);
                }

                #endregion

                #region Sync Update


                try
                {
                    // Here SyncID holds the server RetrospectID. VerifyTeamMemberMailID runs again
                    // for every item, including items that later turn out not to need an update.
                    var retroSyncs = model.Where(retro => retro.SyncID != 0).Select(retro => new
                    {
                        RetrospectID = retro.RetrospectiveNoteID,
                        ProjectID = ProjectID,
                        SprintID = SprintID,
                        StatusID = retro.StatusID,
                        Note = retro.Note,
                        FromMobile = retro.FromMobile,
                        HasSync = retro.HasSync,
                        SyncID = retro.SyncID,
                        ModifiedBy = VerifyTeamMemberMailID(retro.ModifiedByEmailID, retro.ModifiedByName),
                        ModifiedOn = retro.ModifiedDate,
                        IsActive = retro.IsActive,
                        ModifiedByName = retro.ModifiedByName,
                        ModifiedByEmailID = retro.ModifiedByEmailID,

                    }).ToList();
                    if (retroSyncs.Count() != 0)
                    {


                        foreach (var item in retroSyncs)
                        {

                            // ModifiedOn is stored as a string and is read through the shared
                            // cogEntity field. A null or empty value becomes DateTime.MinValue, so
                            // any client date beats it. A string that Convert.ToDateTime can't
                            // parse throws into the outer catch, and the remaining items are
                            // skipped.
                            string ServerModifiedon = cogEntity.tbl_Retrospect.Where(t => t.RetrospectID == item.SyncID).Select(t => t.ModifiedOn).FirstOrDefault();

                            DateTime ServerModifiedDate;
                            if (ServerModifiedon != null && ServerModifiedon != "")
                            {
                                ServerModifiedDate = Convert.ToDateTime(ServerModifiedon);
                            }
                            else
                            {
                                ServerModifiedDate = DateTime.MinValue;
                            }


                            // The client date is parsed the same way, so a client item without a
                            // date wins only against a server row that also has no date (MinValue
                            // >= MinValue).
                            string MobileModifiedDate = item.ModifiedOn;
                            DateTime MobModifiedDate;
                            if (MobileModifiedDate != null && MobileModifiedDate != "")
                            {
                                MobModifiedDate = Convert.ToDateTime(MobileModifiedDate);
                            }
                            else
                            {
                                MobModifiedDate = DateTime.MinValue;
                            }
                            // SyncID 0 comes back both when the server row's SyncID was never set
                            // and when no row has this key. In the first case only SyncID is
                            // stamped and the contents are not compared; in the second nothing
                            // happens.
                            Int32 SyncValue = cogEntity.tbl_Retrospect.Where(t => t.RetrospectID == item.SyncID).Select(t => t.SyncID).FirstOrDefault();
                            if (SyncValue == 0)
                            {
                                var SyncdResult = cogEntity.tbl_Retrospect.SingleOrDefault(c => c.RetrospectID == item.SyncID);
                                if (SyncdResult != null)
                                {
                                    SyncdResult.SyncID = item.SyncID;
                                    returnvalue = cogEntity.SaveChanges();
                                }
                            }
                            else if (MobModifiedDate >= ServerModifiedDate)
                                try
                                {
                                    // Reached only when the server row already has a SyncID and
                                    // the client date is equal or later, so ties go to the client:
                                    // client 10:05 against server 10:05 overwrites the row.
                                    var result = cogEntity.tbl_Retrospect.SingleOrDefault(c => c.RetrospectID == item.SyncID);
                                    if (result != null)
                                    {
                                        result.ProjectID = ProjectID;
                                        result.SprintID = SprintID;
                                        result.StatusID = item.StatusID;
                                        result.Note = item.Note;
                                        result.FromMobile = item.FromMobile;
                                        result.HasSync = item.HasSync;
                                        result.SyncID = item.SyncID;
                                        // The author is re-resolved only when both email and name
                                        // are present; otherwise the stored ModifiedBy is kept.
                                        // The assignments above are already tracked by the shared
                                        // context, so a user insert inside VerifyTeamMemberMailID
                                        // commits them as well.
                                        if (item.ModifiedByEmailID != null && item.ModifiedByName != null)
                                        {
                                            result.ModifiedBy = VerifyTeamMemberMailID(item.ModifiedByEmailID, item.ModifiedByName);
                                        }
                                        // The client's date string is stored unchanged and becomes
                                        // the server date for the next comparison.
                                        result.ModifiedOn = item.ModifiedOn;
                                        result.IsActive = item.IsActive;
                                        returnvalue = cogEntity.SaveChanges();

                                        // A save that changes nothing returns 0 and produces no
                                        // success record.
                                        if (returnvalue > 0)
                                        {

                                            ResponseModel ResponseModel = new ResponseModel();
                                            // The record is keyed by the client note ID carried in
                                            // RetrospectID, not by the server key.
                                            ResponseModel.ID = item.RetrospectID;
                                            ResponseModel.Name = item.Note;
                                            ResponseModel.Function = "Update Projet Sprint Retrospective";
                                            ResponseModel.Description = "Retrospective updated successfully";

                                            ResponseModel.Status = true;
                                            ExModel.Add(ResponseModel);
                                        }

                                    }

                                }
                                catch (Exception ex)
                                {
                                    // A failure is recorded for this item and the loop continues
                                    // with the next one.
                                    ResponseModel ResponseModel = new ResponseModel();
                                    ResponseModel.ID = item.RetrospectID;
                                    ResponseModel.Name = item.Note;
                                    ResponseModel.Function = "Update Project Sprint Retrospective";
                                    ResponseModel.Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                                    ResponseModel.Status = false;
                                    ExModel.Add(ResponseModel);
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Reached by errors outside the per-item handling, such as a date that won't
                    // parse; the items still waiting are not processed.
                    ResponseModel ResponseModel = new ResponseModel();
                    ResponseModel.ID = SprintID;
                    ResponseModel.Name = SprintName;
                    ResponseModel.Function = "Update Project Sprint Reterspective";
                    ResponseModel.Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    ResponseModel.Status = false;
                    ExModel.Add(ResponseModel);
                }


                #endregion



            }

            // The same list instance comes back, with SyncID filled in for notes inserted in this
            // call; the outcome records stay in ExModel.
            return model;

        }
    }
}
