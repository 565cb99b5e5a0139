/*
 * Private helpers for the admin forms, the session login actions, and the project form's post
 * handler. FillIteration loads the dropdown lists into ViewBag and is called before each render of
 * the EditProject view. SaveProject validates a posted ProjectDetails. On Create it stashes the
 * model in TempData and session and sends the user to the subscription page; on Save it hands the
 * model to EditProjectmid to be written. ChangePassword checks the current password against the
 * stored hash before replacing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using Ralrevio.DataManager;
using System.Web.UI;
using System.Transactions;
using Ralrevio.Models;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Helper;
using System.Text.RegularExpressions;
using Ralrevio.Models.Common;
using Ralrevio.Models.Plans;
using Ralrevio.Models.Tables;
using Microsoft.Win32;
using Microsoft.AspNet.SignalR;

namespace Ralrevio.Controllers
{
    public partial class AdminController : Controller
    {
        #region Private methods

        private void FillIteration()
        {
            List<GlobalData> lstGlobalData = new List<GlobalData>();

            // A separate context is used for the master lookups and disposed at the end of the
            // block, apart from the controller's objEntity.
            using (RalrevioEntity entObj = new RalrevioEntity())
            {
                // Iteration counts 1 to 50 from postIterations, each used as both text and value.
                ViewBag.lstGlobalData = new SelectList(postIterations().Select(t => t.Value).ToList());
                ViewBag.lstIterationDuration = new SelectList(entObj.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.Iteration_Duration).Select(t => t.MasterName).ToList(), "Description");
                // Scale and T-shirt size lists use the master row id as value and its name as
                // text; only active rows of the matching master type appear.
                ViewBag.lstScale = new SelectList(entObj.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.Scale).Select(t => new { ScaleID = t.MasterID, Description = t.MasterName }).ToList(), "ScaleID", "Description");
                ViewBag.lstTShirtSize = new SelectList(entObj.tbl_Master.Where(t => t.IsActive == true && t.MasterTypeID == (int)MasterTableType.TShirtSize).Select(t => new { TShirtSizeID = t.MasterID, Description = t.MasterName }).ToList(), "TShirtSizeID", "Description");
            }
        }

        /// <summary>
        /// Maps each whole number from 1 to 50 to itself; the keys are distinct, so Add never meets
        /// a duplicate.
        /// </summary>
        public Dictionary<int, int> postIterations()
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();

            try
            {
                for (int i = 1; i <= 50; i++)
                {
                    dictionary.Add(i, i);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dictionary;
        }

        #endregion
        #region Authentication Actions
        public ActionResult Logout()
        {
            // Emptying and then abandoning the session drops every stored value, including the
            // user id the other actions read.
            Session.Clear();
            Session.RemoveAll();
            Session.Abandon();
            return RedirectToAction("Login", "Admin");
        }
        
        public ActionResult ChangePassword()
        {
            ChangePassword objModel = new ChangePassword();
            // Session["UserID"].ToString() throws NullReferenceException when no user id is in
            // session.
            objModel.AccountID = Convert.ToInt32(Session["UserID"].ToString());
            return View(objModel);
        }

        [HttpPost]
        public ActionResult ChangePassword(ChangePassword ch)
        {
            if (ModelState.IsValid)
            {
                int accountid = Convert.ToInt32(Session["UserID"].ToString());
                // The account must match both the session's id and MD5Hash of the entered current
                // password. A wrong password gives null and the status message below.
                string chaPass = MD5Hash(ch.CurrentPassword);
                AdminAccount account = objEntity.AdminAccounts.FirstOrDefault(c => c.AccountID == accountid && c.Password == chaPass);
                if (account != null && account.Password == chaPass)
                {

                    // The new password is stored through the same MD5Hash call, so the next check
                    // here can compare it.
                    account.Password = MD5Hash(ch.NewPassword);
                    objEntity.SaveChanges();
                    TempData[SessionVariables.AdminMessage] = "Password Changed Succesfully.";
                    return RedirectToAction("Dashboard", "Admin");

                }
                else
                {
                    ch.status = "Current Password doesn't match our records.";
                    return View(ch);
                }
            }
            // An invalid model renders the view without a model object.
            return View();
        }
        #endregion

        #region Project Actions

        [HttpPost]
        public ActionResult SaveProject(ProjectDetails model, string Command, string StartDate, string EndDate)
        {
            bool isSave = true;
            int userid = 0;

            if (Session[SessionVariables.UserID] != null)
            {
                userid = Convert.ToInt32(Session[SessionVariables.UserID]);
            }
            try
            {
                // Cancel leaves before any validation runs.
                if (Command == "Cancel")
                {
                    return RedirectToAction("DashBoard", "Admin");
                }
                if (model != null)
                {
                    // Each failed rule sets isSave to false and adds an error, so every problem is
                    // reported together instead of stopping at the first.
                    if (model.ProjectName == null || model.ProjectName.Trim().Length == 0)
                    {
                        isSave = false;
                        ModelState.AddModelError("ProjectName", "Project Name is required.");
                    }
                    if (model.ScaleID <= 0)
                    {
                        isSave = false;
                        ModelState.AddModelError("ScaleID", "Scale required.");
                    }
                    if(model.StartDate == null)
                        {
                            isSave = false;
                            ModelState.AddModelError("StartDate", "Project Start date is required.");
                        }

                    // Every team member needs an address matching the pattern and a name; a null
                    // address skips the pattern test.
                    for (int i = 0; i < model.Login.Count(); i++)
                    {
                        if (model.Login[i].UserMailID == null)
                        {
                            isSave = false;
                            ModelState.AddModelError("UserMailID", "Email is required.");
                        }
                        else if (!Regex.IsMatch(model.Login[i].UserMailID, @"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$"))
                        {
                            isSave = false;
                            ModelState.AddModelError("UserMailID", "Email format is invalid.");
                        }

                        if (model.Login[i].UserName == null)
                        {
                            isSave = false;
                            ModelState.AddModelError("UserName", "Team Member Name is required.");
                        }
                    }

                    // Each pair i < j is compared once. With three members the pairs are (0,1),
                    // (0,2) and (1,2), and each equal pair adds its own error under the UserMailID
                    // key.
                    for (int i = 0; i < model.Login.Count(); i++)
                    {
                        for (int j = i + 1; j < model.Login.Count(); j++)
                        {
                            if (model.Login[i].UserMailID == model.Login[j].UserMailID)
                            {
                                isSave = false;
                                ModelState.AddModelError("UserMailID", "Email format is invalid.");
                            }
                        }
                    }
                }
                else
                {
                    isSave = false;
                    ModelState.AddModelError("ProjectName", "Project Name is Required.");
                }

                // A new project (id 0 or less) may not reuse the name of any active project. An
                // existing one is only compared with other projects, so keeping its own name
                // passes.
                if (model.ProjectID <= 0)
                {
                    using (RalrevioEntity portalEntity = new RalrevioEntity())
                    {
                        var project = portalEntity.tbl_Project.Where(t => t.ProjectName == model.ProjectName && t.IsActive == true).Select(t => t).ToList();
                        if (project != null && project.Count > 0 && model.ProjectID <= 0)
                        {
                            isSave = false;
                            ModelState.AddModelError("ProjectName", "Project Name already existis.");
                        }
                    }
                }
                else
                {
                    using (RalrevioEntity portalEntity = new RalrevioEntity())
                    {
                        var project = portalEntity.tbl_Project.Where(t => t.IsActive == true && t.ProjectName == model.ProjectName && t.ProjectID != model.ProjectID).Select(t => t).ToList();
                        if (project != null && project.Count > 0)
                        {
                            isSave = false;
                            ModelState.AddModelError("ProjectName", "Project Name already existis.");
                        }
                    }
                }

                // A milestone dated before the project start adds an error on that row, keyed by
                // its index such as "Milestones[2].MilestoneDate", and another on StartDate.
                for (Int32 i = 0; i < model.Milestones.Count; i++)
                {
                    var milestone = model.Milestones[i];
                    if (milestone.MilestoneDate < model.StartDate)
                    {
                        isSave = false;
                        ModelState.AddModelError("Milestones[" + i + "].MilestoneDate", "Milestone date should be after project start date.");
                        ModelState.AddModelError("StartDate", "Project start date should be less than Milestone date.");
                    }

                }

                // Errors re-show the form, and FillIteration reloads the dropdown lists because
                // ViewBag starts empty on every request.
                if (!isSave)
                {
                    FillIteration();
                    return View("EditProject", model);
                }
                if (Command == "Create")
                {
                    // Each value is kept both in TempData, which lasts until read in a later
                    // request, and in session, which lasts until cleared, for the subscription
                    // step to pick up.
                    TempData["model"] = model;
                    Session["ProjectModel"] = model;
                    TempData["Command"] = Command;
                    Session["Command"] = Command;
                    TempData["StartDate"] = StartDate;
                    Session["StartDate"] = StartDate;
                    TempData["EndDate"] = EndDate;
                    Session["EndDate"] = EndDate;

                    // The limit of 15 members is checked after the values are stashed; at 16 or
                    // more the form is shown again with a model-level error.
                    if (model.Login.Count() <= 15)
                    {
                        return RedirectToAction("Subscribe", "Plan", new AuthorizeNETRequestModel());
                    }
                    else
                    {
                        ModelState.AddModelError("", "Team Members should not be more than 15.");
                        FillIteration();
                        return View("EditProject", model);
                    }

                }
                else if (Command == "Save")
                {
                    // EditProjectmid validates again and writes the changes. The view it may
                    // return is not used, so this path always redirects to the dashboard.
                    EditProjectmid(model, Command, StartDate, EndDate);
                    return RedirectToAction("DashBoard", "Admin");
                }
                else
                {
                    // Any other command value re-shows the form as posted.
                    FillIteration();
                    return View("EditProject", model);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
