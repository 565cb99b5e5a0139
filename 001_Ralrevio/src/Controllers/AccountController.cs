/*
 * Handles account work for an ASP.NET MVC site: registration with avatar upload and an activation
 * e-mail, e-mail confirmation, profile viewing and editing, password and passcode changes,
 * forgotten-password mail, and cancelling a project's gateway subscription. Registration runs
 * through IsEmailExist, then CreateUser (which calls UploadAvatar), then PrepareMailContent, whose
 * link carries the encrypted RegisterID that ConfirmEmail later decrypts. Profile, SaveProfile and
 * CancelARB share the objEntity context field, while the other methods open short-lived contexts.
 * The session user id identifies the caller, and GetProfileInfo caches the profile under
 * Session["ProfilInfo"], which UpdatePassword and UpdatePasscode read. Those two actions therefore
 * do nothing until a profile has been loaded in the same session.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using Ralrevio.Utilities;
using Ralrevio.DataManager;
using Ralrevio.Models.Account;
using Ralrevio.Models.Helper;
using Ralrevio.Filters;
using Ralrevio.Web;

namespace Ralrevio.Controllers
{
    public class AccountController : Controller
    {
        /// <summary>
        /// One context per controller instance. Entities loaded through it stay tracked across
        /// every SaveChanges made in the same request.
        /// </summary>
        RalrevioEntity objEntity = new RalrevioEntity();
        
        //
        // GET: /Account/Register/

        public ActionResult Register()
        {
            // Shows the empty registration form. RegisterUser posts back to this same "Register"
            // view.
            return View();
        }

        #region Confirm email on sent Link

        /// <summary>
        /// RegisterID arrives in the encrypted form that PrepareMailContent puts into the
        /// activation link. If the decrypted text is not an integer, TryParse leaves 0, no row
        /// matches, and false is returned. AllowGet lets the result be fetched by a plain GET
        /// request.
        /// </summary>
        public JsonResult ConfirmEmail(string RegisterID)
        {
            try
            {
                int registerID = 0;
                int.TryParse(UrlEncryptDecrypt.UrlDecrypt(RegisterID), out registerID);
                using (RalrevioEntity db = new RalrevioEntity())
                {
                    Tbl_Register objRegister = new Tbl_Register();
                    if (db.Tbl_Register.Where(r => r.RegisterID == registerID).Count() > 0)
                    {
                        objRegister = db.Tbl_Register.Where(t => t.RegisterID == registerID).Select(t => t).FirstOrDefault();
                        objRegister.RegisterID = registerID;
                        objRegister.IsEmailVerified = true;
                        // Marking the entity Modified makes SaveChanges write every mapped column
                        // of the row, not only IsEmailVerified.
                        db.Entry(objRegister).State = System.Data.Entity.EntityState.Modified;
                        db.SaveChanges();
                        // A row that is already verified is set to true again and still returns
                        // true, so opening the link twice gives the same answer.
                        return Json(true, JsonRequestBehavior.AllowGet);
                    }
                    return Json(false, JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Save Register User Details

        /// <summary>
        /// Command carries the name of the clicked submit button. "Back" leaves before validation,
        /// so an incomplete form can still go back.
        /// </summary>
        [HttpPost]
        public ActionResult RegisterUser(RegisterModel objModel, HttpPostedFileBase AvatarUploader, string Command)
        {
            try
            {
                if (Command == "Back")
                {
                    return RedirectToAction("Home", "Home");
                }
                if (ModelState.IsValid)
                {
                    if (!IsEmailExist(objModel.UserMailiD))
                    {
                        Tbl_Register objRegister = CreateUser(objModel, AvatarUploader);
                        // The activation mail is sent only when CreateUser returns a row whose
                        // key, filled in by SaveChanges, is above zero.
                        if (objRegister.RegisterID > 0)
                        {
                            objModel.RegisterID = objRegister.RegisterID;
                            Utility utility = new Utility();
                            // The model's RegisterID must be set before this call, because
                            // PrepareMailContent encrypts objModel.RegisterID into the link. With
                            // a RegisterID of 0 the link would point at no row.
                            utility.SendAlertMail(objModel.UserMailiD, PrepareMailContent(objModel, "ActivateAccount"), "Reg: Activate your Account");
                            objModel.Result = "Thank you for registering, please check your e-mail to activate your Account.";
                        }
                    }
                    else
                    {
                        ModelState.AddModelError("UserMailiD", "E-Mail ID already Exists.");
                    }
                    // Success and failure both re-render the Register view. Success shows
                    // objModel.Result; failure shows the model error.
                    return View("Register", objModel);
                }
                return View("Register", objModel);
            }
            catch
            {
                // Any exception, for example from the mail send, lands here. By then the row
                // written by CreateUser stays in the database and the form is shown again without
                // a message.
                return View("Register", objModel);
            }
        }

        #endregion

        #region Check 'E-Mail' In User Table To Validate User

        /// <summary>
        /// Both sides are lowercased before comparing, so the match ignores case. Any row counts,
        /// whether or not its e-mail is verified.
        /// </summary>
        public bool IsEmailExist(string Email)
        {
            try
            {
                using (RalrevioEntity db = new RalrevioEntity())
                {
                    return ((from t in db.Tbl_Register
                             where t.EmailID.ToLower() == Email.ToLower()
                             select t).Count() > 0);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Create a New Account

        /// <summary>
        /// Create a new account
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public Tbl_Register CreateUser(RegisterModel objModel, HttpPostedFileBase AvatarUploader)
        {
            // The Avatar copied from the model is replaced below by the upload result or null. New
            // rows start active and unverified until ConfirmEmail runs.
            try
            {
                Tbl_Register obj = new Tbl_Register();
                obj.Active = true;
                obj.Avatar = objModel.Avatar;
                obj.EmailID = objModel.UserMailiD;
                obj.FirstName = objModel.FirstName;
                obj.LastName = objModel.LastName;
                obj.Passcode = objModel.PassCode;
                obj.Password = objModel.Password;
                // UploadAvatar returns an empty string when the file is empty or has a rejected
                // extension, so the column can hold "" rather than null.
                obj.Avatar = AvatarUploader != null ? UploadAvatar(AvatarUploader) : null;
                // Uses local server time; CancelARB stamps its times in UTC.
                obj.RegisteredOn = DateTime.Now;
                obj.Title = objModel.Title;
                obj.IsEmailVerified = false;

                using (RalrevioEntity db = new RalrevioEntity())
                {
                    db.Tbl_Register.Add(obj);
                    db.SaveChanges();
                    // SaveChanges has filled obj.RegisterID with the database key. Copying it back
                    // lets the caller's model build the activation link.
                    objModel.RegisterID = obj.RegisterID;
                    return obj;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Prepare Email data for activation

        /// <summary>
        /// Prepare Email data for activation
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public string PrepareMailContent(RegisterModel objModel, string ContentFor = "")
        {
            // Reads an HTML template and fills in its placeholders. Any ContentFor other than the
            // two cases, including the default "", returns "". A null FirstName removes its
            // placeholder, because string.Replace treats a null new value as empty.
            string text = "";
            try
            {
                switch (ContentFor)
                {
                    case "ActivateAccount":
                        {
                            StreamReader streamReader = new StreamReader(System.Web.HttpContext.Current.Server.MapPath("~/Files/Email Content/ActivationLink.html"));
                            text = streamReader.ReadToEnd();
                            text = text.Replace("[FIRSTNAME]", objModel.FirstName);
                            text = text.Replace("[LASTNAME]", objModel.LastName ?? "");
                            text = text.Replace("[ACTIVATIONLINK]", Request.Url.Scheme + "://" + Request.Url.Authority + "/Files/Email Content/ActivateAccount.html?RegisterID=" + UrlEncryptDecrypt.UrlEncrypt(objModel.RegisterID.ToString()));
                            break;
                        }
                    case "ForgetPassword":
                        {
                            StreamReader streamReader = new StreamReader(System.Web.HttpContext.Current.Server.MapPath("~/Files/Email Content/ForgetPassword.html"));
                            text = streamReader.ReadToEnd();
                            text = text.Replace("[FIRSTNAME]", objModel.FirstName);
                            text = text.Replace("[LASTNAME]", objModel.LastName ?? "");
                            // [FORGETPASSWORD] takes the model's Password, which
                            // SendForgetPassword fills from the stored row.
                            text = text.Replace("[FORGETPASSWORD]", objModel.Password);
                            break;
                        }
                }
                return text;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Upload Avatar

        /// <summary>
        /// The length and extension are read from Request.Files["AvatarUploader"], but the file is
        /// saved through the AvatarUploader parameter. The form's file input must carry exactly
        /// that name for both to refer to the same upload.
        /// </summary>
        public string UploadAvatar(HttpPostedFileBase AvatarUploader)
        {

            string FileRename = "";

            string[] extensions = { ".jpg", ".gif", ".png", ".jpeg" };

            try
            {
                if (Request.Files["AvatarUploader"].ContentLength > 0)
                {
                    string fileExtension = System.IO.Path.GetExtension(Request.Files["AvatarUploader"].FileName);
                    // The extension is lowercased first, so ".PNG" and ".Jpg" are accepted. A name
                    // with no extension yields "" and is rejected with a model error.
                    if (extensions.Contains(fileExtension.ToLowerInvariant()))
                    {
                        string fileName = Path.GetFileName(AvatarUploader.FileName);
                        // rename the file and upload
                        FileRename = DateTime.UtcNow.ToString().Replace("/", "_").Replace(":", "") + "_" + fileName;
                        // Files go to the site-root /Avatars/ folder. SaveProfile builds the
                        // avatar URL from that same folder.
                        string path = System.IO.Path.Combine(Server.MapPath("/Avatars/"), FileRename);
                        AvatarUploader.SaveAs(path);
                        // A successful save clears every validation error in ModelState, not only
                        // the avatar one.
                        ModelState.Clear();
                    }
                    else
                    {
                        ModelState.AddModelError("Avatar", "Please upload valid avatar.");
                    }

                }
                return FileRename;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region Profile

        /// <summary>
        /// Get Profile
        /// </summary>
        /// <returns></returns>
        [SessionExpireFilter]
        public ActionResult Profile()
        {
            // The session user id is read after SessionExpireFilter has run. Convert.ToInt32 turns
            // a missing (null) value into 0.
            int UserID = Convert.ToInt32(Session[SessionVariables.UserID]);

            // This is an inner join, so a project appears only if it has at least one team-member
            // row. Such a project is kept when it is active and the user is either one of its
            // members or its creator. A project with several members yields one row per member, so
            // grouping by id and name collapses them to one entry each.
            var Projectlist = from project in objEntity.tbl_Project
                              join teamMember in objEntity.tbl_Project_TeamMembers
                              on project.ProjectID equals teamMember.ProjectID
                              select new
                              {
                                  project,
                                  teamMember,

                              } into h
                              where h.project.IsActive == true && (h.teamMember.UserID == UserID || h.project.CreatedBy == UserID)
                              group h.project by new
                              {
                                  ProjectID = h.project.ProjectID,
                                  ProjectName = h.project.ProjectName
                              } into Results
                              select new
                              {
                                  ProjectID = Results.Key.ProjectID,
                                  ProjectName = Results.Key.ProjectName
                              };
            var projects = Projectlist.ToList();
            // Builds the dropdown source, with ProjectID as the value and ProjectName as the text.
            ViewBag.lstProjectDetails = new SelectList(projects, "ProjectID", "ProjectName"); 

            // GetProfileInfo also caches the model in Session, which the password and passcode
            // actions need.
            return View(GetProfileInfo());
        }

        /// <summary>
        /// Get Profile info
        /// </summary>
        /// <returns></returns>
        public RegisterModel GetProfileInfo()
        {
            // A tbl_User row links to a registration through its nullable RegisterID. If it has
            // one, the registration fields are loaded. If not, only the UserMailIDD, UAvatar,
            // UserName and OwnerID properties are filled.
            int Userid = Convert.ToInt32(Session[SessionVariables.UserID]);
            // When no tbl_User row matches, FirstOrDefault gives null. The else branch then runs,
            // also finds nothing, and the cached model is null.
            int? ProfileUserID = (from u in new RalrevioEntity().tbl_User
                                  where u.UserID == Userid
                                  select u.RegisterID).FirstOrDefault();

            RegisterModel objModel = new RegisterModel();
            try
            {
                using (RalrevioEntity db = new RalrevioEntity())
                {
                    if (ProfileUserID.HasValue)
                    {
                        objModel = db.Tbl_Register.Where(r => r.RegisterID == ProfileUserID)
                            .Select(r => new RegisterModel
                        {
                            UserMailiD = r.EmailID,
                            Avatar = r.Avatar,
                            FirstName = r.FirstName,
                            LastName = r.LastName,
                            RegisterID = r.RegisterID,
                            PassCode = r.Passcode,
                            Password = r.Password
                        }).FirstOrDefault();
                    }
                    else
                    {
                        objModel = db.tbl_User.Where(r => r.UserID == Userid)
                        .Select(r => new RegisterModel
                        {
                            UserMailIDD = r.UserMailID,
                            UAvatar = r.Avatar,
                            UserName = r.UserName,
                            OwnerID = r.UserID
                        }).FirstOrDefault();
                    }
                }
                // The same model is kept for one redirect in TempData and for the whole session in
                // Session. Only the Session copy is read by UpdatePassword and UpdatePasscode.
                TempData["ProfilInfo"] = objModel;
                Session["ProfilInfo"] = objModel;
                return objModel;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only avatars change here. The names and e-mail in the returned model are copied from the
        /// stored rows, not from the posted form.
        /// </summary>
        [HttpPost]
        public ActionResult SaveProfile(RegisterModel objModel, HttpPostedFileBase AvatarUploader)
        {
            try
            {
                int Userid = Convert.ToInt32(Session[SessionVariables.UserID]);
                Tbl_Register objRegisterEntity = new Tbl_Register();
                tbl_User objUserEntity = new tbl_User();
                // The registration row is loaded only if the posted RegisterID is the one linked
                // to the session user's tbl_User row. A different posted id yields null and this
                // branch is skipped.
                objRegisterEntity = objEntity.Tbl_Register.Where(r => r.RegisterID == objModel.RegisterID && objEntity.tbl_User.Any(u => u.UserID == Userid && u.RegisterID == r.RegisterID)).Select(r => r).FirstOrDefault();
                objUserEntity = objEntity.tbl_User.Where(r => r.UserID == Userid).Select(r => r).FirstOrDefault();


                
                if (objRegisterEntity != null)
                {
                    objModel.FirstName = objRegisterEntity.FirstName;
                    objModel.LastName = objRegisterEntity.LastName;
                    objModel.UserMailiD = objRegisterEntity.EmailID;                    

                    //update profile image if found
                    objRegisterEntity.Avatar = AvatarUploader != null ? UploadAvatar(AvatarUploader) : objRegisterEntity.Avatar;

                    objEntity.Entry(objRegisterEntity).State = System.Data.Entity.EntityState.Modified;
                    objEntity.SaveChanges();

                    objModel.Avatar = objRegisterEntity.Avatar;
                    // After an upload, the session avatar becomes a full URL: scheme, authority,
                    // "/Avatars/" and the stored file name, read back from the row. Without an
                    // upload, the previous session value is kept.
                    Session["ProfileAvatar"] = AvatarUploader != null ? Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + objEntity.Tbl_Register.Where(t => t.RegisterID == objRegisterEntity.RegisterID).Select(t => t.Avatar).FirstOrDefault() :
                                                                      Session["ProfileAvatar"] != null ? Session["ProfileAvatar"].ToString() : null;
                    Session["LoginUserPhoto"] = Session["ProfileAvatar"];
                } 
               
                //Update for team member
                if (objUserEntity != null)
                {
                    objModel.UserMailiD = objUserEntity.UserMailID;
                    objModel.FirstName = objUserEntity.UserName;

                    //update profile image if found
                    objUserEntity.Avatar = AvatarUploader != null ? UploadAvatar(AvatarUploader) : Session["ProfileAvatar"] != null ? Session["ProfileAvatar"].ToString() : null;

                    objEntity.Entry(objUserEntity).State = System.Data.Entity.EntityState.Modified;
                    objEntity.SaveChanges();

                    objModel.Avatar = objUserEntity.Avatar;
                    Session["ProfileAvatar"] = AvatarUploader != null ? Request.Url.Scheme + "://" + Request.Url.Authority + "/Avatars/" + objEntity.tbl_User.Where(t => t.UserID == Userid).Select(t => t.Avatar).FirstOrDefault() :
                                                                      Session["ProfileAvatar"] != null ? Session["ProfileAvatar"].ToString() : null;
                    Session["LoginUserPhoto"] = Session["ProfileAvatar"];
                } 
                // The success message is set even when neither row was found.
                objModel.Result = "Profile updated successfully.";
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Repeats Profile's project query so the re-rendered Profile view still has its
            // dropdown. Both copies must stay in step.
            int UserID = Convert.ToInt32(Session[SessionVariables.UserID]);
            var Projectlist = from project in objEntity.tbl_Project
                              join teamMember in objEntity.tbl_Project_TeamMembers
                              on project.ProjectID equals teamMember.ProjectID
                              select new
                              {
                                  project,
                                  teamMember,

                              } into h
                              where h.project.IsActive == true && (h.teamMember.UserID == UserID || h.project.CreatedBy == UserID)
                              group h.project by new
                              {
                                  ProjectID = h.project.ProjectID,
                                  ProjectName = h.project.ProjectName
                              } into Results
                              select new
                              {
                                  ProjectID = Results.Key.ProjectID,
                                  ProjectName = Results.Key.ProjectName
                              };
            var projects = Projectlist.ToList();
            ViewBag.lstProjectDetails = new SelectList(projects, "ProjectID", "ProjectName"); 

            return View("Profile", objModel);
        }

        #endregion

        /// <summary>
        /// Always redirects to the Plan controller's Subscribe action; the model is not read.
        /// </summary>
        public ActionResult CheckSubscriptionEligibility(RegisterModel objModel)
        {
            try
            {
                return RedirectToAction("Subscribe", "Plan");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Password

        public ActionResult ChangePassword()
        {
            return View();
        }

        /// <summary>
        /// Does nothing unless Session["ProfilInfo"] is set; otherwise the view is returned with no
        /// message or error. Only the first failing check adds an error.
        /// </summary>
        public ActionResult UpdatePassword(RegisterModel objModel)
        {
            try
            {
                int RegisterID = 0;
                if (Session["ProfilInfo"] != null)
                {
                    // If the cached model came from the tbl_User-only branch, RegisterID is 0. The
                    // old-password check then matches no row and reports "Old password is
                    // incorrect".
                    RegisterID = (Session["ProfilInfo"] as RegisterModel).RegisterID;
                    string Password = (Session["ProfilInfo"] as RegisterModel).Password;
                    if (objModel.OldPassword == null)
                    {
                        ModelState.AddModelError("OldPassword", "Please enter Old password.");
                    }
                    else if (objModel.Password == null)
                    {
                        ModelState.AddModelError("Password", "Please enter New password.");
                    }
                    else if (objModel.ConfirmPassword == null)
                    {
                        ModelState.AddModelError("ConfirmPassword", "Please enter Confirm password.");
                    }
                    else if (!IsOldPassword(objModel.OldPassword,RegisterID))
                    {
                        ModelState.AddModelError("OldPassword", "Old password is incorrect.");
                    }

                    else if (!objModel.Password.Equals(objModel.ConfirmPassword, StringComparison.Ordinal))
                    {
                        ModelState.AddModelError("ConfirmPassword", "Password mismatch.");
                    }
                    else if ((((objModel.Password.Length >= 0) && (objModel.Password.Length < 6)) || (objModel.Password.Length == 0)))
                    {
                        ModelState.AddModelError("Password", "Enter Minimum 6 character.");
                    }
                    else if ((((objModel.ConfirmPassword.Length >= 0) && (objModel.ConfirmPassword.Length < 6)) || (objModel.ConfirmPassword.Length == 0)))
                    {
                        ModelState.AddModelError("ConfirmPassword", "Enter Minimum 6 character.");
                    }
                    else
                    {
                        using (RalrevioEntity db = new RalrevioEntity())
                        {
                            Tbl_Register objRegister = new Tbl_Register();
                            // IsOldPassword has already confirmed that a row with this RegisterID
                            // exists.
                            objRegister = db.Tbl_Register.Where(t => t.RegisterID == RegisterID).Select(t => t).FirstOrDefault();
                            objRegister.Password = objModel.Password;
                            db.Entry(objRegister).State = System.Data.Entity.EntityState.Modified;
                            db.SaveChanges();
                            objModel.Result = "Password is changed successfully.";
                        }
                    }
                }
                return View("ChangePassword", objModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The equality runs in the database, so its collation decides whether the comparison is
        /// case-sensitive.
        /// </summary>
        public bool IsOldPassword(string OldPassword, int RegisterID)
        {
            using (RalrevioEntity db = new RalrevioEntity())
            {
                return ((from t in db.Tbl_Register
                         where t.RegisterID == RegisterID && t.Password == OldPassword
                         select t).Count() > 0);
            }
        }

        public ActionResult ForgetPassword()
        {
            return View();
        }

        public ActionResult SendForgetPassword(RegisterModel objModel)
        {
            try
            {
                // A null address is reported before any database lookup.
                if (objModel.UserMailiD == null)
                {
                    ModelState.AddModelError("UserMailiD", "Please enter email id.");
                    return View("ForgetPassword", objModel);
                }
                if (IsEmailExist(objModel.UserMailiD))
                {
                    // The existence check lowercases both sides, but this lookup compares
                    // directly. The database collation decides whether input with different casing
                    // finds the row.
                    objModel = ((from r in new RalrevioEntity().Tbl_Register
                                 where r.EmailID == objModel.UserMailiD
                                 select r).Select(r => new RegisterModel
                                 {
                                     FirstName = r.FirstName,
                                     LastName = r.LastName,
                                     Password = r.Password,
                                     UserMailiD = r.EmailID
                                 }).FirstOrDefault());
                    Utility objUtility = new Utility();
                    // The mail goes to the EmailID stored on the row.
                    objUtility.SendAlertMail(objModel.UserMailiD, PrepareMailContent(objModel, "ForgetPassword"),"Reg: Forgot Password");
                    objModel.Result = "Your password is sent to your Email";
                    return View("ForgetPassword", objModel);
                }
                ModelState.AddModelError("UserMailiD", "Email ID is not authenticated.");
                return View("ForgetPassword", objModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region  Passcode

        public ActionResult ChangePasscode()
        {
            return View();
        } 

        /// <summary>
        /// Like UpdatePassword, this needs Session["ProfilInfo"]. PassCode is an integer, so 0
        /// counts as "not entered".
        /// </summary>
        public ActionResult UpdatePasscode(RegisterModel objModel)
        {
            try
            {
                int RegisterID =0;
                if (Session["ProfilInfo"] != null)
                {
                    RegisterID = (Session["ProfilInfo"] as RegisterModel).RegisterID;
                    int Userid = Convert.ToInt32(Session[SessionVariables.UserID]);
                    if (objModel.PassCode == 0)
                    {
                        ModelState.AddModelError("PassCode", "Passcode required.");
                    }
                    else if (objModel.ConfirmPassCode == 0)
                    {
                        ModelState.AddModelError("ConfirmPassCode", "Confirm passcode required.");
                    }
                    else if (objModel.PassCode != objModel.ConfirmPassCode)
                    {
                        ModelState.AddModelError("ConfirmPassCode", "Passcode mismatched.");
                    }                    
                    else
                    {
                        using (RalrevioEntity db = new RalrevioEntity())
                        {
                            Tbl_Register objRegister = new Tbl_Register();
                            // A RegisterID of 0 finds no registration row, so only the tbl_User
                            // passcode is changed.
                            objRegister = db.Tbl_Register.Where(t => t.RegisterID == RegisterID).Select(t => t).FirstOrDefault();
                            tbl_User objuser = new tbl_User();
                            objuser = db.tbl_User.Where(t => t.UserID == Userid).Select(t => t).FirstOrDefault();

                            if (objRegister != null) objRegister.Passcode = objModel.PassCode;
                            if (objuser != null) objuser.PassCode = objModel.PassCode;

                            //Register
                            if (objRegister != null) db.Entry(objRegister).State = System.Data.Entity.EntityState.Modified;
                            // Both entities are tracked by this one context. This first
                            // SaveChanges already sends any property changes it detects on either
                            // one.
                            db.SaveChanges();

                            //User
                            if (objuser != null) db.Entry(objuser).State = System.Data.Entity.EntityState.Modified;
                            db.SaveChanges();

                            objModel.Result = "Passcode is changed successfully.";
                        }
                    }
                }
                return View("ChangePasscode", objModel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion 

        #region Cancel Actions
        /// <summary>
        /// Returns the id it was given. Json without AllowGet means MVC refuses to serve this
        /// result to a GET request.
        /// </summary>
        public JsonResult CancelExistdateproject(int projectId)
        {
            try
            {
                return Json(projectId);
            }
            catch (Exception)
            {
                return Json(projectId);
            }
        }

        /// <summary>
        /// Loads the cancel-request XML template and puts in the active subscription id. That id is
        /// found only when the project was created by the session user, read from the literal
        /// "UserID" session key.
        /// </summary>
        public JsonResult CancelARB(int ProjectID)
        {
            Profilo.Domain.Model.ResponseModel objResponseModel = new Profilo.Domain.Model.ResponseModel();
            try
            {
                string CancelXML = System.IO.File.ReadAllText(Server.MapPath("~/Files/CC Process Requests/Cancel_Subscription.xml"));
                int UserID = Convert.ToInt32(Session["UserID"]);
                // When no subscription qualifies, the id is null and Replace_Cancel_XML removes
                // the placeholder.
                string ARBSubscriptionID = objEntity.Tbl_Subscription.Where(s => s.ProjectID == ProjectID && s.Active == true && objEntity.tbl_Project.Any(p => p.ProjectID == ProjectID && p.CreatedBy == UserID)).Select(s=>s.ARBsubscriptionID).FirstOrDefault();
                objResponseModel = Ralrevio.AuthorizeNetHelper.CCGatewayHelper.Cancel(Replace_Cancel_XML(CancelXML, ARBSubscriptionID));
                // A StatusCode of 1 from the gateway helper counts as success. Any other code
                // returns the response unchanged and writes nothing to the database.
                if (objResponseModel.StatusCode == 1)
                {
                    objResponseModel.Data = "Subscription cancelled successfully";
                    // The subscription row is fetched again by its gateway id, then marked
                    // Cancelled with the cancelling user and a UTC time.
                    Tbl_Subscription objSubscription = objEntity.Tbl_Subscription.Where(s => s.ARBsubscriptionID == ARBSubscriptionID).Select(s => s).FirstOrDefault();
                    objSubscription.SubscriptionStatus = "Cancelled";
                    objSubscription.UserID = Convert.ToInt32(Session["UserID"].ToString());
                    objSubscription.CancelledOn = DateTime.UtcNow;
                    objEntity.Entry(objSubscription).State = System.Data.Entity.EntityState.Modified;
                    objEntity.SaveChanges();

                    tbl_Project objProject = new tbl_Project();
                    // The project is also stamped as modified by the session user at the same UTC
                    // moment.
                    objProject = objEntity.tbl_Project.Where(p => p.ProjectID == ProjectID).Select(p => p).FirstOrDefault();
                    objProject.ModifiedBy = Convert.ToInt32(Session["UserID"].ToString());
                    objProject.ModifiedOn = DateTime.UtcNow;
                    objEntity.Entry(objProject).State = System.Data.Entity.EntityState.Modified;
                    objEntity.SaveChanges();

                    return Json(objResponseModel, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return Json(objResponseModel, JsonRequestBehavior.AllowGet);
                }                
                
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        //Replace subscription id in cancel subscription request
        public string Replace_Cancel_XML(string RawXML, string ARBSubscriptionID)
        {
            try
            {
                RawXML = RawXML.Replace("[SUBSCRIPTIONID]", ARBSubscriptionID);
                return RawXML;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion
    }
}
