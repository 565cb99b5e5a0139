/*
 * Takes a project sent by a client as JSON and stores or updates it in the database along with its
 * milestones, personas, stakeholders, team members and sprints. It then returns the same model
 * with server IDs filled in, plus a list of outcome records. When IsProjectExist returns true for
 * the name and sync id, nothing is written and only a failure record is returned. A project with
 * sync id 0 is inserted, and its new key becomes its sync id. Otherwise the server row's
 * ModifiedOn is compared with the client's, and the client's values are written when they are not
 * older. Each child list is split into new items (sync id 0), which are inserted one at a time
 * with their keys written back into the model by position, and known items, which are stamped or
 * overwritten by a timestamp rule. Failures of single items are caught and recorded in ExModel so
 * the rest of the sync goes on, while anything thrown outside those catches propagates to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using Ralrevio.DataManager;
using System.Linq;
using Ralrevio.Business;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {
        /// <summary>
        /// Exposed as an ASMX web method. The caller sends the whole project tree as one JSON
        /// string and gets back a JSON string holding the updated model and the outcome records.
        /// The result is an empty string when deserialization yields null.
        /// </summary>
        [WebMethod]
        public string SyncProject(string ProjectInJSON)
        {
            // Holds the two parts of the reply, the model and the outcome records. It is filled
            // only after every section has run.
            ReturnProjectModel rp = new ReturnProjectModel();
            // Stays empty unless the JSON deserializes to a non-null model, so an empty reply
            // means there was nothing to process.
            string result = string.Empty;
            try
            {
                // JavaScriptSerializer maps JSON members onto ProjectModel by name. Malformed JSON
                // throws here and reaches the outer catch, so no outcome records are produced for
                // it.
                var projectModel = new JavaScriptSerializer().Deserialize<ProjectModel>(ProjectInJSON);
                if (projectModel != null)
                {
                    // Reused by every section for the count returned from SaveChanges. It is only
                    // read right after the save that set it, so stale values from earlier sections
                    // never decide anything.
                    int rowaffected = 0;
                    // _ProjectID is the foreign key written into every child row below. It becomes
                    // either the newly created project's key or the client's _SyncID. If the
                    // project insert fails, it stays 0 and the child sections still run with that
                    // value.
                    int _UserID = projectModel._UserID, _ProjectID = 0;
                    // This context is used below only to read the server's ModifiedOn and SyncID
                    // values for comparison. Writes go through short-lived contexts in using
                    // blocks or through the shared cogEntity.
                    RalrevioEntity entityCon = new RalrevioEntity();
                    // _SyncID must be non-null here because .Value is read; a null throws and
                    // leaves through the outer catch. When IsProjectExist returns true, only a
                    // failure record is added, and none of the child lists are touched.
                    if (this.IsProjectExist(projectModel._ProjectName, projectModel._SyncID.Value))
                    {
                        ResponseModel resModel = new ResponseModel();
                        // The record's ID is the client's own project id rather than a server key,
                        // so the client can match the message to its local item.
                        resModel.ID = projectModel._ProjectId;
                        resModel.Name = projectModel._ProjectName;
                        resModel.Function = "SyncProject";
                        resModel.Description = "Project Name " + projectModel._ProjectName + " is Already Exist in Ralrevio Cloud";
                        resModel.Status = false;
                        ExModel.Add(resModel);
                    }
                    else
                    {
                        // A sync id of 0 marks a project the server has not seen yet, so it is
                        // inserted. Any other value is taken as the server's ProjectID and goes to
                        // the compare-and-update path.
                        if (projectModel._SyncID == 0)
                        {
                            try
                            {

                                tbl_Project newProject = new tbl_Project();
                                newProject.ProjectName = projectModel._ProjectName;
                                newProject.NoOfIteration = projectModel._NumberOfIterations;
                                newProject.IterationDuration = projectModel._IterationDuration;
                                // Resolves the client's scale name to a key in tbl_Master among
                                // rows with type id 8. First throws when no row matches. The catch
                                // below then records the failure, the project is not inserted, and
                                // _ProjectID stays 0.
                                newProject.ScaleID = cogEntity.tbl_Master.Where(t => t.MasterName == projectModel._Scale && t.MasterTypeID == 8).Select(t => t.MasterID).First();
                                newProject.StartDate = projectModel._StartDate;
                                newProject.EndDate = projectModel._EndDate;
                                newProject.ProductVision = projectModel._ProductVision;
                                newProject.DefinitionOfDone = projectModel._DefinitionOfDone;
                                newProject.FromMobile = projectModel._FromMobile;
                                newProject.HasSync = projectModel._HasSync;
                                newProject.CreatedBy = _UserID;
                                // CreatedOn uses the server clock, not a time sent by the client.
                                newProject.CreatedOn = DateTime.Now;
                                newProject.IsActive = projectModel._IsActive;
                                // A separate context that is disposed right after saving. Entity
                                // Framework fills the identity key into newProject during
                                // SaveChanges, which is why newProject.ProjectID can be read after
                                // the block.
                                using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                {
                                    entitiesConnection.tbl_Project.Add(newProject);
                                    rowaffected = entitiesConnection.SaveChanges();
                                }
                                if (rowaffected > 0)
                                {
                                    // The row is re-read through cogEntity because newProject
                                    // belongs to the disposed context. Its SyncID is set to its
                                    // own key, and the same key goes back into the model. Example:
                                    // a new ProjectID of 42 gives SyncID 42 and _SyncID 42, so the
                                    // client's next call takes the update path.
                                    _ProjectID = newProject.ProjectID;
                                    tbl_Project prov = cogEntity.tbl_Project.Where(proj => proj.ProjectID == _ProjectID).SingleOrDefault();
                                    if (prov != null)
                                    {
                                        prov.SyncID = _ProjectID;
                                        projectModel._SyncID = _ProjectID;
                                    }
                                    // SaveChanges on the shared cogEntity writes every change that
                                    // context is tracking, not only the SyncID set just above.
                                    cogEntity.SaveChanges();
                                    ResponseModel resModel = new ResponseModel();
                                    resModel.ID = projectModel._ProjectId;
                                    resModel.Name = projectModel._ProjectName;
                                    resModel.Function = "Add Project";
                                    resModel.Description = "Project added successfully";
                                    resModel.Status = true;
                                    ExModel.Add(resModel);
                                }
                            }
                            catch (Exception ex)
                            {
                                ResponseModel resModel = new ResponseModel();
                                resModel.ID = projectModel._ProjectId;
                                resModel.Name = projectModel._ProjectName;
                                resModel.Function = "Add Project";
                                resModel.Description = (ex.InnerException ?? ex).Message;
                                resModel.Status = false;
                                ExModel.Add(resModel);
                            }
                        }
                        else
                        {
                            // On the update path, the client's sync id is the server's ProjectID,
                            // and every child row below is tied to it.
                            _ProjectID = projectModel._SyncID ?? 0;
                            // A missing client timestamp becomes DateTime.MinValue. It then never
                            // wins a comparison against a server row that has a ModifiedOn, unless
                            // the server's value is also missing.
                            DateTime mobile = projectModel.ModifiedOn ?? default(DateTime);
                            // First throws when no project has this id. That exception is not
                            // caught inside this branch, so the whole call fails through the outer
                            // catch and no child items are processed.
                            DateTime web = (from t in entityCon.tbl_Project where t.ProjectID == projectModel._SyncID select t.ModifiedOn).First() ?? default(DateTime);
                            // A null SyncID on the server row counts as 0, which selects the
                            // stamp-only branch below.
                            int SyncID = (from t in entityCon.tbl_Project where t.ProjectID == projectModel._SyncID select t.SyncID).First() ?? 0;
                            // Stamp-only branch: the server row has no sync id yet, so only SyncID
                            // is written and the client's field values are ignored. No outcome
                            // record is added for this case.
                            if (SyncID == 0)
                            {
                                using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                {
                                    _ProjectID = projectModel._SyncID ?? 0;
                                    // The row is known to exist because the First lookups above
                                    // already found it by the same ProjectID, so pro is not null
                                    // here.
                                    tbl_Project pro = (from project in entitiesConnection.tbl_Project where project.ProjectID == _ProjectID select project).SingleOrDefault();
                                    pro.SyncID = projectModel._SyncID.Value;
                                    rowaffected = entitiesConnection.SaveChanges();
                                }
                            }
                            else if (mobile >= web)
                            {
                                try
                                {
                                    using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                    {
                                        _ProjectID = projectModel._SyncID ?? 0;
                                        tbl_Project pro = (from project in entitiesConnection.tbl_Project where project.ProjectID == _ProjectID select project).SingleOrDefault();

                                        pro.ProjectName = projectModel._ProjectName;
                                        pro.NoOfIteration = projectModel._NumberOfIterations;
                                        pro.IterationDuration = projectModel._IterationDuration;
                                        // The scale lookup runs again in this context. When no
                                        // master row matches, First throws and the catch below
                                        // records an "Update Project" failure.
                                        pro.ScaleID = entitiesConnection.tbl_Master.Where(t => t.MasterName == projectModel._Scale && t.MasterTypeID == 8).Select(t => t.MasterID).First();
                                        pro.StartDate = projectModel._StartDate;
                                        pro.EndDate = projectModel._EndDate;
                                        pro.ProductVision = projectModel._ProductVision;
                                        pro.DefinitionOfDone = projectModel._DefinitionOfDone;
                                        pro.FromMobile = projectModel._FromMobile;
                                        pro.HasSync = projectModel._HasSync;
                                        pro.ModifiedBy = _UserID;
                                        // ModifiedOn becomes the server time, so it is later than
                                        // the client's stamp. If the client resends the same
                                        // ModifiedOn, the next comparison finds the server newer
                                        // and skips the update.
                                        pro.ModifiedOn = DateTime.Now;
                                        pro.IsActive = projectModel._IsActive;
                                        pro.SyncID = projectModel._SyncID;
                                        rowaffected = entitiesConnection.SaveChanges();
                                        if (rowaffected > 0)
                                        {
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = projectModel._ProjectId;
                                            resModel.Name = projectModel._ProjectName;
                                            resModel.Function = "Update Project";
                                            resModel.Description = "Project updated successfully";
                                            resModel.Status = true;
                                            ExModel.Add(resModel);
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {
                                    ResponseModel resModel = new ResponseModel();
                                    resModel.ID = projectModel._ProjectId;
                                    resModel.Name = projectModel._ProjectName;
                                    resModel.Function = "Update Project";
                                    resModel.Description = (ex.InnerException ?? ex).Message;
                                    resModel.Status = false;
                                    ExModel.Add(resModel);
                                }
                            }
                        }
                        // MileStone Syncing starts here
                        if (projectModel._MileStoneListModel != null)
                        {
                            // Items with sync id 0 are new to the server. Each one is projected
                            // into a fresh entity tied to _ProjectID. These entities are separate
                            // objects from the model items, so keys created for them must be
                            // copied back by position later.
                            var newRows = projectModel._MileStoneListModel.Where(miles => miles._SyncID == 0).Select(miles
                                     => new tbl_Project_MileStone()
                                     {
                                         ProjectID = _ProjectID,
                                         MileStoneName = miles._MileStoneName,
                                         MileStoneDate = miles._MileStoneDate,
                                         FromMobile = miles._FromMobile,
                                         HasSync = miles.HasSync,
                                         CreatedBy = _UserID,
                                         CreatedOn = DateTime.Now,
                                         IsActive = miles._IsActive
                                     }).ToList();
                            if (newRows != null)
                            {
                                // Each milestone is inserted in its own context and its own try
                                // block. One failing insert is recorded and the rest still go in;
                                // the failed entity keeps its default key.
                                foreach (var item in newRows)
                                {
                                    try
                                    {
                                        using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                        {
                                            entitiesConnection.tbl_Project_MileStone.Add(item);
                                            rowaffected = entitiesConnection.SaveChanges();
                                            if (rowaffected > 0)
                                            {
                                                // The inserted row is read back in the same context
                                                // and given its own new key as SyncID. Example: a
                                                // new MileStoneID of 17 gets SyncID 17.
                                                tbl_Project_MileStone mile = entitiesConnection.tbl_Project_MileStone.Where(c => c.MileStoneID == item.MileStoneID).SingleOrDefault();
                                                if (mile != null)
                                                {
                                                    mile.SyncID = item.MileStoneID;
                                                    entitiesConnection.SaveChanges();
                                                }

                                                ResponseModel resModel = new ResponseModel();
                                                // Unlike the project record, this ID is the server
                                                // key just created for the milestone.
                                                resModel.ID = item.MileStoneID;
                                                resModel.Name = item.MileStoneName;
                                                resModel.Function = "Add Project Milestone";
                                                resModel.Description = "Project Milestone added successfully";
                                                resModel.Status = true;
                                                ExModel.Add(resModel);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.MileStoneID;
                                        resModel.Name = item.MileStoneName;
                                        resModel.Function = "Add Project Milestone";
                                        resModel.Description = (ex.InnerException ?? ex).Message;
                                        resModel.Status = false;
                                        ExModel.Add(resModel);
                                    }
                                }
                                // Copies new keys into the model by position. Example: the model
                                // holds A(0), B(5), C(0), so newRows is A', C' and newModels is A,
                                // C. A receives A'.MileStoneID and C receives C'.MileStoneID. This
                                // relies on both filters returning the same items in the same
                                // order. A failed insert writes its default key back.
                                var newModels = projectModel._MileStoneListModel.Where(miles => miles._SyncID == 0).ToList();
                                for (int i = 0; i < newRows.Count(); i++)
                                {
                                    newModels[i]._SyncID = newRows[i].MileStoneID;
                                }
                            }

                            // The keys were just written back, so milestones inserted above now
                            // pass this filter too and go through the comparison below. SyncID
                            // carries the server's MileStoneID, which is used to find the row.
                            var changedRows = projectModel._MileStoneListModel.Where(miles => miles._SyncID != 0).Select(miles
                                      => new tbl_Project_MileStone()
                                      {
                                          ProjectID = _ProjectID,
                                          MileStoneName = miles._MileStoneName,
                                          MileStoneDate = miles._MileStoneDate,
                                          FromMobile = miles._FromMobile,
                                          HasSync = miles.HasSync,
                                          ModifiedBy = _UserID,
                                          ModifiedOn = miles.ModifiedOn,
                                          IsActive = miles._IsActive,
                                          SyncID = miles._SyncID
                                      }).ToList();
                            if (changedRows != null)
                            {
                                foreach (var item in changedRows)
                                {
                                    // Both lookups use FirstOrDefault. A row missing for this
                                    // project gives DateTime.MinValue and 0, which selects the
                                    // stamp branch. That branch then finds no row and writes
                                    // nothing.
                                    DateTime web = (from c in entityCon.tbl_Project_MileStone where c.ProjectID == _ProjectID && c.MileStoneID == item.SyncID select c.ModifiedOn).FirstOrDefault() ?? default(DateTime);
                                    DateTime mobile = item.ModifiedOn ?? default(DateTime);
                                    int SyncID = (from c in entityCon.tbl_Project_MileStone where c.ProjectID == _ProjectID && c.MileStoneID == item.SyncID select c.SyncID).FirstOrDefault() ?? 0;
                                    // The server row exists but has no sync id yet, so only SyncID
                                    // is written. No outcome record is added.
                                    if (SyncID == 0)
                                    {
                                        using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                        {
                                            tbl_Project_MileStone mile = entitiesConnection.tbl_Project_MileStone.Where(c => c.ProjectID == _ProjectID && c.MileStoneID == item.SyncID).SingleOrDefault();
                                            if (mile != null)
                                            {
                                                mile.SyncID = item.SyncID;
                                                rowaffected = entitiesConnection.SaveChanges();
                                            }
                                        }
                                    }
                                    else if (mobile > web)
                                    {
                                        try
                                        {
                                            // This update goes through the shared cogEntity rather
                                            // than a short-lived context. Its SaveChanges
                                            // therefore also writes anything else that context is
                                            // tracking.
                                            tbl_Project_MileStone mile = cogEntity.tbl_Project_MileStone.Where(c => c.ProjectID == _ProjectID && c.MileStoneID == item.SyncID).SingleOrDefault();
                                            if (mile != null)
                                            {
                                                mile.MileStoneName = item.MileStoneName;
                                                mile.MileStoneDate = item.MileStoneDate;
                                                mile.FromMobile = item.FromMobile;
                                                mile.HasSync = item.HasSync;
                                                mile.ModifiedBy = _UserID;
                                                mile.SyncID = item.SyncID;
                                                // The server time replaces the client's stamp. As
                                                // with the project, resending the same client
                                                // ModifiedOn will not update the row again.
                                                mile.ModifiedOn = DateTime.Now;
                                                mile.IsActive = item.IsActive;
                                                rowaffected = cogEntity.SaveChanges();
                                                if (rowaffected > 0)
                                                {
                                                    ResponseModel resModel = new ResponseModel();
                                                    resModel.ID = item.MileStoneID;
                                                    resModel.Name = item.MileStoneName;
                                                    resModel.Function = "Update Project Milestone";
                                                    resModel.Description = "Project Milestone updated successfully";
                                                    resModel.Status = true;
                                                    ExModel.Add(resModel);
                                                }

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = item.MileStoneID;
                                            resModel.Name = item.MileStoneName;
                                            resModel.Function = "Update Project Milestone";
                                            resModel.Description = (ex.InnerException ?? ex).Message;
                                            resModel.Status = false;
                                            ExModel.Add(resModel);
                                        }
                                    }
                                }
                            }
                        }
                        // Project Persona starts here
                        if (projectModel._PersonaListModel != null)
                        {
                            // New personas are selected by sync id 0 and projected into fresh
                            // entities tied to _ProjectID, following the same
                            // insert-then-write-back scheme as milestones.
                            var newRows = projectModel._PersonaListModel.Where(persona => persona._SyncID == 0).Select(persona
                                     => new tbl_Project_Persona()
                                     {
                                         ProjectID = _ProjectID,
                                         PersonaName = persona._PersonaName,
                                         CreatedBy = _UserID,
                                         CreatedOn = DateTime.Now,
                                         FromMobile = persona._FromMobile,
                                         HasSync = persona.HasSync,
                                         IsActive = persona._IsActive
                                     }).ToList();
                            // ToList always returns a list, so the loop simply runs zero times
                            // when the client sent no new personas.
                            foreach (var item in newRows)
                            {
                                try
                                {
                                    using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                    {
                                        entitiesConnection.tbl_Project_Persona.Add(item);
                                        rowaffected = entitiesConnection.SaveChanges();
                                        if (rowaffected > 0)
                                        {
                                            // The persona is read back in the same context so that
                                            // its SyncID can be set to its new key. The same value
                                            // is also put on the detached entity.
                                            tbl_Project_Persona per = entitiesConnection.tbl_Project_Persona.Where(c => c.PersonaID == item.PersonaID).SingleOrDefault();
                                            if (per != null)
                                            {
                                                per.SyncID = item.PersonaID;
                                                item.SyncID = item.PersonaID;
                                                entitiesConnection.SaveChanges();
                                            }
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = item.PersonaID;
                                            resModel.Name = item.PersonaName;
                                            resModel.Function = "Add Project Personna";
                                            resModel.Description = "Project Personna added successfully";
                                            resModel.Status = true;
                                            ExModel.Add(resModel);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ResponseModel resModel = new ResponseModel();
                                    resModel.ID = item.PersonaID;
                                    resModel.Name = item.PersonaName;
                                    resModel.Function = "Add Project Personna";
                                    resModel.Description = (ex.InnerException ?? ex).Message;
                                    resModel.Status = false;
                                    ExModel.Add(resModel);
                                }
                            }
                            // The new PersonaIDs are copied to the model items by position. This
                            // depends on the same sync id 0 filter yielding the same items in the
                            // same order as newRows.
                            var newModels = projectModel._PersonaListModel.Where(persona => persona._SyncID == 0).ToList();
                            for (int i = 0; i < newRows.Count(); i++)
                            {
                                newModels[i]._SyncID = newRows[i].PersonaID;
                            }

                            // Personas just inserted now carry non-zero sync ids and are included
                            // here along with the known ones. CreatedBy and CreatedOn are set on
                            // these projections, but the update below does not copy them onto the
                            // stored row.
                            var changedRows = projectModel._PersonaListModel.Where(persona => persona._SyncID != 0).Select(persona
                                      => new tbl_Project_Persona()
                                      {
                                          ProjectID = _ProjectID,
                                          PersonaName = persona._PersonaName,
                                          CreatedBy = _UserID,
                                          CreatedOn = DateTime.Now,
                                          FromMobile = persona._FromMobile,
                                          HasSync = persona.HasSync,
                                          IsActive = persona._IsActive,
                                          ModifiedOn = persona.ModifiedOn,
                                          SyncID = persona._SyncID
                                      }).ToList();
                            foreach (var item in changedRows)
                            {
                                // A persona that is missing for this project reads as
                                // DateTime.MinValue and sync id 0, which leads to the stamp
                                // branch. There, SingleOrDefault finds nothing.
                                DateTime web = (from c in entityCon.tbl_Project_Persona where c.ProjectID == _ProjectID && c.PersonaID == item.SyncID select c.ModifiedOn).FirstOrDefault() ?? default(DateTime);
                                DateTime mobile = item.ModifiedOn ?? default(DateTime);
                                int SyncID = (from c in entityCon.tbl_Project_Persona where c.ProjectID == _ProjectID && c.PersonaID == item.SyncID select c.SyncID).FirstOrDefault() ?? 0;
                                
                                // Stamp-only case, written through cogEntity. Only SyncID changes,
                                // and no outcome record is added.
                                if (SyncID == 0)
                                {
                                    tbl_Project_Persona pers = cogEntity.tbl_Project_Persona.Where(c => c.ProjectID == _ProjectID && c.PersonaID == item.SyncID).SingleOrDefault();
                                    if (pers != null)
                                    {
                                        pers.SyncID = item.SyncID;
                                        rowaffected = cogEntity.SaveChanges();
                                    }
                                }
                                else if (mobile > web)
                                {
                                    try
                                    {
                                        tbl_Project_Persona persona = cogEntity.tbl_Project_Persona.Where(c => c.ProjectID == _ProjectID && c.PersonaID == item.SyncID).SingleOrDefault();
                                        if (persona != null)
                                        {
                                            persona.ProjectID = _ProjectID;
                                            persona.PersonaName = item.PersonaName;
                                            persona.FromMobile = item.FromMobile;
                                            persona.HasSync = item.HasSync;
                                            persona.ModifiedBy = _UserID;
                                            persona.SyncID = item.SyncID;
                                            // The stored ModifiedOn becomes the server time, not
                                            // the client's value.
                                            persona.ModifiedOn = DateTime.Now;
                                            persona.IsActive = item.IsActive;
                                            rowaffected = cogEntity.SaveChanges();
                                            if (rowaffected > 0)
                                            {
                                                ResponseModel resModel = new ResponseModel();
                                                resModel.ID = item.PersonaID;
                                                resModel.Name = item.PersonaName;
                                                resModel.Function = "Update Project Personna";
                                                resModel.Description = "Project personna updated successfully";
                                                resModel.Status = true;
                                                ExModel.Add(resModel);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.PersonaID;
                                        resModel.Name = item.PersonaName;
                                        resModel.Function = "Update Project Personna";
                                        resModel.Description = (ex.InnerException ?? ex).Message;
                                        resModel.Status = false;
                                        ExModel.Add(resModel);
                                    }
                                }
                            }

                        }
                        if (projectModel._StakeHoldersListModel != null)
                        {
                            // New stakeholders are projected without CreatedBy; it is set on each
                            // entity inside the insert loop below.
                            var newRows = projectModel._StakeHoldersListModel.Where(stake => stake._SyncID == 0).Select(stake
                                     => new tbl_Project_StakeHolders()
                                     {
                                         ProjectID = _ProjectID,
                                         StakeHolderName = stake._StakeHolderName,
                                         Designation = stake._Designation,
                                         FromMobile = stake._FromMobile,
                                         HasSync = stake.HasSync,
                                         CreatedOn = DateTime.Now,
                                         IsActive = stake._IsActive
                                     }).ToList();
                            if (newRows != null)
                            {
                                foreach (var item in newRows)
                                {
                                    try
                                    {
                                        using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                        {
                                            // CreatedBy is filled here just before the insert. It
                                            // receives the same user id that the other sections
                                            // set in their projections.
                                            item.CreatedBy = _UserID;
                                            entitiesConnection.tbl_Project_StakeHolders.Add(item);
                                            rowaffected = entitiesConnection.SaveChanges();
                                            if (rowaffected > 0)
                                            {
                                                tbl_Project_StakeHolders stake = entitiesConnection.tbl_Project_StakeHolders.Where(c => c.StakeHolderID == item.StakeHolderID).SingleOrDefault();
                                                if (stake != null)
                                                {
                                                    // The new key becomes the stored SyncID and is also
                                                    // put on the detached entity, just as for personas.
                                                    stake.SyncID = item.StakeHolderID;
                                                    item.SyncID = item.StakeHolderID;
                                                    entitiesConnection.SaveChanges();
                                                }
                                                ResponseModel resModel = new ResponseModel();
                                                resModel.ID = item.StakeHolderID;
                                                resModel.Name = item.StakeHolderName;
                                                resModel.Function = "Add Project stockholders";
                                                resModel.Status = true;
                                                resModel.Description = "Project Stockholders added successfully";
                                                ExModel.Add(resModel);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.StakeHolderID;
                                        resModel.Name = item.StakeHolderName;
                                        resModel.Function = "Add Project stockholders";
                                        resModel.Status = false;
                                        resModel.Description = (ex.InnerException ?? ex).Message;
                                        ExModel.Add(resModel);
                                    }
                                }
                                // Copies new StakeHolderIDs to the model items by position,
                                // relying on the two sync id 0 filters matching item for item.
                                var newModels = projectModel._StakeHoldersListModel.Where(stake => stake._SyncID == 0).ToList();
                                for (int i = 0; i < newRows.Count(); i++)
                                {
                                    newModels[i]._SyncID = newRows[i].StakeHolderID;
                                }
                            }
                            // Stakeholders inserted above now have non-zero sync ids and are
                            // included with the known ones. ModifiedBy and ModifiedOn come from
                            // this projection and are copied to the row below.
                            var changedRows = projectModel._StakeHoldersListModel.Where(stake => stake._SyncID != 0).Select(stake
                                     => new tbl_Project_StakeHolders()
                                     {
                                         ProjectID = _ProjectID,
                                         StakeHolderName = stake._StakeHolderName,
                                         Designation = stake._Designation,
                                         FromMobile = stake._FromMobile,
                                         HasSync = stake.HasSync,
                                         ModifiedBy = _UserID,
                                         ModifiedOn = stake.ModifiedOn,
                                         IsActive = stake._IsActive,
                                         SyncID = stake._SyncID
                                     }).ToList();
                            if (changedRows != null)
                            {
                                foreach (var item in changedRows)
                                {
                                    // A missing row gives DateTime.MinValue and sync id 0, and the
                                    // stamp branch then finds nothing to change.
                                    DateTime web = (from c in entityCon.tbl_Project_StakeHolders where c.ProjectID == _ProjectID && c.StakeHolderID == item.SyncID select c.ModifiedOn).FirstOrDefault() ?? default(DateTime);
                                    DateTime mobile = item.ModifiedOn ?? default(DateTime);
                                    int SyncID = (from c in entityCon.tbl_Project_StakeHolders where c.ProjectID == _ProjectID && c.StakeHolderID == item.SyncID select c.SyncID).FirstOrDefault() ?? 0;
                                    // Stamp-only case through cogEntity, with no outcome record.
                                    if (SyncID == 0)
                                    {
                                        tbl_Project_StakeHolders stake = cogEntity.tbl_Project_StakeHolders.Where(c => c.ProjectID == _ProjectID && c.StakeHolderID == item.SyncID).SingleOrDefault();
                                        if (stake != null)
                                        {
                                            stake.SyncID = item.SyncID;
                                            rowaffected = cogEntity.SaveChanges();
                                        }
                                    }
                                    else if (mobile > web)
                                    {
                                        try
                                        {
                                            tbl_Project_StakeHolders stake = cogEntity.tbl_Project_StakeHolders.Where(c => c.ProjectID == _ProjectID && c.StakeHolderID == item.SyncID).SingleOrDefault();
                                            if (stake != null)
                                            {
                                                stake.ProjectID = _ProjectID;
                                                stake.StakeHolderName = item.StakeHolderName;
                                                stake.FromMobile = item.FromMobile;
                                                stake.HasSync = item.HasSync;
                                                stake.SyncID = item.SyncID;
                                                // ModifiedBy is the calling user set in the
                                                // projection. ModifiedOn is the client's own
                                                // timestamp rather than the server time. Example: a
                                                // client stamp of 10:05 is stored as 10:05, so
                                                // resending 10:05 later fails the greater-than check
                                                // and changes nothing.
                                                stake.ModifiedBy = item.ModifiedBy;
                                                stake.ModifiedOn = item.ModifiedOn;
                                                stake.IsActive = item.IsActive;
                                                rowaffected = cogEntity.SaveChanges();
                                                if (rowaffected > 0)
                                                {
                                                    ResponseModel resModel = new ResponseModel();
                                                    resModel.ID = item.StakeHolderID;
                                                    resModel.Name = item.StakeHolderName;
                                                    resModel.Function = "Update Project stockholders";
                                                    resModel.Description = "Project Sockholders updated successfully";
                                                    resModel.Status = true;
                                                    ExModel.Add(resModel);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = item.StakeHolderID;
                                            resModel.Name = item.StakeHolderName;
                                            resModel.Function = "Update Project stockholders";
                                            resModel.Description = (ex.InnerException ?? ex).Message;
                                            resModel.Status = false;
                                            ExModel.Add(resModel);
                                        }
                                    }
                                }
                            }
                        }
                        if (projectModel._TeamMemberListModel != null)
                        {
                            // Team members mark new items with SyncID, without the leading
                            // underscore used by the other lists. UserID links each member to a
                            // user row.
                            var newRows = projectModel._TeamMemberListModel.Where(Team => Team.SyncID == 0).Select(Team
                                     => new tbl_Project_TeamMembers()
                                     {
                                         ProjectID = _ProjectID,
                                         UserID = Team.UserID,
                                         FromMobile = Team.FromMobile,
                                         HasSync = Team.HasSync,
                                         CreatedBy = _UserID,
                                         CreatedOn = DateTime.Now,
                                         IsActive = Team._IsActive
                                     }).ToList();
                            if (newRows != null)
                            {
                                foreach (var item in newRows)
                                {
                                    try
                                    {
                                        using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                        {
                                            // Each member is inserted in its own context and try
                                            // block, so one failure is recorded and the rest still
                                            // go in.
                                            entitiesConnection.tbl_Project_TeamMembers.Add(item);
                                            rowaffected = entitiesConnection.SaveChanges();
                                            if (rowaffected > 0)
                                            {
                                                tbl_Project_TeamMembers team = entitiesConnection.tbl_Project_TeamMembers.Where(c => c.TeamMemberID == item.TeamMemberID).SingleOrDefault();
                                                if (team != null)
                                                {
                                                    team.SyncID = item.TeamMemberID;
                                                    item.SyncID = item.TeamMemberID;
                                                    entitiesConnection.SaveChanges();
                                                }

                                                ResponseModel resModel = new ResponseModel();
                                                resModel.ID = item.TeamMemberID;
                                                // The record's name is the member's mail id, looked
                                                // up through cogEntity. Single throws when no user,
                                                // or more than one user, has this UserID. The catch
                                                // below then records a failure even though the
                                                // insert was already saved.
                                                resModel.Name = cogEntity.tbl_User.Single(c => c.UserID == item.UserID).UserMailID;
                                                resModel.Function = "Add Project Team members";
                                                resModel.Description = "Project Team Members added successfully";
                                                resModel.Status = true;
                                                ExModel.Add(resModel);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.TeamMemberID;
                                        // This lookup repeats the one that may have just failed.
                                        // If it throws again, the exception is not handled here
                                        // and leaves through the outer catch, ending the whole
                                        // call.
                                        resModel.Name = cogEntity.tbl_User.Single(c => c.UserID == item.UserID).UserMailID;
                                        resModel.Function = "Add Project Team members";
                                        resModel.Description = (ex.InnerException ?? ex).Message;
                                        resModel.Status = false;
                                        ExModel.Add(resModel);
                                    }
                                }
                                // New TeamMemberIDs are copied back by position into the model
                                // items that still have SyncID 0.
                                var newModels = projectModel._TeamMemberListModel.Where(Team => Team.SyncID == 0).ToList();
                                for (int i = 0; i < newRows.Count(); i++)
                                {
                                    newModels[i].SyncID = newRows[i].TeamMemberID;
                                }
                            }

                            // Members inserted above now carry their new keys and are included
                            // here with the known ones.
                            var changedRows = projectModel._TeamMemberListModel.Where(Team => Team.SyncID != 0).Select(Team
                                     => new tbl_Project_TeamMembers()
                                     {
                                         ProjectID = _ProjectID,
                                         UserID = Team.UserID,
                                         FromMobile = Team.FromMobile,
                                         HasSync = Team.HasSync,
                                         ModifiedBy = _UserID,
                                         ModifiedOn = Team.ModifiedOn,
                                         IsActive = Team._IsActive,
                                         SyncID = Team.SyncID
                                     }).ToList();
                            if (changedRows != null)
                            {
                                foreach (var item in changedRows)
                                {
                                    // A missing row reads as DateTime.MinValue and 0, which
                                    // selects the stamp branch. That branch then finds nothing.
                                    DateTime web = (from c in entityCon.tbl_Project_TeamMembers where c.ProjectID == _ProjectID && c.TeamMemberID == item.SyncID select c.ModifiedOn).FirstOrDefault() ?? default(DateTime);
                                    DateTime mobile = item.ModifiedOn ?? default(DateTime);
                                    int SyncID = (from c in entityCon.tbl_Project_TeamMembers where c.ProjectID == _ProjectID && c.TeamMemberID == item.SyncID select c.SyncID).FirstOrDefault() ?? 0;
                                    // Stamp-only case through cogEntity, with no outcome record.
                                    if (SyncID == 0)
                                    {
                                        tbl_Project_TeamMembers team = cogEntity.tbl_Project_TeamMembers.Where(c => c.ProjectID == _ProjectID && c.TeamMemberID == item.SyncID).SingleOrDefault();
                                        if (team != null)
                                        {
                                            team.SyncID = item.SyncID;
                                            rowaffected = cogEntity.SaveChanges();
                                        }
                                    }
                                    else if (mobile > web)
                                    {
                                        try
                                        {
                                            tbl_Project_TeamMembers team = cogEntity.tbl_Project_TeamMembers.Where(c => c.ProjectID == _ProjectID && c.TeamMemberID == item.SyncID).SingleOrDefault();
                                            if (team != null)
                                            {
                                                team.ProjectID = _ProjectID;
                                                team.UserID = item.UserID;
                                                team.FromMobile = item.FromMobile;
                                                team.HasSync = item.HasSync;
                                                team.SyncID = item.SyncID;
                                                // ModifiedBy is the calling user from the
                                                // projection, and ModifiedOn is the client's
                                                // timestamp, as for stakeholders.
                                                team.ModifiedBy = item.ModifiedBy;
                                                team.ModifiedOn = item.ModifiedOn;
                                                team.IsActive = item.IsActive;
                                                rowaffected = cogEntity.SaveChanges();
                                                if (rowaffected > 0)
                                                {
                                                    ResponseModel resModel = new ResponseModel();
                                                    resModel.ID = item.TeamMemberID;
                                                    // Single throws when the user is missing. The catch
                                                    // below repeats the same lookup, so a second failure
                                                    // there propagates out of the method.
                                                    resModel.Name = cogEntity.tbl_User.Single(c => c.UserID == item.UserID).UserMailID;
                                                    resModel.Function = "Update Project Team members";
                                                    resModel.Description = "Project Team Members updated successfully";
                                                    resModel.Status = true;
                                                    ExModel.Add(resModel);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = item.TeamMemberID;
                                            resModel.Name = cogEntity.tbl_User.Single(c => c.UserID == item.UserID).UserMailID;
                                            resModel.Function = "Update Project Team members";
                                            resModel.Description = (ex.InnerException ?? ex).Message;
                                            resModel.Status = false;
                                            ExModel.Add(resModel);
                                        }
                                    }
                                }
                            }
                        }


                        if (projectModel._SprintListModel != null)
                        {
                            //SprintLogic
                            var newRows = projectModel._SprintListModel.Where(sprint => sprint._SyncID == 0).Select(sprint
                                     => new tbl_Project_Sprints()
                                     {
                                         ProjectID = _ProjectID,
                                         SprintName = sprint._Title,
                                         StartDate = sprint._StartDate,
                                         EndDate = sprint._EndDate,
                                         CreatedBy = _UserID,
                                         CreatedOn = DateTime.Now,
                                         IsActive = sprint._IsActive
                                     }).ToList();
                            // When no new sprints were sent, both the insert loop and the key
                            // write-back are skipped.
                            if (newRows.Count() != 0)
                            {
                                foreach (var item in newRows)
                                {
                                    try
                                    {
                                        using (RalrevioEntity entitiesConnection = new RalrevioEntity())
                                        {
                                            // Each sprint is inserted in its own context and its
                                            // own try block, so one failure is recorded and the
                                            // rest still go in.
                                            entitiesConnection.tbl_Project_Sprints.Add(item);
                                            rowaffected = entitiesConnection.SaveChanges();
                                            if (rowaffected > 0)
                                            {
                                                tbl_Project_Sprints sp = entitiesConnection.tbl_Project_Sprints.Where(c => c.SprintID == item.SprintID).SingleOrDefault();
                                                if (sp != null)
                                                {
                                                    sp.SyncID = item.SprintID;
                                                    // Retrospective and backlog items are handed over
                                                    // only when saving the SyncID actually wrote a row.
                                                    // Each new sprint receives the same lists: items
                                                    // whose _IterationID is 0, together with this
                                                    // sprint's new key and name.
                                                    int row = entitiesConnection.SaveChanges();
                                                    if (row > 0)
                                                    {
                                                        if (projectModel._RetrospectiveModel != null)
                                                        {
                                                            SyncRetro(_ProjectID, item.SprintID, item.SprintName, _UserID, projectModel._RetrospectiveModel.Where(retro => retro._IterationID == 0).ToList());
                                                        }
                                                        if (projectModel._PBLModel != null)
                                                        {
                                                            SyncProjectBackLogList(_ProjectID, item.SprintID, item.SprintName, _UserID, projectModel._PBLModel.Where(pbl => pbl._IterationID == 0).ToList());
                                                        }
                                                    }
                                                }

                                                ResponseModel resModel = new ResponseModel();
                                                resModel.ID = item.SprintID;
                                                resModel.Name = item.SprintName;
                                                resModel.Function = "Add Project Sprint";
                                                resModel.Description = "Project Sprint added successfully";
                                                resModel.Status = true;
                                                ExModel.Add(resModel);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.SprintID;
                                        resModel.Name = item.SprintName;
                                        resModel.Function = "Add Project Sprint";
                                        resModel.Description = (ex.InnerException ?? ex).Message;
                                        resModel.Status = false;
                                        ExModel.Add(resModel);
                                    }
                                }
                                // New SprintIDs are copied back by position to the model items
                                // that still have sync id 0.
                                var newModels = projectModel._SprintListModel.Where(sprint => sprint._SyncID == 0).ToList();
                                for (int i = 0; i < newRows.Count(); i++)
                                {
                                    newModels[i]._SyncID = newRows[i].SprintID;
                                }
                            }
                            // Sprints inserted above now have non-zero sync ids. The Any check
                            // drops every model sprint whose sync id equals a key just created, so
                            // those are not compared and updated again. Example: a new SprintID of
                            // 30 written into a model item keeps that item out of this list.
                            var changedRows = projectModel._SprintListModel.Where(sprint => sprint._SyncID != 0 && !newRows.Any(added => added.SprintID == sprint._SyncID)).Select(sprint
                                     => new tbl_Project_Sprints()
                                     {
                                         ProjectID = _ProjectID,
                                         SprintName = sprint._Title,
                                         StartDate = sprint._StartDate,
                                         EndDate = sprint._EndDate,
                                         ModifiedBy = _UserID,
                                         ModifiedOn = sprint._ModifiedDate,
                                         IsActive = sprint._IsActive,
                                         SyncID = sprint._SyncID
                                     }).ToList();
                            if (changedRows != null)
                            {
                                foreach (var item in changedRows)
                                {
                                    DateTime web = (from c in entityCon.tbl_Project_Sprints where c.ProjectID == _ProjectID && c.SprintID == item.SyncID select c.ModifiedOn).FirstOrDefault() ?? default(DateTime);
                                    DateTime mobile = item.ModifiedOn ?? default(DateTime);
                                    int SyncID = (from c in entityCon.tbl_Project_Sprints where c.ProjectID == _ProjectID && c.SprintID == item.SyncID select c.SyncID).FirstOrDefault() ?? 0;
                                    // Stays 0 unless one of the branches below saves this sprint.
                                    // The follow-up blocks after the branches depend on that.
                                    int savedCount = 0;
                                    // The server sprint is loaded once through cogEntity before
                                    // branching. Both branches and both follow-up blocks use this
                                    // same tracked row. It is null when the id does not belong to
                                    // this project.
                                    tbl_Project_Sprints sprintss = cogEntity.tbl_Project_Sprints.Where(c => c.ProjectID == _ProjectID && c.SprintID == item.SyncID).SingleOrDefault();
                                    // Stamp case: the row has no sync id, so SyncID is written.
                                    // When that save succeeds, retrospective and backlog items
                                    // with _IterationID 0 are sent along with this sprint's key.
                                    if (SyncID == 0)
                                    {
                                        if (sprintss != null)
                                        {
                                            sprintss.SyncID = item.SyncID;
                                            savedCount = cogEntity.SaveChanges();
                                            if (savedCount > 0)
                                            {
                                                if (projectModel._RetrospectiveModel != null)
                                                {
                                                    SyncRetro(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._RetrospectiveModel.Where(retro => retro._IterationID == 0).ToList());
                                                }
                                                if (projectModel._PBLModel != null)
                                                {
                                                    SyncProjectBackLogList(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._PBLModel.Where(pbl => pbl._IterationID == 0).ToList());
                                                }
                                            }
                                        }
                                    }
                                    else if (mobile >= web)
                                    {
                                        try
                                        {
                                            if (sprintss != null)
                                            {
                                                sprintss.ProjectID = _ProjectID;
                                                sprintss.SprintName = item.SprintName;
                                                sprintss.StartDate = item.StartDate;
                                                sprintss.EndDate = item.EndDate;
                                                sprintss.ModifiedBy = _UserID;
                                                sprintss.ModifiedOn = DateTime.Now;
                                                sprintss.IsActive = item.IsActive;
                                                sprintss.SyncID = item.SyncID;
                                                // The key gets the value it already has, because the
                                                // row was found by SprintID equal to item.SyncID. A
                                                // null sync id would give 0.
                                                sprintss.SprintID = item.SyncID ?? 0;
                                                savedCount = cogEntity.SaveChanges();
                                                // Only after a successful save are the retrospective
                                                // and backlog items passed on and a success record
                                                // added.
                                                if (savedCount > 0)
                                                {
                                                    if (projectModel._RetrospectiveModel != null)
                                                    {
                                                        SyncRetro(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._RetrospectiveModel.Where(retro => retro._IterationID == 0).ToList());
                                                    }
                                                    if (projectModel._PBLModel != null)
                                                    {
                                                        SyncProjectBackLogList(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._PBLModel.Where(pbl => pbl._IterationID == 0).ToList());
                                                    }
                                                    ResponseModel resModel = new ResponseModel();
                                                    resModel.ID = item.SprintID;
                                                    resModel.Name = item.SprintName;
                                                    resModel.Function = "Update Project Sprints";
                                                    resModel.Description = "Project Sprints updated successfully";
                                                    resModel.Status = true;
                                                    ExModel.Add(resModel);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ResponseModel resModel = new ResponseModel();
                                            resModel.ID = item.SprintID;
                                            resModel.Name = item.SprintName;
                                            resModel.Function = "Update Project Sprints";
                                            resModel.Description = (ex.InnerException ?? ex).Message;
                                            resModel.Status = false;
                                            ExModel.Add(resModel);
                                        }
                                    }
                                    // Runs when nothing was saved for this sprint: the server copy
                                    // was newer, the save wrote no rows, or the update threw. In
                                    // that case, retrospective items still reach SyncRetro and a
                                    // success record is added. Example: server 10:05 and client
                                    // 10:00 skips the update, but three retrospective items are
                                    // still forwarded.
                                    if (savedCount == 0 && sprintss != null && projectModel._RetrospectiveModel != null && projectModel._RetrospectiveModel.Count > 0)
                                    {
                                        SyncRetro(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._RetrospectiveModel.Where(retro => retro._IterationID == 0).ToList());
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.SprintID;
                                        resModel.Name = item.SprintName;
                                        resModel.Function = "Update Project Sprints";
                                        resModel.Description = "Project Sprints updated successfully";
                                        resModel.Status = true;
                                        ExModel.Add(resModel);
                                    }

                                    // The same fallback for backlog items. It requires a non-empty
                                    // _PBLModel and adds its own success record, so one sprint can
                                    // receive two records from these blocks.
                                    if (savedCount == 0 && sprintss != null && projectModel._PBLModel != null && projectModel._PBLModel.Count > 0)
                                    {
                                        SyncProjectBackLogList(_ProjectID, sprintss.SprintID, item.SprintName, _UserID, projectModel._PBLModel.Where(r => r._IterationID == 0).ToList());
                                        ResponseModel resModel = new ResponseModel();
                                        resModel.ID = item.SprintID;
                                        resModel.Name = item.SprintName;
                                        resModel.Function = "Update Project Sprints";
                                        resModel.Description = "Project Sprints updated successfully";
                                        resModel.Status = true;
                                        ExModel.Add(resModel);
                                    }
                                }
                            }

                        }
                        // Backlog items with a null or empty _SprintName are synced with sprint id
                        // 0 and an empty name. This runs after all sprint handling.
                        if (projectModel._PBLModel != null && projectModel._PBLModel.Count > 0)
                        {
                            SyncProjectBackLogList(_ProjectID, 0, "", _UserID, projectModel._PBLModel.Where(c => c._SprintName == null || c._SprintName == "").ToList());
                        }
                       

                        if (projectModel._PBLMappingModel != null && projectModel._PBLMappingModel.Count > 0)
                        {
                            // The mapping list in the model is replaced by whatever
                            // SyncWorkItemMapping returns, so the reply carries that result
                            // instead of what the client sent.
                            projectModel._PBLMappingModel = SyncWorkItemMapping(_ProjectID, _UserID, projectModel._PBLMappingModel);
                        }
                    }
                    // The reply returns the same model object, now holding every key written back
                    // above. This lets the client store server ids for items it created.
                    rp.ReturnProj = projectModel;
                    // ExModel holds every record appended during this call, for both successes and
                    // failures, in the order the sections ran.
                    rp.ReturnEx = this.ExModel;
                    // Serialized with the same JavaScriptSerializer format used to read the input.
                    result = new JavaScriptSerializer().Serialize(rp);
                }
            }
            catch (Exception ex)
            {
                // Exceptions that no inner catch handles, such as bad JSON, a null _SyncID or a
                // missing project row, are rethrown to the caller here.
                throw ex;
            }
            // Empty when the input deserialized to null; otherwise the serialized reply.
            return result;
        }
    }
}
