/*
 * Handles admin sign-in and the admin dashboard. A posted username and password are checked
 * against stored admin accounts by comparing the MD5 hex hash of the password. On success, the
 * session receives the username, the account ID and an MD5 hash of the username. Dashboard
 * recomputes that username hash and compares it with the stored one before running any query, and
 * sends the visitor back to Login when either value is missing or they differ. It then joins
 * projects with subscriptions to build the list and counts shown on the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Ralrevio.DataManager;
using System.Text;
using Ralrevio.Models.Common;
using Ralrevio.Filters;
using System.Data.Entity;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Partial;
using System.Security.Cryptography;

namespace Ralrevio.Controllers
{
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.Required)]
    [AdminSessionExpireFilter]
    public partial class AdminController : Controller
    {
        /// <summary>
        /// Index has no page of its own, so every visit goes to the login form.
        /// </summary>
        public ActionResult Index()
        {
            return RedirectToAction("Login", "Admin");
        }

        public ActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Login(string username, string password)
        {
            string passhash = MD5Hash(password);
            // A match needs both the exact username and the stored hash; FirstOrDefault gives null
            // when no account matches, which leads to the error message.
            AdminAccount ac = objEntity.AdminAccounts.FirstOrDefault(c => c.Username == username && c.Password == passhash);
            if (ac != null)
            {
                // Dashboard later recomputes this value from Session["username"], so the two keys
                // must be set together.
                Session["validityAdmin"] = MD5Hash(username);
                Session["username"] = username;
                Session["UserID"] = ac.AccountID;
                return RedirectToAction("Dashboard");
            }
            else
            {
                TempData[SessionVariables.LoginMessage] = "Username or Password is not valid.";
            }
            // Reached only on failure; the message travels in TempData to the redisplayed login
            // view.
            return View();
        }

        /// <summary>
        /// Returns 32 lowercase hex characters: each of the 16 hash bytes is written as two digits
        /// by "x2", so byte 10 becomes "0a". Text is read as ASCII, so non-ASCII characters become
        /// '?' before hashing.
        /// </summary>
        public static string MD5Hash(string text)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            //compute hash from the bytes of text  
            md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(text));

            //get hash result after compute it  
            byte[] result = md5.Hash;

            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                //change it into 2 hexadecimal digits  
                //for each byte  
                strBuilder.Append(result[i].ToString("x2"));
            }

            return strBuilder.ToString();
        }

        public ActionResult Dashboard()
        {
            if(Session["username"] != null && Session["ValidityAdmin"] != null)
            {
                string ssMD5 =  MD5Hash(Session["username"].ToString());
                if(ssMD5 != Session["ValidityAdmin"].ToString())
                {
                    return RedirectToAction("Login", "Admin");
                }
            }
            else
            {
                return RedirectToAction("Login", "Admin");
            }

            // Only projects that are active and whose subscription is not "Cancelled" are listed;
            // a project with several such subscriptions appears once per subscription.
            List<AdminProjectList> ls = objEntity.tbl_Project.Join(objEntity.Tbl_Subscription, o => o.ProjectID, oh => oh.ProjectID, (o, oh) => new { o, oh }).Where(x => (x.oh.SubscriptionStatus != "Cancelled" && x.o.IsActive == true)).Select(x => new AdminProjectList
            {
                ProjectID = x.o.ProjectID,
                ProjectName = x.o.ProjectName,
                ProjectOwner = x.oh.CardHolderName,
                ARBsubscriptionID = x.oh.ARBsubscriptionID,
                SubscriptionID = x.oh.SubscriptionID,
                SubscriptionStatus = x.oh.SubscriptionStatus
            }).ToList();
            int subscribedProjects = objEntity.Tbl_Subscription.Where(p => p.SubscriptionStatus == "Subscribed" && p.Active == true).Select(p => p).Count();
            // Distinct counts each active project once even when it joins to several
            // subscriptions, and projects with no subscription are not counted.
            int activeProjects = objEntity.tbl_Project.Join(objEntity.Tbl_Subscription, o => o.ProjectID, oh => oh.ProjectID, (o, oh) => new { o, oh }).Where(x => x.o.IsActive == true).Select(x => x.o.ProjectID).Distinct().Count();
            int unSubscribedProjects = objEntity.Tbl_Subscription.Where(p => p.SubscriptionStatus == "Cancelled" && p.Active == true).Select(p => p).Count();
            AdminProjects adminProject = new AdminProjects
            {
                TotalProjects = activeProjects,
                SubscribedProjects = subscribedProjects,
                UnSubscribedProjects = unSubscribedProjects,
                AdminProjectList = ls
            };
            return View("Dashboard", adminProject);
        }
    }
}
