/*
 * Validates a posted ProjectDetails and, for the Save command on an existing project, writes it
 * back. The project fields go first, then the sprint schedule, team members, milestones, key
 * stakeholders and personas, all through one context with a save after most steps. Each list is
 * reconciled the same way: stored active rows missing from the post are deactivated, matching rows
 * are updated, and posted rows with no stored match are inserted. On success it sets the session
 * message, clears the project id and name that EditProject stored, and redirects to the dashboard.
 * Failures re-show the EditProject form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Data.Entity;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using log4net;
using Ralrevio.Models.Common;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class AdminController : Controller
    {
        public ActionResult EditProjectmid(Models.Partial.ProjectDetails model, string Command, string StartDate, string EndDate)
        {
            bool valildmodel = true;
            // Without a user id in session, 1 is recorded as creator or modifier of every row
            // written below.
            int UserId = Session[Models.Helper.SessionVariables.UserID] == null ? 1 : Convert.ToInt32(Session[Models.Helper.SessionVariables.UserID]);
            if (model != null)
            {
                // These checks repeat SaveProject's: name, scale and start date are required, and
                // each member's address and name are checked.
                if (model.ProjectName == null || model.ProjectName.Trim().Length == 0)
                {
                    valildmodel = false;
                    ModelState.AddModelError("ProjectName", "Project Name is required.");
                }

                if (model.ScaleID <= 0)
                {
                    valildmodel = false;
                    ModelState.AddModelError("ScaleID", "Scale required.");
                }
                if (model.StartDate == null)
                {
                    valildmodel = false;
                    ModelState.AddModelError("StartDate", "Project Start date is required.");
                }
                int TeamMemberEmailscount = model.Login.Count();
                for (int i = 0; i < TeamMemberEmailscount; i++)
                {
                    if (model.Login[i].UserMailID == null)
                    {
                        valildmodel = false;
                        ModelState.AddModelError("UserMailID", "Email is required.");
                    }
                    else if (!Regex.IsMatch(model.Login[i].UserMailID, @"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$"))
                    {
                        valildmodel = false;
                        ModelState.AddModelError("UserMailID", "Email format is invalid.");
                    }
                    if (model.Login[i].UserName == null)
                    {
                        valildmodel = false;
                        ModelState.AddModelError("UserName", "Team Member Name is required.");
                    }
                }
                // With n members this makes n(n-1)/2 comparisons, so 4 members give 6; each equal
                // pair adds one error.
                for (int i = 0; i < TeamMemberEmailscount; i++)
                {
                    for (int j = i + 1; j < TeamMemberEmailscount; j++)
                    {


                        if (model.Login[i].UserMailID == model.Login[j].UserMailID)
                        {
                            valildmodel = false;
                            ModelState.AddModelError("UserMailID", "Email format is invalid.");
                        }
                    }
                }


            }
            else
            {
                valildmodel = false;
                ModelState.AddModelError("ProjectName", "Project Name is Required.");
            }



            // Name uniqueness among active projects; an existing project is left out of its own
            // comparison, so keeping its current name passes.
            if (model.ProjectID <= 0)
            {
                using (DataManager.RalrevioEntity entities = new DataManager.RalrevioEntity())
                {
                    List<DataManager.tbl_Project> proj = entities.tbl_Project.Where(t => t.ProjectName == model.ProjectName && t.IsActive == true).Select(t => t).ToList();
                    if (proj != null)
                    {
                        if (proj.Count > 0 && model.ProjectID <= 0)
                        {
                            valildmodel = false;
                            ModelState.AddModelError("ProjectName", "Project Name already existis.");
                        }
                    }
                }

            }
            else
            {
                using (DataManager.RalrevioEntity entities = new DataManager.RalrevioEntity())
                {
                    List<DataManager.tbl_Project> proj = entities.tbl_Project.Where(t => t.IsActive == true && t.ProjectName == model.ProjectName && t.ProjectID != model.ProjectID).Select(t => t).ToList();
                    if (proj != null && proj.Count > 0)
                    {
                        valildmodel = false;
                        ModelState.AddModelError("ProjectName", "Project Name already existis.");
                    }
                }
            }
            for (int i = 0; i < model.Milestones.Count; i++)
            {
                Models.Tables.Milestone mile = model.Milestones[i];
                // Dates before the project start fail, each adding an error keyed by the row index
                // plus one on StartDate.
                if (mile.MilestoneDate < model.StartDate)
                {
                    valildmodel = false;
                    ModelState.AddModelError($"Milestones[{i}].MilestoneDate", "Milestone date should be after project start date.");
                    ModelState.AddModelError("StartDate", "Project start date should be less than Milestone date.");
                }
            }

            // When SaveProject is the caller it discards this view, so the errors reach the user
            // only when this result is rendered.
            if (!valildmodel)
            {
                FillIteration();
                return View("EditProject", model);
            }
            else
            {
                int noofIterations = 0;
                // Only "Save" writes anything; any other command falls through to the end and
                // re-shows the form.
                if (Command == "Save")
                {
                    bool emailsUnique = true;
                    if (model != null)
                    {
                        if (model.Login != null)
                        {

                            int TeamMemberEmailscount = model.Login.Count();
                            // Addresses are compared pairwise again; any equal pair sets
                            // emailsUnique to false and nothing is written.
                            for (int i = 0; i < TeamMemberEmailscount; i++)
                            {
                                for (int j = i + 1; j < TeamMemberEmailscount; j++)
                                {
                                    if (model.Login[i].UserMailID == model.Login[j].UserMailID)
                                    {
                                        emailsUnique = false;

                                    }
                                }
                            }


                        }
                    }




                    if (emailsUnique == true)
                    {
                        // A project id of 0 or less writes nothing here and goes straight to the
                        // redirect.
                        if (model.ProjectID > 0)
                        {
                            using (DataManager.RalrevioEntity context = new DataManager.RalrevioEntity())
                            {
                                // Only an active project is updated; if none matches, the steps
                                // below still run against the posted id.
                                DataManager.tbl_Project ProjectObj = context.tbl_Project.Where(t => t.ProjectID == model.ProjectID && t.IsActive == true).SingleOrDefault();

                                if (ProjectObj != null)
                                {
                                    if (model.Iteration != null)
                                    {
                                        // Convert.ToInt32 throws FormatException when the
                                        // iteration text is not a number.
                                        noofIterations = Convert.ToInt32(model.Iteration);
                                    }
                                    else
                                        noofIterations = 0;
                                    ProjectObj.ProjectName = model.ProjectName;
                                    System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
                                    // The start date comes from the raw posted string, parsed with
                                    // the server's current culture; a null string gives
                                    // DateTime.MinValue.
                                    ProjectObj.StartDate = Convert.ToDateTime(StartDate);
                                    // A missing end date keeps the stored one.
                                    ProjectObj.EndDate = EndDate == null ? ProjectObj.EndDate : Convert.ToDateTime(EndDate);
                                    ProjectObj.NoOfIteration = noofIterations == 0 ? 0 : noofIterations;
                                    ProjectObj.IterationDuration = model.IterationDuration;
                                    ProjectObj.ModifiedOn = DateTime.Now;
                                    ProjectObj.ModifiedBy = UserId;
                                    ProjectObj.ProductVision = model.ProductVision;
                                    ProjectObj.DefinitionOfDone = model.DefinitionOfDone;
                                    ProjectObj.ScaleID = model.ScaleID;
                                    ProjectObj.TShirtSizeID = model.TShirtSize;
                                    context.SaveChanges();

                                }
                                // The sprint schedule is rebuilt only when start, end, iteration
                                // count and duration are all present.
                                if (model.StartDate != null && model.EndDate != null && model.Iteration != null && model.IterationDuration != null)
                                {
                                    // Only active sprints of this project take part; inactive ones
                                    // keep their dates.
                                    List<DataManager.tbl_Project_Sprints> sprints = context.tbl_Project_Sprints.Where(SprintObj => SprintObj.IsActive == true && SprintObj.ProjectID == model.ProjectID).ToList();
                                    DateTime stdate = DateTime.Now;
                                    DateTime eddate = DateTime.Now;
                                    int weeks;
                                    // Only the first character of the duration text is read as the
                                    // week count. A duration starting with "2" gives 2 weeks, so
                                    // each sprint spans 14 days; a first character that is not a
                                    // digit throws FormatException.
                                    weeks = Convert.ToInt32(model.IterationDuration.Substring(0, 1));
                                    // Active sprints are restamped back to back in the order the
                                    // query returns them, with model.StartDate used as a moving
                                    // cursor. With start day D and 2 weeks, the first gets D to
                                    // D+14 and the second D+14 to D+28, so each sprint ends on the
                                    // day the next begins.
                                    foreach (DataManager.tbl_Project_Sprints sp in sprints)
                                    {
                                        stdate = Convert.ToDateTime(model.StartDate);
                                        eddate = stdate.AddDays(7 * weeks);
                                        sp.StartDate = stdate;
                                        sp.EndDate = eddate;
                                        context.SaveChanges();
                                        // After this loop model.StartDate holds the last sprint's
                                        // end, not the project start, and any sprints added below
                                        // begin there.
                                        model.StartDate = eddate;
                                    }
                                    // Comparing the requested count with the active sprints
                                    // decides whether to drop or add; equal counts do neither.
                                    int numberofsprints = Convert.ToInt32(model.Iteration);
                                    if (numberofsprints < sprints.Count)
                                    {
                                        // Each pass re-queries and deactivates the active sprint
                                        // with the highest id; this works because the previous
                                        // pass's save made that sprint inactive. With 5 active and
                                        // 3 requested, the passes for i = 5 and 4 drop two
                                        // sprints.
                                        for (int i = sprints.Count; i > numberofsprints; i--)
                                        {
                                            DataManager.tbl_Project_Sprints sprintToRemove = context.tbl_Project_Sprints.Where(SprintObj => SprintObj.IsActive == true && SprintObj.ProjectID == model.ProjectID).OrderByDescending(SprintObj => SprintObj.SprintID).FirstOrDefault();
                                            sprintToRemove.IsActive = false;
                                            if (sprintToRemove.SprintID > 0)
                                            {
                                                // Work items of the dropped sprint are deactivated
                                                // with it and saved in the same call.
                                                List<DataManager.tbl_PBL> workItems = context.tbl_PBL.Where(wItem => wItem.SprintID == sprintToRemove.SprintID).ToList();
                                                foreach (DataManager.tbl_PBL workItem in workItems)
                                                {
                                                    workItem.IsActive = false;
                                                }
                                            }
                                            context.SaveChanges();
                                        }
                                    }
                                    else
                                    {
                                        // New sprints continue from the cursor. With 3 active and
                                        // 5 requested, "Sprint 4" and "Sprint 5" are added, each
                                        // starting where the previous one ended.
                                        for (int i = sprints.Count + 1; i <= Convert.ToInt32(model.Iteration); i++)
                                        {
                                            stdate = Convert.ToDateTime(model.StartDate);
                                            eddate = stdate.AddDays(7 * weeks);
                                            DataManager.tbl_Project_Sprints newSprint = new DataManager.tbl_Project_Sprints();
                                            newSprint.ProjectID = model.ProjectID;
                                            newSprint.SprintName = "Sprint " + i;
                                            newSprint.StartDate = stdate;
                                            newSprint.EndDate = eddate;
                                            newSprint.CreatedBy = UserId;
                                            newSprint.CreatedOn = DateTime.Now;
                                            newSprint.ModifiedBy = null;
                                            newSprint.ModifiedOn = null;
                                            newSprint.IsActive = true;
                                            // Each new sprint is saved on its own, created by
                                            // UserId with empty modified fields.
                                            context.tbl_Project_Sprints.Add(newSprint);
                                            context.SaveChanges();
                                            model.StartDate = eddate;
                                        }
                                    }
                                }
                                // Active members of this project whose user id is not among the
                                // posted entries are deactivated; members still listed stay.
                                List<int> Ids = model.Login.Select(s => s.UserID).ToList();
                                List<DataManager.tbl_Project_TeamMembers> TeamMemDetailss = context.tbl_Project_TeamMembers.Where(TeamMemberObj =>
                                        Ids.Contains(TeamMemberObj.UserID) == false && TeamMemberObj.IsActive == true && TeamMemberObj.ProjectID == model.ProjectID).ToList();
                                if (TeamMemDetailss != null)
                                {
                                    foreach (DataManager.tbl_Project_TeamMembers TeamMemDetails in TeamMemDetailss)
                                    {
                                        if (TeamMemDetails != null)
                                        {
                                            // The membership is fetched again by its own id; of
                                            // the fields set, only IsActive and the modified user
                                            // and time change.
                                            DataManager.tbl_Project_TeamMembers TeamMemberobj = context.tbl_Project_TeamMembers.Where(TeamMemberObj =>
                                                TeamMemberObj.ProjectID == model.ProjectID && TeamMemberObj.TeamMemberID == TeamMemDetails.TeamMemberID).SingleOrDefault();
                                            if (TeamMemberobj != null)
                                            {
                                                TeamMemberobj.ProjectID = model.ProjectID;
                                                TeamMemberobj.UserID = TeamMemDetails.UserID;
                                                TeamMemberobj.CreatedBy = TeamMemDetails.CreatedBy;
                                                TeamMemberobj.CreatedOn = TeamMemDetails.CreatedOn;
                                                TeamMemberobj.ModifiedBy = UserId;
                                                TeamMemberobj.ModifiedOn = DateTime.Now;
                                                TeamMemberobj.IsActive = false;
                                                context.SaveChanges();
                                            }
                                        }
                                    }
                                }

                                foreach (var item in model.Login)
                                {
                                    if (item != null)
                                    {
                                        // The stored user with the posted id, if any, takes the
                                        // posted address and name.
                                        DataManager.tbl_User UserDetailsObj = context.tbl_User.Where(l => l.UserID == item.UserID).SingleOrDefault();
                                        if (UserDetailsObj != null)
                                        {
                                            UserDetailsObj.UserMailID = item.UserMailID;
                                            UserDetailsObj.UserName = item.UserName;
                                            context.SaveChanges();
                                        }
                                        // The user is then looked up by address, so an address
                                        // that already belongs to a user links that user instead
                                        // of creating a new one.
                                        DataManager.tbl_User LoginObj = context.tbl_User.Where(l => l.UserMailID == item.UserMailID).FirstOrDefault();
                                        if (LoginObj != null)
                                        {
                                            if (LoginObj.UserID > 0)
                                            {
                                                // The membership check uses the posted id, while a
                                                // new membership row uses the id found by address.
                                                DataManager.tbl_Project_TeamMembers existingTeamMember = context.tbl_Project_TeamMembers.Where(TeamMemberObj =>
                                                    TeamMemberObj.UserID == item.UserID && TeamMemberObj.IsActive == true && TeamMemberObj.ProjectID == model.ProjectID).FirstOrDefault();
                                                if (existingTeamMember == null)
                                                {
                                                    DataManager.tbl_Project_TeamMembers newTeamMember = new DataManager.tbl_Project_TeamMembers();
                                                    newTeamMember.ProjectID = model.ProjectID;
                                                    newTeamMember.UserID = LoginObj.UserID;
                                                    newTeamMember.CreatedBy = UserId;
                                                    newTeamMember.CreatedOn = DateTime.Now;
                                                    newTeamMember.ModifiedBy = null;
                                                    newTeamMember.ModifiedOn = null;
                                                    newTeamMember.IsActive = true;
                                                    context.tbl_Project_TeamMembers.Add(newTeamMember);
                                                    context.SaveChanges();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No user has this address, so one is created and, if
                                            // its id read back after the save is positive, added
                                            // as an active member.
                                            int newUserID = 0;
                                            if (item != null)
                                            {
                                                DataManager.tbl_User login = new DataManager.tbl_User
                                                {
                                                    UserMailID = item.UserMailID,
                                                    UserName = item.UserName
                                                };
                                                context.tbl_User.Add(login);
                                                context.SaveChanges();
                                                newUserID = login.UserID;
                                                if (newUserID > 0)
                                                {

                                                    DataManager.tbl_Project_TeamMembers newTeamMember = new DataManager.tbl_Project_TeamMembers();
                                                    newTeamMember.ProjectID = model.ProjectID;
                                                    newTeamMember.UserID = newUserID;
                                                    newTeamMember.CreatedBy = UserId;
                                                    newTeamMember.CreatedOn = DateTime.Now;
                                                    newTeamMember.ModifiedBy = null;
                                                    newTeamMember.ModifiedOn = null;
                                                    newTeamMember.IsActive = true;
                                                    context.tbl_Project_TeamMembers.Add(newTeamMember);
                                                    context.SaveChanges();
                                                }

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A null entry is filled from the top-level address and
                                        // name, which EditProject copied from the first member.
                                        int newUserID = 0;
                                        DataManager.tbl_User login = new DataManager.tbl_User
                                        {
                                            UserMailID = model.UserMailID,
                                            UserName = model.UserName
                                        };
                                        context.tbl_User.Add(login);
                                        context.SaveChanges();
                                        newUserID = login.UserID;
                                        if (newUserID > 0)
                                        {

                                            DataManager.tbl_Project_TeamMembers newTeamMember = new DataManager.tbl_Project_TeamMembers();
                                            newTeamMember.ProjectID = model.ProjectID;
                                            newTeamMember.UserID = newUserID;
                                            newTeamMember.CreatedBy = UserId;
                                            newTeamMember.CreatedOn = DateTime.Now;
                                            newTeamMember.ModifiedBy = null;
                                            newTeamMember.ModifiedOn = null;
                                            newTeamMember.IsActive = true;
                                            context.tbl_Project_TeamMembers.Add(newTeamMember);
                                            context.SaveChanges();
                                        }

                                    }
                                }

                                // Active milestones as stored, projected to form models so they
                                // can be matched by id against the posted list.
                                var exisitinMileStones = (from x in context.tbl_Project_MileStone
                                                          where x.ProjectID == model.ProjectID && x.IsActive == true
                                                          select new Models.Tables.Milestone
                                                          {
                                                              MilestoneID = (long)x.MileStoneID,
                                                              MilestoneDate = x.MileStoneDate,
                                                              IsActive = x.IsActive,
                                                              CreatedDT = x.CreatedOn,
                                                              CreatedBy = x.CreatedBy,
                                                              Name = x.MileStoneName,
                                                              ProjectID = x.ProjectID,
                                                              ModifiedBy = x.ModifiedBy,
                                                              ModifiedDT = x.ModifiedOn
                                                          }).ToList();


                                foreach (var milestone in exisitinMileStones)
                                {
                                    // First pass over stored milestones: one missing from the post
                                    // is deactivated, and one still posted is renamed. The date
                                    // written here is the stored one, so dates change only in the
                                    // second pass. SingleOrDefault throws if two posted rows carry
                                    // the same id.
                                    if (milestone.MilestoneID > 0)
                                    {
                                        var existingMilestone = context.tbl_Project_MileStone.SingleOrDefault(x => x.MileStoneID == milestone.MilestoneID);
                                        var recoredFromView = model.Milestones.SingleOrDefault(m => m.MilestoneID == milestone.MilestoneID);

                                        if (recoredFromView == null)
                                        {
                                            existingMilestone.IsActive = false;
                                        }
                                        else
                                        {
                                            existingMilestone.MileStoneName = recoredFromView.Name;
                                        }
                                        existingMilestone.ModifiedBy = UserId;
                                        existingMilestone.MileStoneDate = milestone.MilestoneDate;
                                        existingMilestone.ModifiedOn = DateTime.Now;
                                        context.SaveChanges();
                                    }
                                }

                                // Second pass over posted milestones. A row whose id matches no
                                // stored active milestone, such as a blank id-0 row, goes to
                                // AddMilestone, which skips empty names.
                                foreach (var milestone in model.Milestones)
                                {
                                    var existingMilestone = exisitinMileStones.SingleOrDefault(m => m.MilestoneID == milestone.MilestoneID);
                                    if (existingMilestone == null)
                                    {
                                        AddMilestone(context, milestone, model.ProjectID, UserId);
                                    }
                                    else
                                    {
                                        // A matching row is loaded again by id, takes the posted
                                        // name and date, and is marked Modified before saving.
                                        var milestoneRecord = context.tbl_Project_MileStone.Where(m => m.MileStoneID == milestone.MilestoneID).Select(m => m).FirstOrDefault();
                                        milestoneRecord.MileStoneName = milestone.Name;
                                        milestoneRecord.MileStoneDate = milestone.MilestoneDate;
                                        milestoneRecord.ModifiedBy = UserId;
                                        milestoneRecord.ModifiedOn = DateTime.Now;
                                        context.Entry(milestoneRecord).State = System.Data.Entity.EntityState.Modified;
                                        context.SaveChanges();
                                    }
                                }
                                context.SaveChanges();
                                // Stakeholders follow the milestone pattern, but only names are
                                // updated.
                                var exisitingStakeholders = (from x in context.tbl_Project_StakeHolders
                                                             where x.ProjectID == model.ProjectID && x.IsActive == true
                                                             select new Models.Tables.KeyStakeholder
                                                             {
                                                                 ProjectID = x.ProjectID,
                                                                 ModifiedBy = x.ModifiedBy,
                                                                 KeyStakeholderID = x.StakeHolderID,
                                                                 IsActive = x.IsActive,
                                                                 CreatedDT = x.CreatedOn,
                                                                 CreatedBy = x.CreatedBy,
                                                                 ModifiedDT = x.ModifiedOn,
                                                                 Name = x.StakeHolderName
                                                             }).ToList();
                                foreach (var ks in exisitingStakeholders)
                                {
                                    if (ks.KeyStakeholderID > 0)
                                    {
                                        var existingkstone = context.tbl_Project_StakeHolders.SingleOrDefault(x => x.StakeHolderID == ks.KeyStakeholderID);
                                        // A stakeholder absent from the posted list is deactivated
                                        // and a present one takes the posted name; both get the
                                        // modifying user and time.
                                        var recoredFromView = model.KeyStakeholder.SingleOrDefault(m => m.KeyStakeholderID == ks.KeyStakeholderID);

                                        if (recoredFromView == null)
                                        {
                                            existingkstone.IsActive = false;
                                        }
                                        else
                                        {
                                            existingkstone.StakeHolderName = recoredFromView.Name;
                                        }
                                        existingkstone.ModifiedBy = UserId;
                                        existingkstone.ModifiedOn = DateTime.Now;
                                        context.SaveChanges();
                                    }
                                }
                                foreach (var keystone in model.KeyStakeholder)
                                {
                                    // Only posted stakeholders with no stored active match reach
                                    // AddKeyStakeholder; blank id-0 rows land here and are skipped
                                    // when nameless.
                                    var existingkeystone = exisitingStakeholders.SingleOrDefault(m => m.KeyStakeholderID == keystone.KeyStakeholderID);
                                    if (existingkeystone == null)
                                    {
                                        AddKeyStakeholder(context, keystone, model.ProjectID, UserId);
                                    }
                                }




                                // Personas use the same two passes as stakeholders.
                                var exisitingPersonas = (from x in context.tbl_Project_Persona
                                                         where x.ProjectID == model.ProjectID && x.IsActive == true
                                                         select new Models.Tables.Persona
                                                         {
                                                             ProjectID = x.ProjectID,
                                                             PersonaID = x.PersonaID,
                                                             ModifiedBy = x.ModifiedBy,
                                                             IsActive = x.IsActive,
                                                             CreatedDT = x.CreatedOn,
                                                             CreatedBy = x.CreatedBy,
                                                             ModifiedDT = x.ModifiedOn,
                                                             Name = x.PersonaName
                                                         }).ToList();
                                foreach (var ps in exisitingPersonas)
                                {
                                    if (ps.PersonaID > 0)
                                    {
                                        var existingps = context.tbl_Project_Persona.SingleOrDefault(x => x.PersonaID == ps.PersonaID);
                                        // A persona absent from the posted list is deactivated and
                                        // a present one takes the posted name.
                                        var recoredFromView = model.Persona.SingleOrDefault(m => m.PersonaID == ps.PersonaID);

                                        if (recoredFromView == null)
                                        {
                                            existingps.IsActive = false;
                                        }
                                        else
                                        {
                                            existingps.PersonaName = recoredFromView.Name;
                                        }
                                        existingps.ModifiedBy = UserId;
                                        existingps.ModifiedOn = DateTime.Now;
                                        context.SaveChanges();
                                    }
                                }
                                foreach (var persona in model.Persona)
                                {
                                    // Posted personas with no stored active match go to
                                    // AddPersona, which skips blank names.
                                    var existingpersona = exisitingPersonas.SingleOrDefault(m => m.PersonaID == persona.PersonaID);
                                    if (existingpersona == null)
                                    {
                                        AddPersona(context, persona, model.ProjectID, UserId);
                                    }
                                }

                                context.SaveChanges();
                                // ProjectMessage keeps the result text until EditProject resets it
                                // on its next load; ProjectID and ProjectName, set by EditProject,
                                // are cleared.
                                Session[Models.Helper.SessionVariables.ProjectMessage] = "Project Updated Successfully.";
                                Session[Models.Helper.SessionVariables.ConfirmMsg] = 0;
                                Session[Models.Helper.SessionVariables.ProjectID] = null;
                                Session[Models.Helper.SessionVariables.ProjectName] = null;
                            }

                            FillIteration();
                        }

                        // Reached after a save, or directly when the project id is 0 or less.
                        return RedirectToAction("DashBoard", "Admin");
                    }
                    else
                    {
                        // Duplicate addresses re-show the form with no error added at this step.
                        FillIteration();
                        return View("EditProject", model);
                    }
                }
            }
            // Reached for any command other than Save.
            FillIteration();
            return View("EditProject", model);
        }
    }
}
