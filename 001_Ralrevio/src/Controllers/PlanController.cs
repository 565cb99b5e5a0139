/*
 * Takes a user from a project-setup flow through payment and, once payment succeeds, turns the
 * project details held in session into database rows. The card path fills an XML template with the
 * card data and sends it to the gateway helper. It then stores a masked subscription record, mails
 * an invoice, and calls SaveProject with the new subscription's ID. The PayPal path shows a launch
 * view; on return it posts the received body back to PayPal for validation before calling
 * SaveProject with ID 0. Both paths need the session keys "ProjectModel", "Command", "StartDate"
 * and "EndDate" set beforehand, and Cancel clears them without saving anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Net;
using System.Configuration;
using System.Web.Mvc;
using System.Text;
using Ralrevio.AuthorizeNetHelper;
using Profilo.Domain.Model;
using Ralrevio.Models.Helper;
using Ralrevio.DataManager;
using Ralrevio.Utilities;
using Ralrevio.Models.Plans;
using Ralrevio.Models.Tables;
using Ralrevio.Models.Common;
using Ralrevio.Models.Partial;
namespace Ralrevio.Controllers
{
    /// <summary>
    /// Declares no fields, so all state carried between requests lives in Session.
    /// </summary>
    public class PlanController : Controller
    {
       
        /// <summary>
        /// Shows the payment form bound to an empty request model.
        /// </summary>
        public ActionResult Subscribe()
        {
            AuthorizeNETRequestModel objModel = new AuthorizeNETRequestModel();
            return View(objModel);
        }
       /// <summary>
       /// Command picks the payment route and is lower-cased before matching, so "AuthorizeNet" and
       /// "authorizenet" both reach the card branch; a value matching neither case falls through to
       /// the Subscribe view at the end, and a null Command throws on ToLower.
       /// </summary>
       public ActionResult SubscribeMe(AuthorizeNETRequestModel objModel, string Command)
        {
            try
            {
                // Builds the year-month expiry the gateway template expects, padding the month to
                // two digits, so month 3 becomes "03" after the year and a dash.
                objModel.ExpiryDate = objModel.ExpireInYear + "-" + objModel.ExpireInMonth.ToString("00");
                // A "ProfileUserID" session value takes precedence; the user table is consulted
                // only when it is absent, and if neither is set the names stay as posted.
                if (Session["ProfileUserID"] != null)
                {
                    int RegisterID = Convert.ToInt32(Session["ProfileUserID"].ToString());
                    // Each name comes from its own query on a fresh entity context; if no row
                    // matches, FirstOrDefault leaves the name null.
                    objModel.FirstName = new RalrevioEntity().Tbl_Register.Where(r => r.RegisterID == RegisterID).Select(r => r.FirstName).FirstOrDefault();
                    objModel.LastName = new RalrevioEntity().Tbl_Register.Where(r => r.RegisterID == RegisterID).Select(r => r.LastName).FirstOrDefault();
                }
                else if (Session[SessionVariables.UserID] != null)
                {
                    int UserID = Convert.ToInt32(Session[SessionVariables.UserID].ToString());
                    // The user table supplies only UserName here, so first and last name receive
                    // the same value.
                    objModel.FirstName = new RalrevioEntity().tbl_User.Where(r => r.UserID == UserID).Select(r => r.UserName).FirstOrDefault();
                    objModel.LastName = new RalrevioEntity().tbl_User.Where(r => r.UserID == UserID).Select(r => r.UserName).FirstOrDefault();
                }

                // The cast requires the project model to have been stored in session earlier in
                // the flow, otherwise this line throws.
                objModel.SubscriptionName = ((ProjectDetails)Session["ProjectModel"]).ProjectName;
                
                
                switch (Command.ToLower())
                {
                    case "authorizenet":
                            // The template is read from disk on every request and its placeholders
                            // are filled by Replace_Recurring_XML before the gateway call.
                            string pathToXML = System.IO.File.ReadAllText(Server.MapPath(@"~/Files/CC Process Requests/Recurring.xml"));
                            ResponseModel response = CCGatewayHelper.Recurring(Replace_Recurring_XML(pathToXML, objModel));
                            // A status code of 1 means the gateway accepted the subscription and
                            // Data holds its ID; any other code leaves an error array in Data.
                            if (response.StatusCode == 1)
                            {
                                objModel.Result = "Subscription successfully completed.";
                                objModel.ARBSubscriptionID = Convert.ToString(response.Data);
                                using (RalrevioEntity objEntity = new RalrevioEntity())
                                {
                                    Tbl_Subscription objSubscription = new Tbl_Subscription();
                                    // Only the last four digits are kept, so a card ending 1234 is
                                    // stored as "XXXX XXXX 1234".
                                    objSubscription.CCNo = "XXXX XXXX " + objModel.CardNumber.Substring(objModel.CardNumber.Length - 4);
                                    objSubscription.CVVNo = 0; // the card security code is not stored
                                    objSubscription.SubscriptionText = objModel.SubscriptionName;
                                    objSubscription.CardType = objModel.CardType; 
                                    objSubscription.ARBsubscriptionID = objModel.ARBSubscriptionID;

                                    objSubscription.CardHolderName = objModel.CardHolderName;
                                    objSubscription.ExpireInMonth = objModel.ExpireInMonth;
                                    objSubscription.ExpireInYear = objModel.ExpireInYear;
                                    objSubscription.SubscriptionStatus = "Subscribed";
                                    // Reads the session key "UserID" directly and converts it,
                                    // linking the subscription row to that user; a missing value
                                    // throws here.
                                    objSubscription.UserID = Convert.ToInt32(Session["UserID"].ToString());
                                    objSubscription.SubscribedOn =DateTime.UtcNow;
                                    objSubscription.Active = true;
                                    objEntity.Tbl_Subscription.Add(objSubscription);
                                    // SaveChanges fills in the generated SubscriptionID, which
                                    // SaveProject below uses to link the new project to this
                                    // subscription.
                                    objEntity.SaveChanges();

                        Utility objUtility = new Utility();
                        // The invoice goes to the logged-in user's address, with the project name
                        // in the subject line.
                        objUtility.SendAlertMail(Session[SessionVariables.LoginUsersEmail].ToString(), PrepareMailContent(objModel),
                            ((ProjectDetails)Session["ProjectModel"]).ProjectName+" Invoice Details");

                                    //Create New Project 
                        SaveProject(((ProjectDetails)Session["ProjectModel"]),
                                    (String)Session["Command"],
                                                       (String)Session["StartDate"],
                                                       (String)Session["EndDate"],
                                                       objSubscription.SubscriptionID
                                  
                                    );
                        // Must run after SaveProject, because SaveProject reads the very session
                        // values this call removes.
                        ClearProjectSession();
                        
                        return RedirectToAction("DashBoard", "Home");
                                }
                    }
                    else
                    {
                        objModel.Result = "The credit card information you provided doesn't seem to be correct. Please double check and try again. Thanks!";
                        // Data is cast to a string array of gateway error messages for the view to
                        // list.
                        objModel.Errors = (string[])response.Data;
                        return View("Subscribe", objModel);
                    }

                    case "paypal":
                        // Stores the project name under "ItemName" for the PayPal launch view to
                        // use.
                        Session["ItemName"] = ((ProjectDetails)Session["ProjectModel"]).ProjectName;
                    return View("LaunchPaypal");
                }  
                 

            }

            catch (Exception ex) { throw ex; }

            // Reached only when Command matches neither payment route.
            return View("Subscribe");
        }

        /*-------------------------------Common Method  To Clear Session ----------------*/
        public void ClearProjectSession()
        {
            // Removes the four keys both payment paths read when saving the project, so a later
            // payment cannot reuse stale project data.
            Session.Remove("ProjectModel");
            Session.Remove("Command");
            
            Session.Remove("StartDate");
            Session.Remove("EndDate");
        }

        #region Recurring

        //Replace values in Recurring.xml
        public string Replace_Recurring_XML(string RawXML, AuthorizeNETRequestModel objModel)
        {
            try
            {
                // Each user-supplied value goes through SecurityElement.Escape, which turns
                // characters such as & and < into XML entities so they cannot break the request
                // document.
                RawXML = RawXML.Replace("[SUBSCRIPTION]", System.Security.SecurityElement.Escape(objModel.SubscriptionName));
                // The subscription starts on the server's current local date, in the yyyy-MM-dd
                // form the placeholder names.
                RawXML = RawXML.Replace("[STARTDATE YYYY-MM-DD]", DateTime.Now.ToString("yyyy-MM-dd"));
                RawXML = RawXML.Replace("[CARDNO]", System.Security.SecurityElement.Escape(objModel.CardNumber));
                RawXML = RawXML.Replace("[EXPDATE YYYY-MM]", System.Security.SecurityElement.Escape(objModel.ExpiryDate));

                // The first-name slot receives the card holder's full name, not FirstName.
                RawXML = RawXML.Replace("[FNAME]", System.Security.SecurityElement.Escape(objModel.CardHolderName));
                // A null last name becomes an empty string instead of being escaped.
                RawXML = RawXML.Replace("[LNAME]", objModel.LastName== null ?"":System.Security.SecurityElement.Escape(objModel.LastName));
                
            }
            catch (Exception ex) { throw ex; }
            return RawXML;
        }

        public string PrepareMailContent(AuthorizeNETRequestModel objModel)
        {
            string UsersHtml = "";
            try
            {
                // Locates the invoice template through HttpContext.Current, so this method needs a
                // live request.
                StreamReader sr = new StreamReader(System.Web.HttpContext.Current.Server.MapPath("~/Files/Email Content/AuthorizeNetInvoice.html"));
                UsersHtml = sr.ReadToEnd();
                sr.Close();
                UsersHtml = UsersHtml.Replace("[FIRSTNAME]", objModel.FirstName);
                UsersHtml = UsersHtml.Replace("[SUBSCRIPTION]", objModel.SubscriptionName);
                // Masks the card number the same way as the stored subscription, keeping only the
                // last four digits.
                UsersHtml = UsersHtml.Replace("[CARDNO]", "XXXX XXXX " + objModel.CardNumber.Substring(objModel.CardNumber.Length - 4));
                UsersHtml = UsersHtml.Replace("[CARDTYPE]", objModel.CardType);
                UsersHtml = UsersHtml.Replace("[SUBSCRIPTIONID]", objModel.ARBSubscriptionID);

                UsersHtml = UsersHtml.Replace("[CARDHOLDER]", objModel.CardHolderName);
                // The amount shown is fixed text and does not come from the gateway response.
                UsersHtml = UsersHtml.Replace("[AMOUNT]", "50$");
                // The invoice date is the server's local date, written as day, short month name
                // and four-digit year.
                UsersHtml = UsersHtml.Replace("[GETDATE]", (DateTime.Now).ToString("dd MMM yyyy"));
            }
            catch (Exception ex) { throw ex; }
            return UsersHtml;
        }

        #endregion


        #region Before Subscription Completed

        
        /// <summary>
        /// Creates the project and its child rows from the session model, but only for a new
        /// project (ProjectID 0) whose command is "Create" or "Back"; otherwise nothing is written.
        /// All rows share one entity context, and the method returns true in every case that does
        /// not throw.
        /// </summary>
        public bool SaveProject(ProjectDetails model,
            string Command,
            string StartDate,
            string EndDate,
             int SubscriptionID
            ) 
        {
            //Create Project With Session Parameters.
           if(model.ProjectID == 0 && (Command == ("Create") || (Command =="Back")))
           {
               DateTime formDt = DateTime.Now;
               DateTime toDt = DateTime.Now;
               // A missing start or end date keeps the current time as that boundary.
               if(StartDate!=null)
               {
                   formDt = Convert.ToDateTime(StartDate);
               }
               if(EndDate !=null)
               {
                   toDt = Convert.ToDateTime(EndDate);
               }
               // With no user in session, every record created below is attributed to user 1.
               int userID = (Session[SessionVariables.UserID] == null ? 1 : Convert.ToInt32(Session[SessionVariables.UserID]));
               int ProjectID=0;
             
               // An empty Iteration becomes 0 iterations and an empty IterationDuration is stored
               // as null.
               tbl_Project objProject = new tbl_Project()
               {
                   ProjectName = model.ProjectName,
                   NoOfIteration = model.Iteration == "" ? 0 : Convert.ToInt32(model.Iteration),
                   IterationDuration = model.IterationDuration == "" ? null : model.IterationDuration,
                   StartDate = formDt,
                   EndDate = toDt,
                   IsActive = true,
                   CreatedBy = userID,
                   CreatedOn = DateTime.Now,
                   ProductVision = model.ProductVision,
                   DefinitionOfDone = model.DefinitionOfDone,
                   ScaleID =model.ScaleID,
                   TShirtSizeID = model.TShirtSize  

               };
              using (RalrevioEntity objEntity = new RalrevioEntity())
               {
                    objEntity.tbl_Project.Add(objProject);
                objEntity.SaveChanges();

                // After SaveChanges the generated key is readable on the entity, and the child
                // rows below depend on it being positive.
                ProjectID = objProject.ProjectID;
                   
                     //Update Subscription All ProjectID column 

                if (ProjectID > 0)
                {
                    // From the PayPal path SubscriptionID is 0, and the SubscriptionID != 0 check
                    // below stops any row with that ID from being linked.
                    Tbl_Subscription objSubscription = objEntity.Tbl_Subscription.Where(s => s.SubscriptionID == SubscriptionID && s.Active == true).FirstOrDefault();
                    if (objSubscription != null && objSubscription.SubscriptionID != 0)
                    {
                        objSubscription.ProjectID = ProjectID;
                        // Marks the whole entity modified so the new ProjectID is written by the
                        // following save.
                        objEntity.Entry(objSubscription).State = System.Data.Entity.EntityState.Modified;
                        objEntity.SaveChanges();
                    }
                }
                //Create Sprints
                if (ProjectID > 0)
                {
                    DateTime prevDt = DateTime.Now;
                    DateTime toDt1 = DateTime.Now;
                    
                    // Sprints are created only when both project dates and both iteration fields
                    // are present.
                    if (model.StartDate != null && model.EndDate !=null)
                    {
                        if (model.Iteration != null && model.IterationDuration != null)
                        {
                            // Only the first character of IterationDuration is read as a number of
                            // weeks, so a value starting with "2" gives 2 and each sprint spans 14
                            // days; a non-digit first character makes Convert throw.
                            int iterationDurations=Convert.ToInt32( model.IterationDuration.Substring(0, 1));
                            
                            // Example: Iteration "3" with a 2-week duration and start day D gives
                            // Sprint 1 from D to D+14, Sprint 2 from D+14 to D+28 and Sprint 3
                            // from D+28 to D+42.
                            for (int i = 1; i <= Convert.ToInt32(model.Iteration); i++)
                            {
                                prevDt = Convert.ToDateTime(model.StartDate);
                                toDt1 = prevDt.AddDays(7 * iterationDurations);
                                tbl_Project_Sprints objProjectSprints = new tbl_Project_Sprints()
                                {
                                    ProjectID = ProjectID,
                                    SprintName = "Sprint " + i,
                                    StartDate = prevDt,
                                    EndDate = toDt1,
                                    CreatedBy = userID,
                                    CreatedOn = DateTime.Now,
                                    IsActive = true,
                                };
                                objEntity.tbl_Project_Sprints.Add(objProjectSprints);
                                objEntity.SaveChanges();
                                // Writing the sprint end back into model.StartDate makes it the
                                // next sprint's start, since the loop re-reads that field at its
                                // top.
                                model.StartDate = toDt1;
                            }
                        }
                    }
                }
                 //Create Team Members
                int UserID = 0;
                if (ProjectID > 0)
                {
                    // Each listed login is matched by mail address; an unknown address gets a new
                    // user row before being made a team member.
                    foreach (Login Users in model.Login)
                    {
                        tbl_User objUsers = objEntity.tbl_User.Where(t => t.UserMailID == Users.UserMailID).FirstOrDefault();
                        if (objUsers == null)
                        {

                            tbl_User objNewUsers = new tbl_User()
                            {
                                UserName = Users.UserName,
                                 UserMailID = Users.UserMailID
                               
                            };
                            objEntity.tbl_User.Add(objNewUsers);
                            // Saved at once so the generated UserID exists for the team member row
                            // that follows.
                            objEntity.SaveChanges();
                            UserID = objNewUsers.UserID;


                            tbl_Project_TeamMembers objAddTeamMembers = new tbl_Project_TeamMembers()
                            { 
                                ProjectID = ProjectID,
                                UserID = UserID,
                                CreatedBy=userID,
                                 CreatedOn =DateTime.Now,
                                 IsActive = true
                               
                            };
                            objEntity.tbl_Project_TeamMembers.Add(objAddTeamMembers);
                            objEntity.SaveChanges();
                        }
                        else  if (objUsers.UserID > 0)
                        {
                            // An existing user is added as a team member without any change to the
                            // user row itself.
                            tbl_Project_TeamMembers objUpdateTeamMembers = new tbl_Project_TeamMembers()
                            { 
                                ProjectID = ProjectID,
                                UserID = objUsers.UserID,
                                CreatedBy = userID,
                                CreatedOn = DateTime.Now,
                                IsActive = true
                              
                            };
                            objEntity.tbl_Project_TeamMembers.Add(objUpdateTeamMembers);
                            objEntity.SaveChanges();
                        }
                    }
                }

                #region Milestone Key Stake holders,Personas

                // Milestone, stakeholder and persona entries with null, empty or whitespace-only
                // names are skipped by the helper methods.
                foreach (Milestone mileStone in model.Milestones)
                {
                    AddMilestone(objEntity, mileStone, ProjectID, userID);
                }

                foreach (KeyStakeholder ks in model.KeyStakeholder)
                {
                    AddKeyStakeholder(objEntity, ks, ProjectID, userID);
                }

                foreach (Persona persona in model.Persona)
                {
                    AddPersona(objEntity, persona, ProjectID, userID);
                }
                objEntity.SaveChanges();
                #endregion
                //Set Session Message
                if(model.ProjectName!=null)
                {
                    // The success message is set only when the project has a name.
                    Session[SessionVariables.ProjectMessage] = "Project created successfully with subscription.";
                }

            }
               }
            // Also returns true when the ProjectID or Command condition was not met and nothing
            // was saved.
            return true;
        }

        /// <summary>
        /// Adds one milestone row through the caller's context and saves it immediately; a null or
        /// whitespace-only name adds nothing.
        /// </summary>
        private void AddMilestone(RalrevioEntity objEntity,Milestone mileStone,int ProjectID,int CreatedBy)
        {
            if (mileStone.Name != null && !string.IsNullOrEmpty(mileStone.Name.Trim()))
            {
                tbl_Project_MileStone objMileStone = new tbl_Project_MileStone()
                {
                    ProjectID = ProjectID,
                    MileStoneName = mileStone.Name,
                    MileStoneDate = mileStone.MilestoneDate,
                    IsActive = true,
                     CreatedBy=CreatedBy,
                     CreatedOn = DateTime.Now
                };

                objEntity.tbl_Project_MileStone.Add(objMileStone);
                objEntity.SaveChanges();
            }
        }
        /// <summary>
        /// Adds one persona row through the caller's context and saves it immediately; a null or
        /// whitespace-only name adds nothing.
        /// </summary>
        private void AddPersona(RalrevioEntity objEntity, Persona persona, int ProjectID,int CreatedBy)
        {
           if(persona.Name !=null && !string.IsNullOrEmpty(persona.Name.Trim()))
           {
                 tbl_Project_Persona objPersona = new tbl_Project_Persona()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                     CreatedOn = DateTime.Now,
                     PersonaName = persona.Name,
                     IsActive = true
                };

                objEntity.tbl_Project_Persona.Add(objPersona);
                objEntity.SaveChanges();
           }
        }

        /// <summary>
        /// Adds one stakeholder row through the caller's context and saves it immediately; a null
        /// or whitespace-only name adds nothing.
        /// </summary>
        private void AddKeyStakeholder(RalrevioEntity objEntity, KeyStakeholder keys, int ProjectID,int CreatedBy)
        {
            if (keys.Name != null && !string.IsNullOrEmpty(keys.Name.Trim()))
            {
                tbl_Project_StakeHolders objKeyStakeholder = new tbl_Project_StakeHolders()
                {
                    ProjectID = ProjectID,
                    CreatedBy = CreatedBy,
                    CreatedOn = DateTime.Now,
                    IsActive = true,
                    StakeHolderName = keys.Name
                };
                objEntity.tbl_Project_StakeHolders.Add(objKeyStakeholder);
                objEntity.SaveChanges();
            }
        }
        #endregion

        #region Paypal

        //Launch Paypal
        public ActionResult LaunchPaypal()
        {
            // Shows the view that starts the PayPal payment, which can use the "ItemName" stored
            // by SubscribeMe.
            return View();
        }

        //Successfully Paypal Transaction.
        public ActionResult Success()
        {
            // Validation and project creation finish before the redirect, so the dashboard can
            // show the session message they set.
            ReadPayPalResponse();
            return RedirectToAction("DashBoard", "Home");
        }


        //Read PayPal reply and create the project
        public string ReadPayPalResponse()
        {
            try
            {
                //read paypal rtn values
                string query = ConfigurationManager.AppSettings["PayPalURL"].ToString();

                // The validation command is appended both to the configured URL and to the posted
                // body.
                string url = query + "&cmd=_notify-validate";
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                // Reads the raw form body PayPal sent so it can be echoed back unchanged for
                // validation.
                byte[] param = Request.BinaryRead(System.Web.HttpContext.Current.Request.ContentLength);
                string strRequest = Encoding.ASCII.GetString(param);
                strRequest += "&cmd=_notify-validate";


                // ASCII encoding writes one byte per character, so the string length equals the
                // number of bytes sent.
                req.ContentLength = strRequest.Length;
                StreamWriter streamOut = new StreamWriter(req.GetRequestStream(), System.Text.Encoding.ASCII);
                streamOut.Write(strRequest);
                streamOut.Close();
                StreamReader streamIn = new StreamReader(req.GetResponse().GetResponseStream());
                string strResponse = streamIn.ReadToEnd();
                streamIn.Close();

                // Only an exact "VERIFIED" reply, after trimming, creates the project; any other
                // reply leaves the session data in place.
                if (strResponse != null && strResponse.Trim() == "VERIFIED")
                {
                    // Passes subscription ID 0 because this path stores no subscription row.
                    SaveProject(((ProjectDetails)Session["ProjectModel"]),
                                        (String)Session["Command"],
                                                           (String)Session["StartDate"],
                                                           (String)Session["EndDate"],
                                                           0
                                      );
                    ClearProjectSession();
                }

                // Always returns an empty string, and Success does not use the value.
                return "";
            }
            catch(Exception ex) { throw ex ;}
        }
        //----------Encode String value for PayPal
        public string Encode(string oldValue)
        {
            // Replaces double quotes with single quotes, URL-encodes, then turns the encoded slash
            // back into "/"; UrlEncode emits lowercase hex, so the "%2f" match works, and "a/b c"
            // becomes "a/b+c".
            string newValue = oldValue.Replace("\"", "'");
            newValue = HttpUtility.UrlEncode(newValue);
            newValue = newValue.Replace("%2f", "/");
            return newValue;
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Drops the pending project data from session and sets a message; no project or
        /// subscription is saved.
        /// </summary>
        public ActionResult Cancel()
        {
            //Due To Cancel  Not to Create Project
            ClearProjectSession();
            Session[SessionVariables.ProjectMessage] = "Project could not created, due to you cancelled the subscription";
            return RedirectToAction("DashBoard", "Home");
        }
        #endregion
    }
}
