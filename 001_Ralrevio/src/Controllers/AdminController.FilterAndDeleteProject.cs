/*
 * Admin dashboard and project deletion over the project and subscription tables, both through the
 * shared objEntity context. Dashboard lists projects that have an active subscription, computes
 * three counts, and narrows the list by a filter code. DeleteProject soft-deletes a project, marks
 * its active subscription cancelled, and reports the outcome through TempData before redirecting
 * to the dashboard.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlTypes;
using Ralrevio.DataManager;
using System.Data.SqlClient;
using System.Data;
using Ralrevio.Models.Helper;
using System.Net.Mail;
using Ralrevio.Filters;
using Ralrevio.Models.Partial;
using System.Web.Configuration;


namespace Ralrevio.Controllers
{
    public partial class AdminController : Controller
    {
        #region Project

        [HttpPost]
        public ActionResult Dashboard(int FilterID)
        {

            // Each active subscription row joined to its project gives one entry, whether or not
            // the project itself is still active; a project with two active subscriptions appears
            // twice.
            var list = (from o in objEntity.tbl_Project
                        join oh in objEntity.Tbl_Subscription on o.ProjectID equals oh.ProjectID
                        where oh.Active == true
                        select new AdminProjectList
                             {
                                 ProjectID = o.ProjectID,
                                 ProjectName = o.ProjectName,
                                 ARBsubscriptionID = oh.ARBsubscriptionID,
                                 ProjectOwner = oh.CardHolderName,
                                 SubscriptionID = oh.SubscriptionID,
                                 SubscriptionStatus = oh.SubscriptionStatus
                             }).ToList();
            var SubscribedProjects = (from p in objEntity.Tbl_Subscription
                                      where p.SubscriptionStatus == "Subscribed" && p.Active == true
                                      select p).Count();
            // Counts active projects having at least one subscription row of any status; Distinct
            // keeps a project with several rows from being counted twice.
            var ActiveProjects = (from o in objEntity.tbl_Project
                                join oh in objEntity.Tbl_Subscription on o.ProjectID equals oh.ProjectID
                                where o.IsActive == true
                                select o.ProjectID).Distinct().Count();
            var UnSubscribedProjects = (from p in objEntity.Tbl_Subscription
                                        where p.SubscriptionStatus == "Cancelled" && p.Active == true
                                      select p).Count();
            // Filtering runs in memory after the counts are taken: 1 keeps "Subscribed", 2 keeps
            // "Cancelled", and any other value keeps the whole list. The counts ignore the filter.
            if (FilterID == 1)
            {
                list = list.Where(c => c.SubscriptionStatus == "Subscribed").ToList();
            }
            else if (FilterID == 2)
            {
                list = list.Where(p => p.SubscriptionStatus == "Cancelled").ToList();
            }
            {
                var adminprojects = new AdminProjects
                       {
                           TotalProjects = ActiveProjects,
                           SubscribedProjects = SubscribedProjects,
                           UnSubscribedProjects = UnSubscribedProjects,
                           AdminProjectList = list
                       };
                return View("Dashboard", adminprojects);
            }
        }

        public ActionResult DeleteProject(string SProjectID)
        {
            // Convert.ToInt32 gives 0 for a null string, which matches no project, and throws
            // FormatException for text that is not a number.
            int ProjectID = Convert.ToInt32(SProjectID);
            var getProject = objEntity.tbl_Project.FirstOrDefault(c => c.ProjectID == ProjectID);
            // The active subscription's ARB id is read before the project changes; it is null when
            // the project has no active subscription.
            var ARBSubscriptionID = objEntity.Tbl_Subscription.Where(s => s.ProjectID == ProjectID && s.Active == true).Select(s => s.ARBsubscriptionID).FirstOrDefault();
            if (getProject != null)
            {
                // Soft delete: the row stays and only its active flag is cleared.
                getProject.IsActive = false;
                objEntity.SaveChanges();
                if (ARBSubscriptionID != null)
                {
                    // The subscription is found again by its ARB id and marked cancelled and
                    // inactive. It then drops out of the dashboard list and the two status counts,
                    // which only look at active subscriptions.
                    var getsubscription = objEntity.Tbl_Subscription.Where(s => s.ARBsubscriptionID == ARBSubscriptionID).Select(s => s).FirstOrDefault();
                    getsubscription.SubscriptionStatus = "Cancelled";
                    getsubscription.Active = false;
                    objEntity.Entry(getsubscription).State = System.Data.Entity.EntityState.Modified;
                    objEntity.SaveChanges();
                }
                TempData[SessionVariables.AdminMessage] = "Project Deleted Succesfully.";
                return RedirectToAction("Dashboard", "Admin");
            }
            // Reached only when no project has that id.
            TempData[SessionVariables.AdminMessage] = "Delete Failed,Try again";
            return RedirectToAction("Dashboard", "Admin");
        }



        #endregion

    }
}
