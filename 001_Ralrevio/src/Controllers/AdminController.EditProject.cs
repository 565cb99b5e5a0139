/*
 * Builds the model for the project edit form. For a positive id it loads the active project, its
 * active team members, milestones, key stakeholders and personas into one ProjectDetails, and
 * records the project id and name in session; otherwise the form gets an empty model.
 * FillIteration runs first so the view's dropdown lists exist in ViewBag. The form posts to
 * SaveProject, whose Save path hands the model to EditProjectmid. EditProjectmid reconciles each
 * list against these same tables and later clears the session values set here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ralrevio.Filters;
using Ralrevio.Models;
using Ralrevio.DataManager;
using Ralrevio.Models.Common;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Tables;
using PS.Helpers;
using System.Data.Entity;
using System.Security.Cryptography;
using System.Data;

namespace Ralrevio.Controllers
{
    public partial class AdminController : Controller
    {
        public ActionResult EditProject(int ProjectID)
        {
            FillIteration();
            ProjectDetails objProject = new ProjectDetails();
            if (ProjectID > 0)
            {
                // Clearing ModelState makes the view show the values loaded below rather than any
                // values carried in from the request.
                ModelState.Clear();
                // Only an active project matches. SingleOrDefault gives null when none does, which
                // leaves the empty model, and throws if more than one row matches.
                var lstProject = objEntity.tbl_Project.Where(p => p.IsActive && p.ProjectID == ProjectID).Select(p => p).SingleOrDefault();

                // Active memberships of this project joined to their user rows; the list may be
                // empty and is only read once the project is found.
                List<tbl_User> li = (from TeamObj in objEntity.tbl_Project_TeamMembers
                            join UserObj in objEntity.tbl_User
                 on TeamObj.UserID equals UserObj.UserID
                 where TeamObj.IsActive == true && TeamObj.ProjectID == ProjectID
                 select UserObj).ToList();

                if (lstProject != null)
                {
                    objProject.Login=new List<Login>();
                    objProject.ProjectID = lstProject.ProjectID;
                    objProject.ProjectName = lstProject.ProjectName;
                    objProject.StartDate = lstProject.StartDate;
                    objProject.EndDate = lstProject.EndDate;
                    objProject.IterationDuration = lstProject.IterationDuration;
                    objProject.Iteration = lstProject.NoOfIteration.ToString();
                    objProject.ProductVision = lstProject.ProductVision;
                    objProject.DefinitionOfDone = lstProject.DefinitionOfDone;
                    // .Value throws when the stored ScaleID is null, so a project without a scale
                    // cannot be opened here.
                    objProject.ScaleID = lstProject.ScaleID.Value;
                    // Convert.ToInt32 turns a null size id into 0.
                    objProject.TShirtSize = Convert.ToInt32(lstProject.TShirtSizeID);

                    // EditProjectmid clears these session values again after a successful update.
                    Session[SessionVariables.ProjectID] = lstProject.ProjectID;

                    Session[SessionVariables.ProjectName] = lstProject.ProjectName;

                    if (li != null && li.Count > 0)
                    {
                        foreach (tbl_User user in li)
                        {
                            Login objLogin = new Login
                            {
                                UserID = user.UserID,
                                UserMailID = user.UserMailID,
                                UserName = user.UserName
                            };
                            objProject.Login.Add(objLogin);
                        }

                        // The first member is also copied to the top-level user fields.
                        // EditProjectmid falls back on these fields when a posted team-member
                        // entry is null.
                        objProject.UserMailID = li[0].UserMailID;
                        objProject.UserName = li[0].UserName;
                        objProject.UserID = li[0].UserID;

                    }

                    objProject.Milestones = new List<Milestone>();
                    var lstMilestone = objEntity.tbl_Project_MileStone.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new Milestone()
                    {
                        ProjectID = x.ProjectID,
                        Name = x.MileStoneName,
                        CreatedBy = x.CreatedBy,
                        CreatedDT = x.CreatedOn,
                        IsActive = x.IsActive,
                        MilestoneDate = x.MileStoneDate,
                        MilestoneID = x.MileStoneID
                    }).ToList();

                    // With no active milestone, one row with id 0 and an empty name is added so
                    // the form shows a blank row. On save, id 0 matches no stored milestone and
                    // AddMilestone skips the empty name, so nothing is written unless the user
                    // fills it in.
                    if (lstMilestone != null && lstMilestone.Count > 0)
                    {
                        objProject.Milestones = lstMilestone;
                    }
                    else
                    {
                        Milestone milestoneForNewRow = new Milestone() { MilestoneID = 0, Name = "" };
                        objProject.Milestones.Add(milestoneForNewRow);
                    }

                    objProject.KeyStakeholder = new List<KeyStakeholder>();
                    var lstKeystakeholder= objEntity.tbl_Project_StakeHolders.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new KeyStakeholder()
                    {
                        Name = x.StakeHolderName,
                        CreatedBy = x.CreatedBy,
                        CreatedDT = x.CreatedOn,
                        IsActive = x.IsActive,
                        KeyStakeholderID = x.StakeHolderID,
                        ProjectID = x.ProjectID
                    }).ToList();

                    // Same blank-row rule as milestones: id 0 and an empty name render an empty
                    // input that is only inserted once it is given a name.
                    if (lstKeystakeholder != null && lstKeystakeholder.Count > 0)
                    {
                        objProject.KeyStakeholder = lstKeystakeholder;
                    }
                    else
                    {
                        KeyStakeholder objStakeholder = new KeyStakeholder() { KeyStakeholderID = 0, Name = "" };
                        objProject.KeyStakeholder.Add(objStakeholder);
                    }
                    objProject.Persona = new List<Persona>();
                    var lstPersona = objEntity.tbl_Project_Persona.Where(x => x.ProjectID == lstProject.ProjectID && x.IsActive == true).Select(x => new Persona()
                    {
                        Name = x.PersonaName,
                        CreatedBy = x.CreatedBy,
                        CreatedDT = x.CreatedOn,
                        IsActive = x.IsActive,
                        PersonaID = x.PersonaID,
                        ProjectID = x.ProjectID
                    }).ToList();

                    // Same blank-row rule for personas.
                    if (lstPersona != null && lstPersona.Count > 0)
                    {
                        objProject.Persona = lstPersona;


                    }
                    else
                    {
                        Persona objPersona = new Persona() { PersonaID = 0, Name = "" };
                        objProject.Persona.Add(objPersona);
                    }
                }
            }
            // The status message is reset on each load; EditProjectmid sets it after a successful
            // update.
            Session[SessionVariables.ProjectMessage] = "";
            return View("EditProject", objProject);
        }
    }
}
