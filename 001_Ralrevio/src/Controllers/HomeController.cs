/*
 * Signs visitors in and serves the landing pages of an MVC site. Two login paths, a token callback
 * (JanRainPostBack) and an email/password form (Login), follow the same sequence: find or create
 * the tbl_User row for the email, link it to a Tbl_Register row through UpdateRegisterID, fill
 * session keys (display name, photo, avatar URL, user ID, current project), then redirect to
 * DashBoard. UpdateRegisterID either attaches an existing verified registration or creates one,
 * saving a downloaded avatar and mailing content built by PrepareMailContent. DashBoard reads the
 * UserID session value those logins store, so a login must come first; LogOffUser removes that
 * value.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;


using System.Threading;



using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Ralrevio.Models;
using Ralrevio.Models.Common;
using Ralrevio.Models.Account;
using Ralrevio.Models.Helper;
using Ralrevio.Filters;
using Ralrevio.Utilities;
using Ralrevio.DataManager;
using Ralrevio.Web;


using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;


namespace Ralrevio.Controllers
{
    /// <summary>
    /// Required gives the actions read-write access to Session, which nearly every action below
    /// reads or writes.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.Required)]
    public class HomeController: Controller
    {
        /// <summary>
        /// Context created with each controller instance; the actions shown open their own
        /// RalrevioEntity contexts instead.
        /// </summary>
        private IxranorDbContext _dbConnection = new IxranorDbContext();

        #region Logion / Home Page
        /// <summary>
        /// Callback for the token login. It returns a redirect only when the deserialized reply has
        /// stat "ok" and a non-empty providerName and identifier. An empty token or any other reply
        /// throws.
        /// </summary>
        public ActionResult JanRainPostBack(string token)
        {
            // First context, used only for the early lookup and possible insert of the user by
            // email; the later steps use a separate context scoped by using.
            RalrevioEntity objEntity = new RalrevioEntity();
            if (!string.IsNullOrEmpty(token)) // we have token from janran
            {
                // get info from janrain
                string response = Models.Helper.JanRainHelper.AuthInfo(token);
                JavaScriptSerializer sr = new JavaScriptSerializer();
                // The reply text is JSON; its stat field and profile object drive every branch
                // below.
                var data = sr.Deserialize<JanRainData>(response);

                //response is ok and profile data exist
                if (data.stat.Equals("ok") && !string.IsNullOrEmpty(data.profile.providerName) && !string.IsNullOrEmpty(data.profile.identifier))
                {
                    Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] = data.profile.displayName;
                    // Null becomes an empty string so the ToString calls on this key below never
                    // see null.
                    Session["LoginUserPhoto"] = data.profile.photo ?? "";
                    // Overwrites the value just set so that a null displayName falls back to the
                    // formatted name; the check on displayName further down repeats this fallback.
                    Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] = data.profile.displayName ?? data.profile.name.formatted;
                    tbl_User loginDetails1 = (from t in objEntity.tbl_User
                                              where t.UserMailID == data.profile.email
                                              select t).FirstOrDefault();
                    // SaveChanges commits this row, so the lookup in the second context finds it.
                    // A first-time visitor therefore goes through the existing-user branch there,
                    // with a null RegisterID, and is linked by UpdateRegisterID.
                    if (loginDetails1 == null)
                    {

                        tbl_User objUsermodel = new tbl_User();
                        objUsermodel.UserMailID = data.profile.email;
                        objUsermodel.PassCode = 1234;
                        objUsermodel.UserName = Session[Ralrevio.Models.Helper.SessionVariables.LoginUser].ToString();
                        objUsermodel.Avatar = Session["LoginUserPhoto"].ToString();
                        objEntity.tbl_User.Add(objUsermodel);
                        objEntity.SaveChanges();
                        int rowid = objUsermodel.UserID;

                    }
                    // Chooses the photo for a user who already existed on entry. The registration
                    // avatar URL is used if Tbl_Register has a non-empty Avatar, then an https
                    // provider photo, then the default image. A non-empty photo that does not
                    // start with "https" leaves the raw value stored earlier.
                    if (loginDetails1 != null)
                    {
                        if (!string.IsNullOrEmpty(objEntity.Tbl_Register.Where(t => t.RegisterID == loginDetails1.RegisterID).Select(t => t.Avatar).FirstOrDefault()))
                        {
                            Session["ProfileUserID"] = loginDetails1.RegisterID;
                            Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + objEntity.Tbl_Register.Where(t => t.RegisterID == loginDetails1.RegisterID).Select(t => t.Avatar).FirstOrDefault();
                            Session["LoginUserPhoto"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + objEntity.Tbl_Register.Where(t => t.RegisterID == loginDetails1.RegisterID).Select(t => t.Avatar).FirstOrDefault();
                        }
                        else if (!string.IsNullOrEmpty(data.profile.photo))
                        {
                            if (data.profile.photo.StartsWith("https"))
                            {
                                Session["LoginUserPhoto"] = data.profile.photo;
                            }
                        }
                        else
                        {
                            Session["LoginUserPhoto"] = "../images/user.png";
                        }
                    }
                    if (data.profile.displayName == null)
                    {

                        Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] = data.profile.name.formatted;

                    }
                    int userID = 0;
                    // Second context; the rest of the login runs inside it, including the
                    // redirect.
                    using (RalrevioEntity obj1Entity = new RalrevioEntity())
                    {
                        var loginDetails = (from t in obj1Entity.tbl_User where t.UserMailID == data.profile.email select t).FirstOrDefault();
                        Session[Ralrevio.Models.Helper.SessionVariables.LoginUsersEmail] = data.profile.email;
                        Session[Ralrevio.Models.Helper.SessionVariables.LoginUserIdentifier] = data.profile.identifier;
                        // Taken only when no row with this email is visible to this context. If
                        // SaveChanges fails validation, the loop only formats each error, userID
                        // stays 0, and that 0 goes into the session and the project lookups.
                        if (loginDetails == null)
                        {
                            try
                            {
                                tbl_User usermodel = new tbl_User();
                                usermodel.UserMailID = data.profile.email;
                                usermodel.UserName = Session[Ralrevio.Models.Helper.SessionVariables.LoginUser].ToString();
                                usermodel.Avatar = Session["LoginUserPhoto"].ToString();
                                obj1Entity.tbl_User.Add(usermodel);
                                obj1Entity.SaveChanges();
                                userID = usermodel.UserID;
                                tbl_User objUser = UpdateRegisterID(userID, data.profile.email);
                                Session["ProfileUserID"] = objUser.RegisterID;
                            }
                            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
                            {
                                foreach (var validationErrors in dbEx.EntityValidationErrors)
                                {
                                    foreach (var validationError in validationErrors.ValidationErrors)
                                    {

                                        string ErrorDescription = validationError.PropertyName + validationError.ErrorMessage;
                                    }
                                }
                            }
                        }
                        else
                        {
                            userID = loginDetails.UserID;
                            // An unlinked user is linked first. The ProfileAvatar that
                            // UpdateRegisterID stores is then replaced by one built from
                            // tbl_User.Avatar.
                            if (loginDetails.RegisterID == null)
                            {
                                Session["ProfileUserID"] = UpdateRegisterID(userID, data.profile.email).RegisterID;
                                Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + obj1Entity.tbl_User.Where(r => r.UserID == userID).Select(t => t.Avatar).FirstOrDefault();
                            }
                            else
                            {
                                // Already linked: the profile ID and registration avatar come from
                                // Tbl_Register, and the photo comes from the stored
                                // tbl_User.Avatar.
                                Session["ProfileUserID"] = loginDetails.RegisterID;
                                Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + obj1Entity.Tbl_Register.Where(t => t.RegisterID == loginDetails.RegisterID).Select(t => t.Avatar).FirstOrDefault();
                                Session["LoginUserPhoto"] = loginDetails.Avatar;
                            }
                            loginDetails.Avatar = Session["LoginUserPhoto"].ToString();
                        }
                        // Login record with local-time stamps (DateTime.Now), unlike the UTC
                        // RegisteredOn of new registrations. Modified and logout times start null.
                        SessionTable objLogin = new SessionTable();
                        objLogin.IsActive = true;
                        objLogin.CreatedDT = DateTime.Now;
                        objLogin.LoginDT = DateTime.Now;
                        objLogin.UserID = userID;
                        objLogin.ModifiedDT = null;
                        objLogin.LogOutDT = null;

                        // DashBoard reads this key back through Convert.ToInt32.
                        Session[Ralrevio.Models.Helper.SessionVariables.UserID] = userID;
                        // Current project, first choice: projects the user created that have a
                        // subscription whose status is not "Cancelled". A project with several
                        // such subscriptions appears once per subscription. Every row has
                        // CreatedBy equal to userID, so the ordering does not separate them, and
                        // LastOrDefault takes the last row in the order the database returns.
                        tbl_Project project = (from o in obj1Entity.tbl_Project
                                               join oh in obj1Entity.Tbl_Subscription
                                               on o.ProjectID equals oh.ProjectID
                                               where oh.SubscriptionStatus != "Cancelled" && o.CreatedBy == userID
                                               select o).OrderByDescending(model => model.CreatedBy).ToList().LastOrDefault();
                        if (project != null)
                        {
                            Session[Ralrevio.Models.Helper.SessionVariables.ProjectID] = project.ProjectID;
                            Session[Ralrevio.Models.Helper.SessionVariables.ProjectName] = project.ProjectName;
                        }
                        else
                        {
                            // Fallback: active projects on which the user is an active team
                            // member, picked the same way. If neither query finds a project, the
                            // ProjectID and ProjectName session keys keep whatever they already
                            // held.
                            tbl_Project project1 = (from teamMember in obj1Entity.tbl_Project_TeamMembers
                                                    join project2 in obj1Entity.tbl_Project
                                                    on teamMember.ProjectID equals project2.ProjectID
                                                    where project2.IsActive && teamMember.IsActive
                                                    && teamMember.UserID == userID
                                                    select project2).OrderByDescending(model => model.CreatedBy).ToList().LastOrDefault();
                            if (project1 != null)
                            {
                                Session[Ralrevio.Models.Helper.SessionVariables.ProjectID] = project1.ProjectID;
                                Session[Ralrevio.Models.Helper.SessionVariables.ProjectName] = project1.ProjectName;
                            }
                        }

                        return RedirectToAction("DashBoard", "Home");

                    }
                }
                else
                {
                    // give some error to user
                    throw new Exception("response failed");
                }
            }
            else
            {
                // give some error to user
                throw new Exception("token is invalid");
            }
        }
        #region Update Register ID from Login 
        /// <summary>
        /// Links tbl_User UserID to a registration for MailID and returns the updated user. The
        /// user row must exist, or First throws. FirstOrDefault on an int projection yields 0 when
        /// no verified registration matches, so 0 selects the create branch. An unverified
        /// registration with the same email does not match, and a new Tbl_Register row is added
        /// beside it. The email comparison lowercases both sides, so it ignores case.
        /// </summary>
        public tbl_User UpdateRegisterID(int UserID, string MailID)
        {
            tbl_User objmodel = new tbl_User();
            try
            {
                using (RalrevioEntity obj1Entity = new RalrevioEntity())
                {int RegisterID = (from t in obj1Entity.Tbl_Register where t.EmailID.ToLower() == MailID.ToLower() && t.IsEmailVerified == true select t.RegisterID).FirstOrDefault();
                 var UserId=(from t in obj1Entity.tbl_User where t.UserMailID.ToLower() == MailID.ToLower() select t.UserID).FirstOrDefault();
                    if (RegisterID != 0)
                    {
                        objmodel = obj1Entity.tbl_User.Where(t => t.UserID == UserID).First();
                        objmodel.RegisterID = RegisterID;
                        // The user takes over the registration's passcode, so both rows hold the
                        // same value.
                        objmodel.PassCode = obj1Entity.Tbl_Register.Where(t => t.RegisterID == RegisterID).Select(t => t.Passcode).FirstOrDefault();
                        Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + obj1Entity.Tbl_Register.Where(t => t.RegisterID == RegisterID).Select(t => t.Avatar).FirstOrDefault();
                        // Setting the state to Modified marks every property as changed, so
                        // SaveChanges writes the whole row.
                        obj1Entity.Entry(objmodel).State= System.Data.Entity.EntityState.Modified;
                        obj1Entity.SaveChanges();
                        return objmodel;
                    }                  
                    if (RegisterID == 0)
                    {                        
                        objmodel = obj1Entity.tbl_User.Where(t => t.UserID == UserID).First();                       
                        Tbl_Register tbl_Register = new Tbl_Register();
                        tbl_Register.EmailID = MailID;
                        // The UserName is split on single spaces. "alpha beta gamma" gives
                        // FirstName "alpha" and LastName "beta", and "gamma" is dropped. A
                        // one-word name gives LastName "".
                        tbl_Register.FirstName = objmodel.UserName.Split(' ')[0];
                        tbl_Register.LastName = objmodel.UserName.Split(' ').Length > 1 ? objmodel.UserName.Split(' ')[1] : "";
                        // The upper bound of Next is exclusive, so the passcode is a four-digit
                        // number from 1000 to 9999.
                        tbl_Register.Passcode = new Random().Next(1000, 10000);
                        // Format "N" yields 32 hex digits without hyphens; the first 10 become the
                        // password.
                        tbl_Register.Password = Guid.NewGuid().ToString("N").Substring(0, 10);
                        tbl_Register.Title = "-";
                        // The result is null when the stored avatar is empty, relative or
                        // unreachable. No file is written then, but Avatar is still set to the
                        // email-based file name.
                        System.Drawing.Image img = DownloadImageFromUrl(objmodel.Avatar);
                        string strAvatarPath = Server.MapPath("~/Avatars/");
                        var path = System.IO.Path.Combine(strAvatarPath, MailID + ".jpg");
                        // Skips the write when the email-based file name resolves outside the
                        // Avatars folder, for example through ".." segments.
                        if (img != null && IsPathUnderFolder(path, strAvatarPath))
                        {
                            img.Save(path);
                        }
                        tbl_Register.Avatar = MailID + ".jpg";
                        tbl_Register.Active = true;
                        tbl_Register.RegisteredOn = System.DateTime.UtcNow;
                        obj1Entity.Tbl_Register.Add(tbl_Register);
                        // Saved before the mail is prepared and before the user is updated,
                        // because both need the database-generated RegisterID.
                        obj1Entity.SaveChanges();                        
                        Utility objUtility = new Utility();
                        // The activation content embeds the first name, password, email, passcode
                        // and an encrypted RegisterID link.
                        objUtility.SendAlertMail(tbl_Register.EmailID, PrepareMailContent(tbl_Register, "JanrianActivateLInk"), "Reg: Activate your Account");
                        objmodel.RegisterID = tbl_Register.RegisterID;
                        objmodel.PassCode = tbl_Register.Passcode;
                        Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + tbl_Register.Avatar;
                        obj1Entity.Entry(objmodel).State = System.Data.Entity.EntityState.Modified;
                        obj1Entity.SaveChanges();
                        return objmodel;
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return objmodel;
        }

        /// <summary>
        /// Both paths are normalized with GetFullPath. A separator is appended to the folder so
        /// that a sibling with the same prefix does not pass: for a folder resolving to
        /// C:\site\Avatars, the base becomes C:\site\Avatars\, and C:\site\AvatarsX\a.jpg fails the
        /// prefix test. Case is ignored.
        /// </summary>
        private static bool IsPathUnderFolder(string path, string folder)
        {
            string baseFull = System.IO.Path.GetFullPath(folder);
            if (!baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += System.IO.Path.DirectorySeparatorChar;
            }
            return System.IO.Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
        #region Mail  Content
        /// <summary>
        /// Reads the HTML template chosen by ContentFor and replaces its bracketed placeholders. An
        /// unrecognized ContentFor, including the default "", returns "". The activation link needs
        /// RegisterID to be assigned already.
        /// </summary>
        public string PrepareMailContent(Tbl_Register objRegister, string ContentFor = "")
        {
            string strContent = "";

            try
            {
                switch (ContentFor)
                {
                    case "JanrianActivateLInk":
                        StreamReader sr0;
                        sr0 = new StreamReader(HttpContext.Server.MapPath("~/Files/Email Content/JanrianActivateLInk.html"));
                        strContent = sr0.ReadToEnd();
                        strContent = strContent.Replace("[FIRSTNAME]", objRegister.FirstName);
                        strContent = strContent.Replace("[FORGETPASSWORD]", objRegister.Password);
                        strContent = strContent.Replace("[EmailID]", objRegister.EmailID);
                        strContent = strContent.Replace("[FORGETPASSCODE]", objRegister.Passcode.ToString());
                        strContent = strContent.Replace("[ACTIVATIONLINK]", Request.Url.Scheme + "://" + Request.Url.Authority + "/Files/Email Content/ActivateAccount.html" + "?" + "RegisterID=" + UrlEncryptDecrypt.UrlEncrypt(objRegister.RegisterID.ToString()));
                        break;
                    case "ActivateAccount":
                        StreamReader sr;
                        sr = new StreamReader(HttpContext.Server.MapPath("~/Files/Email Content/ActivationLink.html"));
                        strContent = sr.ReadToEnd();
                        strContent = strContent.Replace("[FIRSTNAME]", objRegister.FirstName);
                        // Count here is LINQ over the string's characters, so an empty LastName
                        // gives "" either way, and a null LastName throws instead.
                        strContent = strContent.Replace("[LASTNAME]", objRegister.LastName.Count() != 0 ? objRegister.LastName : "");
                        strContent = strContent.Replace("[ACTIVATIONLINK]", Request.Url.Scheme + "://" + Request.Url.Authority + "/Files/Email Content/ActivateAccount.html" + "?" + "RegisterID=" + UrlEncryptDecrypt.UrlEncrypt(objRegister.RegisterID.ToString()));
                        break;
                    case "ForgetPassword":
                        StreamReader sr1;
                        sr1 = new StreamReader(HttpContext.Server.MapPath("~/Files/Email Content/ForgetPassword.html"));
                        strContent = sr1.ReadToEnd();
                        strContent = strContent.Replace("[FIRSTNAME]", objRegister.FirstName);
                        strContent = strContent.Replace("[LASTNAME]", objRegister.LastName.Count() != 0 ? objRegister.LastName : "");
                        strContent = strContent.Replace("[FORGETPASSWORD]", objRegister.Password);
                        break;
                }

                //return a string based on Content
                return strContent;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Image upload function for Json
        /// <summary>
        /// Fetches the URL with a 30-second timeout, buffers the whole body in memory and decodes
        /// it as an image. Any exception, including the malformed-URI error for an empty or
        /// relative address, yields null rather than propagating.
        /// </summary>
        public System.Drawing.Image DownloadImageFromUrl(string imageUrl)
        {
            System.Drawing.Image image = null;
            try
            {
                System.Net.HttpWebRequest webRequest = (HttpWebRequest)System.Net.WebRequest.Create(imageUrl);
                webRequest.AllowWriteStreamBuffering = true;
                webRequest.Timeout = 30000;
                System.Net.WebResponse webResponse = webRequest.GetResponse();
                System.IO.Stream stream = webResponse.GetResponseStream();
                // The MemoryStream is not closed because an Image created by FromStream needs its
                // stream for the Image's lifetime.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                stream.CopyTo(memoryStream);
                image = System.Drawing.Image.FromStream(memoryStream);
                webResponse.Close();
            }
            catch(Exception ex)
            {
                return null;
            }


            return image;
        }
        #endregion
        /// <summary>
        /// Form login. A match needs a case-insensitive email, an exact password and a verified
        /// registration. On failure, a model error is attached to Password and the "Home" view is
        /// shown again. On success, session setup mirrors JanRainPostBack.
        /// </summary>
        public ActionResult Login(RegisterModel objModel)
        {
            try
            {
                using (RalrevioEntity obj1Entity = new RalrevioEntity())
                {
                    Tbl_Register objRegister= (from r in obj1Entity.Tbl_Register where r.EmailID.ToLower() == objModel.UserMailiD.ToLower() && r.Password == objModel.Password && r.IsEmailVerified == true select r).FirstOrDefault();
                    if (objRegister==null)
                    {
                        ModelState.AddModelError("Password", "User authentication failed");
                        return View("Home",objModel);
                    }
                    else
                    {
                        // Runs the same filter again to build a fresh RegisterModel, so the posted
                        // model is replaced entirely and Avatar becomes a full URL.
                        objModel = (from r in obj1Entity.Tbl_Register where r.EmailID.ToLower() == objModel.UserMailiD.ToLower() && r.Password == objModel.Password && r.IsEmailVerified == true
                                    select new RegisterModel
                                    {
                                        UserMailiD = r.EmailID,
                                        Avatar = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + r.Avatar,
                                        LastName = r.LastName,
                                        FirstName = r.FirstName,
                                        Password = r.Password,
                                        PassCode = r.Passcode
                                    }).FirstOrDefault();
                    }
                }
                // Display name is "First Last", with a single space between the two parts.
                Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] = objModel.FirstName + " " + objModel.LastName;

                if (!string.IsNullOrEmpty(objModel.Avatar))

                {
                    Session["LoginUserPhoto"] = objModel.Avatar;
                }
                else
                {

                    Session["LoginUserPhoto"] = "../images/user.png";
                }
                int userID = 0;
                using (RalrevioEntity obj1Entity = new RalrevioEntity()) 
                {
                    var loginDetails = (from t in obj1Entity.tbl_User where t.UserMailID == objModel.UserMailiD select t).FirstOrDefault();
                    Session[Ralrevio.Models.Helper.SessionVariables.LoginUsersEmail] = objModel.UserMailiD;
                    // Here this key holds the avatar base URL, whereas the token login stores the
                    // provider identifier.
                    Session[Ralrevio.Models.Helper.SessionVariables.LoginUserIdentifier] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/";
                    if (loginDetails == null)
                    {
                        try
                        {
                            tbl_User usermodel = new tbl_User();
                            usermodel.UserMailID = objModel.UserMailiD;
                            usermodel.UserName = Session[Ralrevio.Models.Helper.SessionVariables.LoginUser].ToString();
                            usermodel.Avatar = Session["LoginUserPhoto"].ToString();
                            obj1Entity.tbl_User.Add(usermodel);
                            obj1Entity.SaveChanges();
                            userID = usermodel.UserID;
                            // Login only gets this far for a verified registration with this
                            // email, so UpdateRegisterID finds it and takes the linking branch,
                            // not the create branch.
                            tbl_User objUser = UpdateRegisterID(userID, objModel.UserMailiD);
                            Session["ProfileUserID"] = objUser.RegisterID;
                        }
                        catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
                        {
                        }
                    }
                    else
                    {
                        userID = loginDetails.UserID;
                        if (loginDetails.RegisterID == null)
                        {
                            var objUser = UpdateRegisterID(userID, objModel.UserMailiD);

                            Session["ProfileUserID"] = objUser.RegisterID;
                        }
                        else
                        {
                            Session["ProfileUserID"] = loginDetails.RegisterID;
                            Session["ProfileAvatar"] = Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + obj1Entity.Tbl_Register.Where(t => t.RegisterID == loginDetails.RegisterID).Select(t => t.Avatar).FirstOrDefault();
                        }
                        loginDetails.Avatar = Session["LoginUserPhoto"].ToString();
                    }
                    SessionTable objLogin = new SessionTable();
                    objLogin.IsActive = true;
                    objLogin.CreatedDT = DateTime.Now;
                    objLogin.LoginDT = DateTime.Now;
                    objLogin.UserID = userID;
                    objLogin.ModifiedDT = null;
                    objLogin.LogOutDT = null;

                    Session[Ralrevio.Models.Helper.SessionVariables.UserID] = userID;
                    // Same project choice as in JanRainPostBack: created projects with a
                    // subscription not "Cancelled" first, then active team memberships.
                    tbl_Project project = (from o in obj1Entity.tbl_Project
                                           join oh in obj1Entity.Tbl_Subscription
                                           on o.ProjectID equals oh.ProjectID
                                           where oh.SubscriptionStatus != "Cancelled" && o.CreatedBy == userID
                                           select o).OrderByDescending(model => model.CreatedBy).ToList().LastOrDefault();
                    if (project != null)
                    {
                        Session[Ralrevio.Models.Helper.SessionVariables.ProjectID] = project.ProjectID;
                        Session[Ralrevio.Models.Helper.SessionVariables.ProjectName] = project.ProjectName;
                    }
                    else
                    {
                        tbl_Project project1 = (from teamMember in obj1Entity.tbl_Project_TeamMembers
                                                join project2 in obj1Entity.tbl_Project
                                                on teamMember.ProjectID equals project2.ProjectID
                                                where project2.IsActive && teamMember.IsActive
                                                && teamMember.UserID == userID
                                                select project2).OrderByDescending(model => model.CreatedBy).ToList().LastOrDefault();
                        if (project1 != null)
                        {
                            Session[Ralrevio.Models.Helper.SessionVariables.ProjectID] = project1.ProjectID;
                            Session[Ralrevio.Models.Helper.SessionVariables.ProjectName] = project1.ProjectName;
                        }
                    }

                    return RedirectToAction("DashBoard", "Home");
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Returns the stored display name as plain text, or an empty string when none is stored.
        /// </summary>
        [HttpGet]
        public ActionResult GetLoginUser()
        {
            if (Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] != null)
            {
                string LoginUser = Session[Ralrevio.Models.Helper.SessionVariables.LoginUser].ToString();
                ViewData["UserName"] = Session[Ralrevio.Models.Helper.SessionVariables.LoginUser].ToString();
                return Content(LoginUser);
            }
            return Content("");
        }
        /// <summary>
        /// The display name is blanked rather than removed, and UserID is removed. Other keys such
        /// as the project and photo remain.
        /// </summary>
        [HttpGet]
        public ActionResult LogOffUser()
        {
            if (Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] != null)
            {
                Session[Ralrevio.Models.Helper.SessionVariables.LoginUser] = "";
            }
            Session.Remove(SessionVariables.UserID);
            return Content("");
        }
        /// <summary>
        /// Clears ProjectMessage before showing the login page.
        /// </summary>
        public ActionResult Home()
        {
            Session[Ralrevio.Models.Helper.SessionVariables.ProjectMessage] = "";
            return View();
        }
        [SessionExpireFilter]
        public ActionResult DashBoard()
        {
            // A missing UserID converts to 0.
            int userID = Convert.ToInt32(Session[SessionVariables.UserID]);
            using (RalrevioEntity objEntity = new RalrevioEntity())
            {
                // Lists active projects the user created or is an active team member on. ToList
                // runs the query while the context is still open; deferred enumeration after the
                // using block would fail.
                return View(objEntity.tbl_Project.Where(p => p.IsActive && (p.CreatedBy == userID || objEntity.tbl_Project_TeamMembers.Any(t => t.ProjectID == p.ProjectID && t.IsActive && t.UserID == userID))).ToList());
            }
        }
        #endregion

        #region Scrum Board

        /// <summary>
        /// Sets the ConfirmMsg flag to 1 in the session; the action has no return value.
        /// </summary>
        public void GetConfirmation()
        {
            Session[Ralrevio.Models.Helper.SessionVariables.ConfirmMsg] = 1;
        }
        #endregion
    }
}
