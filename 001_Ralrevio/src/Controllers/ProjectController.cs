/*
 * Creates, edits and soft-deletes projects along with their team members, sprints, milestones, key
 * stakeholders and personas, all stored through a RalrevioEntity context. AddProject and the Edit
 * command of GetProjectByID render the AddProject form, and FillIteration first loads that form's
 * dropdown lists into ViewBag. SaveProject validates the posted form. It then either hands a new
 * project to the subscription flow, inserts it directly, or reconciles a stored project table by
 * table against the posted lists. Session carries the signed-in user ID, a status message and the
 * current project's ID and name between requests, and several actions reset or reselect them.
 * Removal sets IsActive to false instead of deleting rows, and the lists shown or reconciled are
 * loaded with an IsActive filter.
 */
using Ralrevio.Models;
using Ralrevio.Models.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using Ralrevio.Models.Common;
using System.Globalization;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;
using Ralrevio.Controllers;
using Ralrevio.Models.Tables;
using Ralrevio.Models.Account;
using System.Data.Entity;
using System.Web.Configuration;
using System.Net.Configuration;
using System.Data;
using Ralrevio.Filters;



namespace Ralrevio.Controllers
{
    /// <summary>
    /// Every action requires read-write session state and runs behind SessionExpireFilter. The
    /// actions read the signed-in user ID from Session and write the current project and a status
    /// message back into it.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.Required)]
    [SessionExpireFilter]
    public class ProjectController : Controller
    {
        /// <summary>
        /// Starts a blank project form. It empties the status message, zeroes the confirm flag and
        /// drops the current project ID and name from Session, so no project stays selected. It
        /// then fills the dropdown lists and renders the default view with no model.
        /// </summary>
        public ActionResult AddProject()
        {
            // Session Variables
            Session[SessionVariables.ProjectMessage] = "";
            Session[SessionVariables.ConfirmMsg] = 0;
            Session[SessionVariables.ProjectID] = null;
            Session[SessionVariables.ProjectName] = null;

            // The view's lists must be in ViewBag before View() is returned.
            FillIteration();
            return View();
        }

        /// <summary>
        /// Puts four lists in ViewBag for the AddProject form: iteration counts 1 to 50, and the
        /// active master-table names for iteration duration, scale and T-shirt size. Scale and
        /// T-shirt size items use the master ID as value and the name as text. SaveProject later
        /// parses the duration text by its first character. Every path in this controller that
        /// renders AddProject calls this first, including validation failures, because ViewBag does
        /// not carry over from the previous request.
        /// </summary>
        private void FillIteration()
        {
            List<GlobalData> lstGlobalData = new List<GlobalData>();

            // Each list is materialized with ToList inside the using block, because the context is
            // disposed before the view enumerates the SelectLists.
            using (RalrevioEntity objEntity = new RalrevioEntity())
            {
                   
                    // Only the dictionary's values are used, so the list is simply the numbers 1
                    // through 50.
                    ViewBag.lstGlobalData = new SelectList(postIterations().Select(t => t.Value).ToList());

                    // These duration names are posted back as IterationDuration, and SaveProject
                    // reads their first character as a number of weeks.
                    ViewBag.lstIterationDuration = new SelectList(objEntity.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.Iteration_Duration).Select(t => t.MasterName).ToList(), "Description");

                    // Only active Scale master rows are offered; the posted value is the MasterID,
                    // which SaveProject requires to be positive.
                    ViewBag.lstScale = new SelectList(objEntity.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.Scale).Select(t => new { ScaleID = t.MasterID, Description = t.MasterName }).ToList(), "ScaleID", "Description");

                    ViewBag.lstTShirtSize = new SelectList(objEntity.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.TShirtSize).Select(t => new { TShirtSizeID = t.MasterID, Description = t.MasterName }).ToList(), "TShirtSizeID", "Description");
   
            };

        }

        /// <summary>
        /// Builds a dictionary that maps each number from 1 to 50 to itself. The keys are distinct
        /// by construction, so Add never meets a duplicate key.
        /// </summary>
        public Dictionary<int, int> postIterations()
        {
            Dictionary<int, int> values = new Dictionary<int, int>();
            try
            {
                for (int i = 1; i <= 50; i++)
                {
                    values.Add(i, i);
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return values;
        }
        /// <summary>
        /// Handles the Edit and Delete buttons for a project. Edit loads the active project with
        /// its members, milestones, stakeholders and personas into a ProjectDetails model, makes it
        /// the current project in Session and renders AddProject. Delete deactivates the project,
        /// but only if the signed-in user created it or is an active member. Delete and any command
        /// other than Edit end in a redirect to the Home dashboard.
        /// </summary>
        public ActionResult GetProjectByID(Project dtmodel, String Command)
        {
            if (Command == "Edit")
            {
                FillIteration();

                int ProjectID = dtmodel.ProjectID;
                ProjectDetails model = new ProjectDetails();
                // A ProjectID of 0 or less skips loading, and the empty model is rendered as a
                // blank form.
                if (ProjectID > 0)
                {
                    // Clears the model state bound from the posted Project. Otherwise the form's
                    // HTML helpers would show those posted values instead of the values loaded
                    // below.
                    ModelState.Clear();

                    using (RalrevioEntity objEntity = new RalrevioEntity())
                    {
                        // First Table
                        var lstProject = objEntity.tbl_Project.Where(p => p.IsActive && p.ProjectID == ProjectID).Select(p => p).SingleOrDefault();

                        // Second Table
                        var lstUsers = from TeamObj in objEntity.tbl_Project_TeamMembers
                                       join UserObj in objEntity.tbl_User on TeamObj.UserID equals UserObj.UserID
                                       where TeamObj.IsActive && TeamObj.ProjectID == ProjectID
                                       select UserObj;

                        // The members are the users joined through this project's active
                        // membership rows, so members removed from the team do not appear. The
                        // project query above uses SingleOrDefault, which yields null when no
                        // active project has this ID.
                        List<tbl_User> Users = lstUsers.ToList();


                        // When no active project matches, the empty ProjectDetails is rendered and
                        // its lists stay unset.
                        if (lstProject != null)
                        {
                            model.Login = new List<Login>();
                            model.ProjectID = lstProject.ProjectID;
                            model.ProjectName = lstProject.ProjectName;
                            model.StartDate = lstProject.StartDate;
                            model.EndDate = lstProject.EndDate;
                            model.IterationDuration =lstProject.IterationDuration;
                            // The iteration count is turned into text to fit the model's string
                            // Iteration field, which SaveProject converts back with
                            // Convert.ToInt32.
                            model.Iteration = lstProject.NoOfIteration.ToString();
                            model.ProductVision = lstProject.ProductVision;
                            model.DefinitionOfDone = lstProject.DefinitionOfDone;
                            model.ScaleID = lstProject.ScaleID.Value;
                            model.TShirtSize = Convert.ToInt32(lstProject.TShirtSizeID);
                            // Editing makes this the current project in Session. After a
                            // successful update, SaveProject clears the selection and picks a
                            // project again.
                            Session[SessionVariables.ProjectID] = lstProject.ProjectID;
                            Session[SessionVariables.ProjectName] = lstProject.ProjectName;

   

                            // Each member becomes a Login entry that keeps its UserID.
                            // SaveProject's update path uses that UserID to tell kept members from
                            // removed ones. The first member also fills the model's single
                            // UserMailID, UserName and UserID fields.
                            if (Users != null && Users.Count > 0)
                            {
                                foreach (var u in Users)
                                {
                                    Login l = new Login();
                                    l.UserID = u.UserID;
                                    l.UserMailID = u.UserMailID;
                                    l.UserName = u.UserName;
                                    model.Login.Add(l);
                                }
                                model.UserMailID = Users[0].UserMailID;
                                model.UserName = Users[0].UserName;
                                model.UserID = Users[0].UserID;
                            }
                            // Third Table

                            model.Milestones = new List<Milestone>();

                            // The projection to Milestone runs inside the database query.
                            // MileStoneID is cast to long to fit the model's field.
                            var milestones = objEntity.tbl_Project_MileStone.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new Milestone
                            {
                                ProjectID = x.ProjectID,
                                Name = x.MileStoneName,
                                CreatedBy = x.CreatedBy,
                                CreatedDT = x.CreatedOn,
                                IsActive = x.IsActive,
                                MilestoneDate = x.MileStoneDate,
                                MilestoneID = (long)x.MileStoneID
                            });

                            List<Milestone> milestonesList = milestones.ToList();
                            // With no active milestones, a single blank entry with ID 0 is added
                            // so the form still has one row to fill. AddMilestone ignores it on
                            // save because its name is empty.
                            if (milestonesList != null && milestonesList.Count > 0)
                            {
                                model.Milestones = milestonesList;
                            }
                            else
                            {
                                Milestone m = new Milestone();
                                m.MilestoneID = 0;
                                m.Name = "";
                                m.MilestoneDate = null;
                                model.Milestones.Add(m);

                            }

                            // Fourth Table
                            model.KeyStakeholder = new List<KeyStakeholder>();
                            // Same projection for stakeholders, keeping the stored StakeHolderID
                            // as KeyStakeholderID so a save can match each posted row to its
                            // stored row.
                            var stakeholders = objEntity.tbl_Project_StakeHolders.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new KeyStakeholder
                            {
                                Name = x.StakeHolderName,
                                CreatedBy = x.CreatedBy,
                                CreatedDT = x.CreatedOn,
                                IsActive = x.IsActive,
                                KeyStakeholderID = x.StakeHolderID,
                                ProjectID = x.ProjectID,

                            });

                            List<KeyStakeholder> stakeholderList = stakeholders.ToList();
                            // With no stakeholders, one blank entry with ID 0 gives the form a
                            // row; blank names are skipped when saving.
                            if (stakeholderList != null && stakeholderList.Count > 0)
                            {
                                model.KeyStakeholder = stakeholderList;
                            }
                            else
                            {
                                KeyStakeholder ks = new KeyStakeholder();
                                ks.KeyStakeholderID = 0;
                                ks.Name = "";
                                model.KeyStakeholder.Add(ks);
                            }

                            model.Persona = new List<Persona>();

                            // Personas are loaded the same way, keeping PersonaID for matching on
                            // save.
                            var personas = objEntity.tbl_Project_Persona.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new Persona
                            {
                                Name = x.PersonaName,
                                CreatedBy = x.CreatedBy,
                                CreatedDT = x.CreatedOn,
                                IsActive = x.IsActive,
                                PersonaID = x.PersonaID,
                                ProjectID = x.ProjectID
                            });
                            List<Persona> personaList = personas.ToList();
                            // With no personas, a blank placeholder with ID 0 is added, as for
                            // milestones and stakeholders.
                            if (personaList != null && personaList.Count > 0)
                            {
                                model.Persona = personaList;
                            }
                            else
                            {
                                Persona ps = new Persona();
                                ps.PersonaID = 0;
                                ps.Name = "";
                                model.Persona.Add(ps);
                            }
                        }
                    }
                }
                // Clears any leftover status message before the edit form is shown.
                Session[SessionVariables.ProjectMessage] = "";
                return View("AddProject", model);
            }
            else if (Command == "Delete")
            {
                int ProjectID = dtmodel.ProjectID;



                // A ProjectID of 0 or less changes nothing, but still resets Session and sets the
                // message below.
                if (ProjectID > 0)
                {
                    using (RalrevioEntity objEntity = new RalrevioEntity())
                    {
                        // First Table
                        int userId = Convert.ToInt32(Session[SessionVariables.UserID]);
                        // The project is found, and so deactivated, only when it is active and the
                        // session user either created it or is an active member of it. The
                        // membership test runs as a subquery in the same database query. A missing
                        // session user converts to 0, which matches no creator or member row.
                        var lstProject = objEntity.tbl_Project.Where(x => x.IsActive && x.ProjectID == ProjectID && (x.CreatedBy == userId || objEntity.tbl_Project_TeamMembers.Any(t => t.ProjectID == x.ProjectID && t.IsActive && t.UserID == userId))).Select(x => x).SingleOrDefault();

                        if (lstProject != null)
                        {
                            // Soft delete: the row stays, but active-filtered queries no longer
                            // return it. Its sprints, milestones and memberships are not changed
                            // here.
                            lstProject.IsActive = false;
                            objEntity.SaveChanges();
                        }

                    }
                }

                // Session Variables
            Session[SessionVariables.ConfirmMsg] = 0;
            // Session's project selection is cleared and the delete message is set on every Delete
            // request, whether or not a row matched.
            Session[SessionVariables.ProjectID] = null;
            Session[SessionVariables.ProjectName] = null;
                Session[SessionVariables.ProjectMessage] = "Project Deleted Successfully.";
            }
            // Reached after Delete and after any command other than Edit, both of which end in the
            // dashboard redirect.
            using (RalrevioEntity objEntity = new RalrevioEntity())
            {
                ViewBag.lstProjectDetails = new SelectList(objEntity.tbl_Project.Where(x => x.IsActive).Select(x => x).ToList(), "ProjectID", "ProjectName");
            }
            return RedirectToAction("DashBoard", "Home");
        }

        /// <summary>
        /// Receives the posted AddProject form. "Cancel" leaves at once; otherwise every field is
        /// validated, and any failure re-renders the form with errors. For "Create" with at least
        /// one member, the posted data is stored and the user is sent to the subscription page
        /// without saving. For "Save", a ProjectID of 0 inserts the project with its sprints,
        /// members and lists, and a positive ProjectID updates it and reconciles each child table.
        /// StartDate and EndDate arrive as raw strings beside the model's own date fields. The
        /// project row is built from the strings, while sprints are built from the model's dates.
        /// </summary>
        [HttpPost]
        public ActionResult SaveProject(ProjectDetails model, string Command, string StartDate, string EndDate)
        {
            // Validations 
            bool isValid = true;
            // With no user ID in Session the acting user is taken as 1. This value is stamped into
            // every CreatedBy and ModifiedBy written below.
            int UserID = Session[SessionVariables.UserID] == null ? 1 : Convert.ToInt32(Session[SessionVariables.UserID]);

            // Cancel skips validation, so a half-filled or invalid form can still be left.
            if (Command == "Cancel")
            {
                return RedirectToAction("DashBoard", "Home");
            }

            if (model != null)

            {

                // Project
                if (model.ProjectName == null || model.ProjectName.Trim().Length == 0)
                {
                    isValid = false;
                    ModelState.AddModelError("ProjectName", "Project Name is required.");
                }

                // Any ScaleID that is not positive fails. The dropdown posts master IDs.
                if (model.ScaleID <= 0)
                {
                    isValid = false;
                    ModelState.AddModelError("ScaleID", "Scale required.");
                }

                if (model.StartDate == null)
                {
                    isValid = false;
                    ModelState.AddModelError("StartDate", "Project Start date is required.");
                }

                // Users

                for (int i = 0; i < model.Login.Count(); i++)
                {
                    // Each member row needs an email matching the pattern and a name. The errors
                    // for all rows share the keys UserMailID and UserName rather than keys with a
                    // row index. The pattern allows word characters, hyphens and dots before the
                    // @, then one or more labels each ending in a dot, then a final label of 2 to
                    // 4 word characters or hyphens. A final label of 5 characters fails.
                    if (model.Login[i].UserMailID == null)
                    {
                        isValid = false;
                        ModelState.AddModelError("UserMailID", "Email is required.");
                    }
                    else if (!Regex.IsMatch(model.Login[i].UserMailID, @"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$"))
                    {
                        isValid = false;
                        ModelState.AddModelError("UserMailID", "Email format is invalid.");
                    }

                    if (model.Login[i].UserName == null)
                    {
                        isValid = false;
                        ModelState.AddModelError("UserName", "Team Member Name is required.");
                    }

                }
                // Compares every pair of members once, because j starts after i. With three
                // entries the pairs are (0,1), (0,2) and (1,2). The comparison is exact, so emails
                // differing only in letter case count as different, and each matching pair adds
                // one error.
                for (int i = 0; i < model.Login.Count(); i++)
                {
                    for (int j = i + 1; j < model.Login.Count(); j++)
                    {
                        if (model.Login[i].UserMailID == model.Login[j].UserMailID)
                        {
                            isValid = false;
                            ModelState.AddModelError("UserMailID", "Email format is invalid.");
                        }
                    }
                }
            }
            else
            {
                // If no model was bound at all, a project-name error is recorded.
                isValid = false;
                ModelState.AddModelError("ProjectName", "Project Name is Required.");
            }

            // Check existing name only while creating a new project
            if (model.ProjectID <= 0)
            {
                // For a new project, any active project with the same name blocks saving.
                using (RalrevioEntity objEntity = new RalrevioEntity())
                {
                    var ExistingProject = objEntity.tbl_Project.Where(t => t.ProjectName == model.ProjectName && t.IsActive == true).Select(t => t).ToList();

                    if (ExistingProject != null && ExistingProject.Count > 0 && model.ProjectID <= 0)
                    {
                        isValid = false;
                        ModelState.AddModelError("ProjectName", "Project Name already existis.");
                    }
                }

            }
            else
            {
                // Name update
                using (RalrevioEntity objEntity = new RalrevioEntity())
                {
                    // When updating, the name check skips the project itself, so saving without
                    // renaming passes.
                    var ExistingProject = objEntity.tbl_Project.Where(t => t.IsActive == true && t.ProjectName == model.ProjectName && t.ProjectID != model.ProjectID).Select(t => t).ToList();
                    if (ExistingProject != null && ExistingProject.Count > 0)
                    {
                        isValid = false;
                        ModelState.AddModelError("ProjectName", "Project Name already existis.");
                    }
                }
            }

            // Each milestone dated before the project start adds two errors. One uses the key
            // "Milestones[i].MilestoneDate", which matches how MVC names that row's field; the
            // other is on StartDate. Milestones without a date are not checked. Example: with the
            // start on day 10, a milestone on day 5 fails and one on day 10 passes, because the
            // test is strictly earlier.
            for (int i = 0; i < model.Milestones.Count; i++)
            {
                var milestone = model.Milestones[i];
                if (milestone.MilestoneDate != null && model.StartDate != null && milestone.MilestoneDate < model.StartDate)
                {
                    isValid = false;
                    ModelState.AddModelError("Milestones[" + i + "].MilestoneDate", "Milestone date should be after project start date.");
                    ModelState.AddModelError("StartDate", "Project start date should be less than Milestone date.");
                }

            }
            // On any failure the posted model is shown again with its errors, after the dropdowns
            // are refilled.
            if (!isValid)
            {
                FillIteration();
                return View("AddProject", model);
            }

            int ID = 0;
            // Only Create and Save write anything; any other command falls through to re-render
            // the form.
            if (Command == "Create" || Command == "Save")
            {
                // Checking whether the emails are duplicated within the same project
                bool emailsUnique = true;
                if (model != null && model.Login != null)
                {
                    // For "Create", the method returns during the first pass of the outer loop,
                    // after only the pairs that involve the first entry are compared. The inserts
                    // and updates below therefore run for "Save", or for "Create" with an empty
                    // member list.
                    for (int i = 0; i < model.Login.Count(); i++)
                    {
                        for (int j = i + 1; j < model.Login.Count(); j++)
                        {
                            if (model.Login[i].UserMailID == model.Login[j].UserMailID)
                            {
                                emailsUnique = false;
                            }
                        }
                        if (Command.Equals("Create"))
                        {
                            // The model, command and raw date strings are kept in both TempData
                            // and Session for the subscription flow. TempData lasts only until it
                            // is next read, while Session keeps them for the rest of the session.
                            TempData["model"] = model;
                            Session["ProjectModel"] = model;
                            TempData["Command"] = Command;
                            Session["Command"] = Command;
                            TempData["StartDate"] = StartDate;
                            Session["StartDate"] = StartDate;
                            TempData["EndDate"] = EndDate;
                            Session["EndDate"] = EndDate;

                            // Up to 15 members continue to PlanController's Subscribe action, with
                            // a new AuthorizeNETRequestModel as route values. 16 or more re-render
                            // the form with a model-level error under the empty key.
                            if (model.Login.Count() <= 15)
                            {
                                return RedirectToAction("Subscribe", "Plan", new Ralrevio.Models.Plans.AuthorizeNETRequestModel());
                            }
                            ModelState.AddModelError("", "Team Members should not be more than 15.");
                            FillIteration();
                            return View("AddProject", model);
                        }
                    }
                }
                // When a duplicate email was found, nothing is written and the request falls
                // through to the dashboard redirect.
                if (emailsUnique)
                {
                    // A ProjectID of 0 means a new project.
                    if (model.ProjectID == 0)
                    {
                        // create project 
                        DateTime start = DateTime.Now;
                        // Missing date strings default to the current time. Present ones are
                        // parsed by Convert.ToDateTime using the server's current culture.
                        DateTime end = DateTime.Now;

                        if (StartDate != null)

                        {
                            start = Convert.ToDateTime(StartDate);
                        }

                        if (EndDate != null)
                        {
                            end = Convert.ToDateTime(EndDate);
                        }

                        // An empty Iteration is stored as 0 iterations, and an empty duration as
                        // null.
                        tbl_Project p = new tbl_Project()
                        {
                            ProjectName = model.ProjectName,
                            NoOfIteration = model.Iteration == "" ? 0 : Convert.ToInt32(model.Iteration),
                            IterationDuration = model.IterationDuration == "" ? null : model.IterationDuration,
                            StartDate = start,
                            EndDate = end,
                            IsActive = true,
                            CreatedBy = UserID, 
                            CreatedOn = DateTime.Now,
                            ProductVision = model.ProductVision,
                            DefinitionOfDone = model.DefinitionOfDone,
                            ScaleID = model.ScaleID,
                            TShirtSizeID = model.TShirtSize
                            
                        };
                        
                        using (RalrevioEntity objEntity = new RalrevioEntity())
                        {
                            
                            objEntity.tbl_Project.Add(p);
                            // Saving here makes Entity Framework fill the generated ProjectID back
                            // into p. Every child row created below needs that ID.
                            objEntity.SaveChanges();
                            ID = p.ProjectID;
                            
                            // Make sure new project id is found
                            if (ID > 0)
                            {
                                // Create Sprints
                                DateTime startDate = DateTime.Now;
                                DateTime endDate = DateTime.Now;
                                // Sprints are created only when both model dates, the iteration
                                // count and the duration are all present.
                                if (model.StartDate != null && model.EndDate != null && model.Iteration != null && model.IterationDuration != null)
                                {
                                    // The sprint length in weeks is the first character of the
                                    // duration text, read as a number. A text starting with "2"
                                    // gives 14 days per sprint. A first character that is not a
                                    // digit makes Convert.ToInt32 throw.
                                    int weeks = Convert.ToInt32(model.IterationDuration.Substring(0, 1));
                                    // Each sprint starts where the previous one ended, because
                                    // model.StartDate is moved to the new end date at the end of
                                    // each pass. Example: 3 iterations of 2 weeks from day 0 give
                                    // Sprint 1 on days 0–14, Sprint 2 on days 14–28 and Sprint 3
                                    // on days 28–42. The model's EndDate must be present but does
                                    // not limit how many sprints are made.
                                    for (int i = 1; i <= Convert.ToInt32(model.Iteration); i++)
                                    {
                                        startDate = Convert.ToDateTime(model.StartDate);
                                        endDate = startDate.AddDays(7 * weeks);
                                        tbl_Project_Sprints spr = new tbl_Project_Sprints()
                                        {
                                            ProjectID = ID,
                                            SprintName = "Sprint " + i,
                                            StartDate = startDate,
                                            EndDate = endDate,
                                            CreatedBy = UserID, 
                                            CreatedOn = DateTime.Now,
                                            IsActive = true,

                                        };

                                        objEntity.tbl_Project_Sprints.Add(spr);
                                        objEntity.SaveChanges();

                                        // This overwrites the model's start date, so later code in
                                        // this request sees the last sprint's end instead of the
                                        // project start.
                                        model.StartDate = endDate; // For loop
                                    }
                                }
                            }


                            int newUserID = 0;
                            if (ID > 0)
                            {  
                                // For each posted member, an existing user with the same email is
                                // reused; otherwise a user row is created and saved first to get
                                // its ID. Either way, one active membership row links that user to
                                // the new project. SingleOrDefault throws if several user rows
                                // share the email.
                                foreach (Login Users in model.Login)
                                {
                                    newUserID = 0;

                                    

                                            var tbl_User = objEntity.tbl_User.Where(t => t.UserMailID == Users.UserMailID).Select(t => t).SingleOrDefault();

                                            if (tbl_User == null)
                                            {
                                                tbl_User t_User = new tbl_User { UserName = Users.UserName, UserMailID = Users.UserMailID };

                                                objEntity.tbl_User.Add(t_User);
                                                objEntity.SaveChanges();

                                                newUserID = t_User.UserID;

                                                tbl_Project_TeamMembers TeamMem = new tbl_Project_TeamMembers
                                                {
                                                    ProjectID = ID,
                                                    UserID = newUserID,
                                                    CreatedBy =  UserID, 
                                                    CreatedOn = DateTime.Now,
                                                    IsActive = true
                                                };

                                                objEntity.tbl_Project_TeamMembers.Add(TeamMem);
                                                objEntity.SaveChanges();
                                            }
                                            else if (tbl_User.UserID > 0)
                                            {
                                                // Already a user
                                                tbl_Project_TeamMembers TeamMem = new tbl_Project_TeamMembers
                                                {
                                                    ProjectID = ID,
                                                    UserID = tbl_User.UserID,
                                                    CreatedBy =  UserID, 
                                                    CreatedOn = DateTime.Now,
                                                    IsActive = true
                                                };

                                                objEntity.tbl_Project_TeamMembers.Add(TeamMem);
                                                objEntity.SaveChanges();
                                            }
                                        
                                    
                                }


                                // The helpers skip entries with blank names, such as the
                                // placeholder rows, and save each added row themselves.
                                foreach (Milestone milestone in model.Milestones)
                                {
                                    AddMilestone(objEntity, milestone, ID, UserID);
                                }

                                foreach (KeyStakeholder keys in model.KeyStakeholder)
                                {
                                    AddKeyStakeholder(objEntity, keys, ID, UserID);
                                }

                                foreach (Persona persona in model.Persona)
                                {
                                    AddPersona(objEntity, persona, ID, UserID);
                                }
                                objEntity.SaveChanges();
                            }

                            // The created message is set only when the insert produced an ID and
                            // the project has a name.
                            if (ID > 0)
                            {
                                if (model.ProjectName != null)
                                {
                                    Session[SessionVariables.ProjectMessage] = "Project Created Successfully.";
                                }
                            }
                        }

                    }

                    // Update project 
                    if (model.ProjectID > 0)
                    {
                        // Runs only for a positive posted ProjectID. The create branch above
                        // leaves model.ProjectID at 0, so creating and updating never both run in
                        // one request.
                        using (RalrevioEntity objEntity = new RalrevioEntity())
                        {
                            // First Table
                            var p = objEntity.tbl_Project.Where(ProjectObj => ProjectObj.IsActive && ProjectObj.ProjectID == model.ProjectID).Select(ProjectObj => ProjectObj).SingleOrDefault();

                            int noofIterations = 0;
                            // Update Project
                            if (p != null)
                            {
                                // A missing iteration count becomes 0 here; the sprint section
                                // below treats a missing count as "do not touch sprints".
                                if (model.Iteration != null)
                                {
                                    noofIterations = Convert.ToInt32(model.Iteration);
                                }
                                else
                                {
                                    noofIterations = 0;
                                }
                                // The project is changed only if it is still active. Its start
                                // date always comes from the raw string, while the end date keeps
                                // its stored value when no string was posted.
                                p.ProjectName = model.ProjectName;
                                CultureInfo provider = new CultureInfo("en-US");
                                p.StartDate = Convert.ToDateTime(StartDate);
                                p.EndDate = EndDate == null ? p.EndDate : Convert.ToDateTime(EndDate);
                                p.NoOfIteration = noofIterations == 0 ? 0 : noofIterations;
                                p.IterationDuration = model.IterationDuration;
                                p.ModifiedOn = DateTime.Now;
                                p.ModifiedBy =  UserID;
                                p.ProductVision = model.ProductVision;
                                p.DefinitionOfDone = model.DefinitionOfDone;
                                p.ScaleID = model.ScaleID;
                                p.TShirtSizeID = model.TShirtSize;
                                objEntity.SaveChanges();
                                
                            }

                            // Update sprint
                            if (model.StartDate != null && model.EndDate != null && model.Iteration != null && model.IterationDuration != null)
                            {
                                // Loaded before the dates are reset, so the list holds every
                                // active sprint, including any deactivated further down.
                                List<tbl_Project_Sprints> sprints = objEntity.tbl_Project_Sprints.Where(SprintObj => SprintObj.IsActive && SprintObj.ProjectID == model.ProjectID).Select(SprintObj => SprintObj).ToList();
                                // Making sure everything else is the same, dates are not
                                DateTime startDate = DateTime.Now;
                                DateTime endDate = DateTime.Now;
                                int weeks = Convert.ToInt32(model.IterationDuration.Substring(0, 1));
                                // Every existing sprint gets new dates in list order, chained from
                                // the model's start date exactly as on creation; names stay as
                                // they were. After the loop, model.StartDate holds the end of the
                                // last existing sprint, and the add loop below continues from
                                // there.
                                foreach (tbl_Project_Sprints _sprint in sprints)
                                {
                                    startDate = Convert.ToDateTime(model.StartDate);
                                    endDate = startDate.AddDays(7 * weeks);
                                    _sprint.StartDate = startDate;
                                    _sprint.EndDate = endDate;
                                    objEntity.SaveChanges();
                                    model.StartDate = endDate;
                                }

                                // Inactivating removed sprints
                                int Number = Convert.ToInt32(model.Iteration);
                                // Check non present
                                if (Number < sprints.Count())
                                {
                                    // When fewer iterations are wanted than active sprints exist,
                                    // one sprint is removed per pass. Each pass re-queries the
                                    // active sprint with the highest SprintID. This finds a new
                                    // sprint each time because the previous one was deactivated
                                    // and saved. Example: with 5 sprints and 3 iterations, i runs
                                    // 5 then 4, which deactivates the two newest.
                                    for (int i = sprints.Count(); i > Number; i--)
                                    {
                                        tbl_Project_Sprints sprintToRemove = objEntity.tbl_Project_Sprints.Where(SprintObj => SprintObj.IsActive && SprintObj.ProjectID == model.ProjectID).OrderByDescending(SprintObj => SprintObj.SprintID).FirstOrDefault();

                                        sprintToRemove.IsActive = false;
                                        if (sprintToRemove.SprintID > 0)
                                        {
                                            // Backlog items in the removed sprint are deactivated
                                            // as well. The query does not filter on IsActive, so
                                            // items that are already inactive are set again.
                                            List<tbl_PBL> itemsToRemove = objEntity.tbl_PBL.Where(wItem => wItem.SprintID == sprintToRemove.SprintID).ToList();
                                            foreach (var item in itemsToRemove)
                                            {
                                                item.IsActive = false;
                                            }
                                        }

                                        objEntity.SaveChanges();

                                    }
                                }
                                else // add new sprints
                                {
                                    // When the counts are equal, this loop does not run. When more
                                    // iterations are wanted, new sprints are numbered from the old
                                    // count plus one. Example: 2 existing sprints of 2 weeks from
                                    // day 0 with 4 iterations become days 0–14 and 14–28, then
                                    // Sprint 3 on days 28–42 and Sprint 4 on days 42–56.
                                    for (int i = sprints.Count() + 1; i <= Convert.ToInt32(model.Iteration); i++)
                                    {
                                        startDate = Convert.ToDateTime(model.StartDate);

                                        endDate = startDate.AddDays(7 * weeks);

                                        tbl_Project_Sprints spr = new tbl_Project_Sprints();
                                        spr.ProjectID = model.ProjectID;
                                        spr.SprintName = "Sprint " + i;
                                        spr.StartDate = startDate;
                                        spr.EndDate = endDate;
                                        spr.CreatedBy =  UserID;
                                        spr.CreatedOn = DateTime.Now;
                                        spr.ModifiedBy = null;
                                        spr.ModifiedOn = null;
                                        spr.IsActive = true;
                                        objEntity.tbl_Project_Sprints.Add(spr);
                                        objEntity.SaveChanges();
                                        model.StartDate = endDate;
                                    }
                                }
                            }

                            // Team Members
                            List<int> Ids = model.Login.Select(s => s.UserID).ToList();
                            //Get all team members
                            var TeamMember = objEntity.tbl_Project_TeamMembers.Where(TeamMemberObj => !Ids.Contains(TeamMemberObj.UserID) && TeamMemberObj.IsActive && TeamMemberObj.ProjectID == model.ProjectID).Select(TeamMemberObj => TeamMemberObj).ToList();
                            // An active membership whose user ID is not among the posted members'
                            // UserIDs counts as removed. Each one is fetched again by TeamMemberID
                            // and deactivated. Its project, user and creation fields are written
                            // back unchanged, and the modifier is stamped.
                            if (TeamMember != null)
                            {
                                foreach (tbl_Project_TeamMembers TeamMemDetails in TeamMember)
                                {
                                    if (TeamMemDetails != null)
                                    {
                                        var TeamMemberObj = objEntity.tbl_Project_TeamMembers.Where(tm => tm.ProjectID == model.ProjectID && tm.TeamMemberID == TeamMemDetails.TeamMemberID).SingleOrDefault();
                                        {
                                            if (TeamMemberObj != null)
                                            {
                                                TeamMemberObj.ProjectID = model.ProjectID;
                                                TeamMemberObj.UserID = TeamMemDetails.UserID;
                                                TeamMemberObj.CreatedBy = TeamMemDetails.CreatedBy;
                                                TeamMemberObj.CreatedOn = TeamMemDetails.CreatedOn;
                                                TeamMemberObj.ModifiedBy =  UserID;
                                                TeamMemberObj.ModifiedOn = DateTime.Now;
                                                TeamMemberObj.IsActive = false;

                                                objEntity.SaveChanges();
                                            }
                                        }
                                    }
                                }
                            }

                            // Updating login details
                            foreach (Login UserDetails in model.Login)
                            {
                                // The user row with the posted UserID, if any, gets the posted
                                // email and name. User rows are shared by every project that links
                                // them, so the change shows wherever that user appears.
                                if (UserDetails != null)
                                {
                                    var TeamMemberOBJ = objEntity.tbl_User.Where(l => l.UserID == UserDetails.UserID).SingleOrDefault();

                                    if (TeamMemberOBJ != null)
                                    {
                                        TeamMemberOBJ.UserMailID = UserDetails.UserMailID;
                                        TeamMemberOBJ.UserName = UserDetails.UserName;
                                        objEntity.SaveChanges();
                                    }

                                    // for the mail
                                    var Users = objEntity.tbl_User.Where(LoginObj => LoginObj.UserMailID == UserDetails.UserMailID).FirstOrDefault();
                                    // Next, the user is looked up by the posted email. If one is
                                    // found, a membership is added when this project has no active
                                    // membership for the posted UserID, and the new row uses the
                                    // ID found by email. If no user has that email, a user row is
                                    // created, saved to get its ID, then linked to the project.
                                    if (Users != null)
                                    {
                                        if (Users.UserID > 0)
                                        {
                                            var tbl_Teammember = objEntity.tbl_Project_TeamMembers.Where(TeamMemberObj => TeamMemberObj.UserID == UserDetails.UserID && TeamMemberObj.IsActive && TeamMemberObj.ProjectID == model.ProjectID).FirstOrDefault();
                                            if (tbl_Teammember == null)
                                            {
                                                tbl_Project_TeamMembers newTeamMember = new tbl_Project_TeamMembers();
                                                newTeamMember.ProjectID = model.ProjectID;
                                                newTeamMember.UserID = Users.UserID;
                                                newTeamMember.CreatedBy =  UserID;
                                                newTeamMember.CreatedOn = DateTime.Now;
                                                newTeamMember.ModifiedBy = null;
                                                newTeamMember.ModifiedOn = null;
                                                newTeamMember.IsActive = true;

                                                objEntity.tbl_Project_TeamMembers.Add(newTeamMember);
                                                objEntity.SaveChanges();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int newUserID = 0;

                                        if (UserDetails != null)
                                        {
                                            tbl_User newUser = new tbl_User();
                                            newUser.UserMailID = UserDetails.UserMailID;
                                            newUser.UserName = UserDetails.UserName;

                                            objEntity.tbl_User.Add(newUser);
                                            objEntity.SaveChanges();
                                            newUserID = newUser.UserID;

                                            if (newUserID > 0)
                                            {
                                                tbl_Project_TeamMembers newTeamMember = new tbl_Project_TeamMembers();
                                                newTeamMember.ProjectID = model.ProjectID;
                                                newTeamMember.UserID = newUserID;
                                                newTeamMember.CreatedBy = UserID;
                                                newTeamMember.CreatedOn = DateTime.Now;
                                                newTeamMember.ModifiedBy = null;
                                                newTeamMember.ModifiedOn = null;
                                                newTeamMember.IsActive = true;
                                                objEntity.tbl_Project_TeamMembers.Add(newTeamMember);
                                                objEntity.SaveChanges();
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // A null entry in the posted list creates a user from the
                                    // model's single UserMailID and UserName fields and links that
                                    // user to the project.
                                    int newUserID = 0;

                                    tbl_User newUser = new tbl_User();
                                    newUser.UserMailID = model.UserMailID;
                                    newUser.UserName = model.UserName;
                                    objEntity.tbl_User.Add(newUser);
                                    objEntity.SaveChanges();
                                    newUserID = newUser.UserID;

                                    if (newUserID > 0)
                                    {
                                        tbl_Project_TeamMembers newTeamMember = new tbl_Project_TeamMembers();
                                        newTeamMember.ProjectID = model.ProjectID;
                                        newTeamMember.UserID = newUserID;
                                        newTeamMember.CreatedBy =  UserID;
                                        newTeamMember.CreatedOn = DateTime.Now;
                                        newTeamMember.ModifiedBy = null;
                                        newTeamMember.ModifiedOn = null;
                                        newTeamMember.IsActive = true;
                                        objEntity.tbl_Project_TeamMembers.Add(newTeamMember);
                                        objEntity.SaveChanges();
                                    }
                                }

                            }

                            // Milestones
                            var milestones = objEntity.tbl_Project_MileStone.Where(x => x.ProjectID == model.ProjectID && x.IsActive == true).Select(x => x).ToList();

                            // Copies the project's active milestones into Milestone objects so
                            // their IDs can be compared with the posted ones. The query runs once
                            // here, and this copy stays fixed while rows are changed below.
                            List<Milestone> milestonesNew =
                                milestones.Select(x => new Milestone
                                {
                                    ProjectID = x.ProjectID,
                                    Name = x.MileStoneName,
                                    CreatedBy = x.CreatedBy,
                                    CreatedDT = x.CreatedOn,
                                    IsActive = x.IsActive,
                                    MilestoneDate = x.MileStoneDate,
                                    MilestoneID = (long)x.MileStoneID,
                                    ModifiedBy = x.ModifiedBy,
                                    ModifiedDT = x.ModifiedOn
                                }).ToList();

                            // First pass, over the stored milestones. A milestone missing from the
                            // posted list is deactivated, and one that is present takes the posted
                            // name. Both get their stored date written back and a modifier stamp.
                            // SingleOrDefault throws if two posted rows carry the same ID.
                            foreach (var milestone in milestonesNew)
                            {
                                var milestoneObj = objEntity.tbl_Project_MileStone.Where(m => m.MileStoneID == (int)milestone.MilestoneID).SingleOrDefault();

                                if (milestone.MilestoneID > 0)
                                {
                                    if (milestoneObj != null)
                                    {
                                        if (model.Milestones.SingleOrDefault(x => x.MilestoneID == milestone.MilestoneID) == null)
                                        {
                                            milestoneObj.IsActive = false;
                                        }
                                        else
                                        {
                                            milestoneObj.MileStoneName = model.Milestones.SingleOrDefault(x => x.MilestoneID == milestone.MilestoneID).Name;
                                        }
                                        milestoneObj.ModifiedBy =  UserID;
                                        milestoneObj.MileStoneDate = milestone.MilestoneDate;
                                        milestoneObj.ModifiedOn = DateTime.Now;
                                        objEntity.SaveChanges();
                                    }

                                }
                            }

                            // Second pass, over the posted milestones. An ID with no active stored
                            // milestone, such as 0, is added as new through AddMilestone, which
                            // skips blank names. A matching ID takes the posted name and date, so
                            // this is where date changes take effect. Marking the entry Modified
                            // makes Entity Framework write all of its columns.
                            foreach (var milestone in model.Milestones)
                            {

                                if (milestonesNew.SingleOrDefault(x => x.MilestoneID == milestone.MilestoneID) == null)
                                {
                                    AddMilestone(objEntity, milestone, model.ProjectID, UserID);
                                }
                                else
                                {
                                    var milestoneobj = objEntity.tbl_Project_MileStone.Where(m => m.MileStoneID == milestone.MilestoneID).Select(m => m).FirstOrDefault();
                                    milestoneobj.MileStoneName = milestone.Name;
                                    milestoneobj.MileStoneDate = milestone.MilestoneDate;
                                    milestoneobj.ModifiedBy =  UserID;
                                    milestoneobj.ModifiedOn = DateTime.Now;
                                    objEntity.Entry(milestoneobj).State = EntityState.Modified;
                                    objEntity.SaveChanges();
                                }
                            }
                            objEntity.SaveChanges();


                            // KeyStakeholder 
                            var stakeholders = objEntity.tbl_Project_StakeHolders.Where(x => x.ProjectID == model.ProjectID && x.IsActive == true).Select(x => new KeyStakeholder { Name = x.StakeHolderName, CreatedBy = x.CreatedBy, CreatedDT = x.CreatedOn, IsActive = x.IsActive, KeyStakeholderID = x.StakeHolderID, ProjectID = x.ProjectID, ModifiedBy = x.ModifiedBy, ModifiedDT = x.ModifiedOn }).ToList();

                            // Stakeholders follow the same first pass: stored entries missing from
                            // the post are deactivated, and present ones take the posted name. The
                            // second pass below only adds entries whose ID matches no stored one.
                            foreach (var ks in stakeholders)
                            {
                                var stakeholder = objEntity.tbl_Project_StakeHolders.Where(x => x.StakeHolderID == (int)ks.KeyStakeholderID).SingleOrDefault();

                                if (ks.KeyStakeholderID > 0)
                                {
                                    if (stakeholder != null)
                                    {
                                        if (model.KeyStakeholder.SingleOrDefault(x => x.KeyStakeholderID == ks.KeyStakeholderID) == null)
                                        {
                                            stakeholder.IsActive = false;

                                        }
                                        else
                                        {
                                            stakeholder.StakeHolderName = model.KeyStakeholder.SingleOrDefault(x => x.KeyStakeholderID == ks.KeyStakeholderID).Name;
                                        }
                                        stakeholder.ModifiedBy =  UserID;
                                        stakeholder.ModifiedOn = DateTime.Now;
                                        objEntity.SaveChanges();
                                    }
                                }
                            }

                            // Posted stakeholders with an ID not among the stored active ones,
                            // including placeholders with ID 0, go to AddKeyStakeholder, which
                            // drops blank names.
                            foreach (var keystone in model.KeyStakeholder)
                            {
                                if (stakeholders.SingleOrDefault(x => x.KeyStakeholderID == keystone.KeyStakeholderID) == null)
                                {
                                    AddKeyStakeholder(objEntity, keystone, model.ProjectID, UserID);
                                }
                            }

                            // Persona 
                            var personas = objEntity.tbl_Project_Persona.Where(x => x.ProjectID == model.ProjectID && x.IsActive == true).Select(x => new Persona { Name = x.PersonaName, CreatedBy = x.CreatedBy, CreatedDT = x.CreatedOn, IsActive = x.IsActive, PersonaID = x.PersonaID, ProjectID = x.ProjectID, ModifiedBy = x.ModifiedBy, ModifiedDT = x.ModifiedOn }).ToList();

                            // Personas are reconciled the same way: missing ones are deactivated
                            // and present ones renamed in this pass.
                            foreach (var ps in personas)
                            {
                                var persona = objEntity.tbl_Project_Persona.Where(x => x.PersonaID == (int)ps.PersonaID).SingleOrDefault();

                                if (ps.PersonaID > 0)
                                {
                                    if (persona != null)
                                    {
                                        if (model.Persona.SingleOrDefault(x => x.PersonaID == ps.PersonaID) == null)
                                        {
                                            persona.IsActive = false;
                                        }
                                        else
                                        {
                                            persona.PersonaName = model.Persona.SingleOrDefault(x => x.PersonaID == ps.PersonaID).Name;
                                        }
                                        persona.ModifiedBy =  UserID;
                                        persona.ModifiedOn = DateTime.Now;
                                        objEntity.SaveChanges();
                                    }
                                }
                            }
                            // Posted personas with an unmatched ID are added, and blank names are
                            // skipped by AddPersona.
                            foreach (var persona in model.Persona)
                            {
                                if (personas.SingleOrDefault(x => x.PersonaID == persona.PersonaID) == null)
                                {
                                    AddPersona(objEntity, persona, model.ProjectID, UserID);
                                }
                            }

                            // SAving the details
                            objEntity.SaveChanges();
                            // After an update, the status message is set and Session's current
                            // project is cleared, then chosen again below.
                            Session[SessionVariables.ProjectMessage] = "Project Updated Successfully.";
                            // Session Variables
                            Session[SessionVariables.ConfirmMsg] = 0;
                            Session[SessionVariables.ProjectID] = null;
                            Session[SessionVariables.ProjectName] = null;
                            // A missing session user converts to 0; the user row is then read to
                            // get the ID used for choosing a project.
                            int userId = Convert.ToInt32(Session[SessionVariables.UserID]);
                            RegisterModel registerModel = new RegisterModel();
                            //Get default project from Users table based on this user
                            var Uuser = objEntity.tbl_User.Where(t => t.UserID == userId).Select(t => t).FirstOrDefault();
                            userId = Uuser.UserID;
                            // Session Variables
                            var pIDs = objEntity.tbl_Project.Where(t => t.IsActive && t.CreatedBy == userId).Select(t => t).OrderByDescending(modl => modl.CreatedBy).ToList().LastOrDefault();

                            // The first choice is an active project this user created. The filter
                            // fixes CreatedBy to this user, so the descending sort on CreatedBy
                            // leaves the row order to the database, and LastOrDefault takes the
                            // final row returned. Without such a project, one where the user is an
                            // active member is used instead. There the sort puts the lowest
                            // creator ID last, so that project is chosen. If neither exists,
                            // Session keeps no project.
                            tbl_Project proj = null;
                            if (pIDs != null)
                            {
                                Session[SessionVariables.ProjectID] = pIDs.ProjectID;
                                Session[SessionVariables.ProjectName] = pIDs.ProjectName;
                            }
                            else
                            {
                                //get projectID for this teammember
                                proj = (from teamMember in objEntity.tbl_Project_TeamMembers
                                        join project in objEntity.tbl_Project on teamMember.ProjectID equals project.ProjectID
                                        where project.IsActive && teamMember.IsActive && teamMember.UserID == userId
                                        select project).OrderByDescending(modl => modl.CreatedBy).ToList().LastOrDefault();
                                if (proj != null)
                                {
                                    Session[SessionVariables.ProjectID] = proj.ProjectID;
                                    Session[SessionVariables.ProjectName] = proj.ProjectName;
                                }

                            }
                        }

                    }

                }
                // Both creation and update end with a redirect to the Home dashboard. The Session
                // message set above is still there after the redirect.
                FillIteration();
                return RedirectToAction("DashBoard", "Home");
            }
            // Reached when the command is neither Create nor Save, with the posted model shown
            // again.
            FillIteration();
            return View("AddProject", model);
        }

        #region Private Methods

        /// <summary>
        /// Inserts an active stakeholder row for the project and saves it at once. This happens
        /// only when the name has non-whitespace characters; null and blank names are ignored
        /// without error, which is how placeholder rows are dropped.
        /// </summary>
        private void AddKeyStakeholder(RalrevioEntity objEntity, KeyStakeholder keys, int ProjectID, int CreatedBy)
        {
            if (keys.Name != null && keys.Name.Trim() != "" && String.IsNullOrEmpty(keys.Name.Trim()) == false)
            {
                tbl_Project_StakeHolders SH = new tbl_Project_StakeHolders()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now,
                    IsActive = true,
                    StakeHolderName = keys.Name
                };

                objEntity.tbl_Project_StakeHolders.Add(SH);
                objEntity.SaveChanges();
            }
        }

        /// <summary>
        /// Takes an IxranorDbContext instead and follows the same blank-name rule. It adds a
        /// KeyStakeholder model object to that context's set but does not save, so nothing is
        /// written until SaveChanges is called on that context.
        /// </summary>
        private void AddKeyStakeholder(IxranorDbContext dbConnection, KeyStakeholder keys, int ProjectID, int CreatedBy)
        {
            if (keys.Name != null && keys.Name.Trim() != "" && String.IsNullOrEmpty(keys.Name.Trim()) == false)
            {
                KeyStakeholder SH = new KeyStakeholder()
                {
                    ProjectID = ProjectID,
                    Name = keys.Name,
                    IsActive = true,
                    CreatedBy = CreatedBy,
                    CreatedDT = DateTime.Now,
                    ModifiedBy = null,
                    ModifiedDT = null,
                };

                dbConnection.KeyStakeholder.Add(SH);
            }
        }

        /// <summary>
        /// Inserts an active milestone with the posted name and date, which may be null, and saves
        /// at once. Entries whose name is null or only whitespace are skipped.
        /// </summary>
        private void AddMilestone(RalrevioEntity objEntity, Milestone mileStone, int ProjectID, int CreatedBy)
        {
            if (mileStone.Name != null && mileStone.Name.Trim() != "" && String.IsNullOrEmpty(mileStone.Name.Trim()) == false)
            {
                tbl_Project_MileStone M = new tbl_Project_MileStone()
                {
                    ProjectID = ProjectID,
                    MileStoneName = mileStone.Name,
                    MileStoneDate = mileStone.MilestoneDate,
                    IsActive = true,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now
                };
                objEntity.tbl_Project_MileStone.Add(M);
                objEntity.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts an active persona row and saves at once, skipping entries whose name is null or
        /// only whitespace.
        /// </summary>
        private void AddPersona(RalrevioEntity objEntity, Persona persona, int ProjectID, int CreatedBy)
        {
            if (persona.Name != null && persona.Name.Trim() != "" && String.IsNullOrEmpty(persona.Name.Trim()) == false)
            {
                tbl_Project_Persona P = new tbl_Project_Persona()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now,
                    PersonaName = persona.Name,
                    IsActive = true
                };
                objEntity.tbl_Project_Persona.Add(P);
                objEntity.SaveChanges();
            }
        }

        #endregion

        /// <summary>
        /// Returns the partial view for one more team-member row, with the given ID set as its
        /// UserID. On update, SaveProject uses that UserID to look up the user and the membership.
        /// </summary>
        public ActionResult NewTeamMember(int ID)
        {
            Login model = new Login()
            {
                UserID = ID

            };
            return View("Partial/NewTeamMember", model);
        }

        /// <summary>
        /// Returns the partial view for one more milestone row with the given ID. On update, an ID
        /// that matches no stored active milestone is inserted as new.
        /// </summary>
        public ActionResult NewMilestone(int ID)
        {
            Milestone model = new Milestone()
            {
                MilestoneID = ID

            };
            return View("Partial/NewMilestone", model);
        }

        /// <summary>
        /// Returns the partial view for one more persona row. Its PersonaID is matched against
        /// stored personas on save, and unmatched IDs are added.
        /// </summary>
        public ActionResult NewPersona(int ID)
        {
            Persona model = new Persona()
            {
                PersonaID = ID

            };
            return View("Partial/NewPersona", model);
        }

        /// <summary>
        /// Returns the partial view for one more stakeholder row, whose ID decides on save whether
        /// it renames a stored stakeholder or is added.
        /// </summary>
        public ActionResult NewStakeholder(int ID)
        {
            KeyStakeholder model = new KeyStakeholder()
            {
                KeyStakeholderID = ID

            };
            return View("Partial/NewKeyStakeholder", model);
        }

        /// <summary>
        /// Returns false when an active project with the given name exists and true otherwise.
        /// SingleOrDefault throws if more than one active project shares the name.
        /// </summary>
        public bool CheckProjectExists(string name)
        {
            using (RalrevioEntity objEntity = new RalrevioEntity())
            {
                if (objEntity.tbl_Project.SingleOrDefault(x => x.ProjectName == name && x.IsActive == true) != null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Empties the status message kept in Session, which the other actions set after deleting,
        /// creating or updating.
        /// </summary>
        public void ClearMessage()
        {
            Session[SessionVariables.ProjectMessage] = "";
        }

        public PartialViewResult ShowMessageBox()
        {
            string Message = "test";

            // Wraps the message in a MessageBoxDetails model for the ShowMessgeBox partial view.
            MessageBoxDetails model = new MessageBoxDetails() { Message = Message };

            return PartialView("ShowMessgeBox", model);
        }

        #region Dash Board

        /// <summary>
        /// A second data context, created with each controller instance and kept for its lifetime.
        /// The actions above open their own RalrevioEntity contexts in using blocks instead.
        /// </summary>
        IxranorDbContext dbConnection = new IxranorDbContext();
        #endregion

        /// <summary>
        /// MVC disposes the controller after the request. When disposing is true, the held context
        /// is released before the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) dbConnection.Dispose();
            base.Dispose(disposing);
        }


    }

}
