/*
 * Drives the web site end to end over HTTP through Site and checks each outcome three ways: in the
 * returned page or redirect, in the mail that Site.MailTo reports for an address, and in the
 * Tbl_Register and tbl_User rows read back through RalrevioEntity. Every test makes its own
 * addresses with NewEmail, so rows left by earlier runs or other tests never match its queries or
 * counts. Several screens only act after /Account/Profile has been read in the same session, so
 * tests fetch it before posting changes. Users made by site.SignIn have the name Test User,
 * password secret1 and passcode 1234.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using Ralrevio.DataManager;
using Xunit;

namespace Tests
{
    public class AccountTests
    {
        static string NewEmail(string what) => what + Guid.NewGuid().ToString("N").Substring(0, 12) + "@example.test";

        /// <summary>Posts a multipart form with the site's own cookies, with a small PNG as AvatarUploader when avatarName is given.</summary>
        static HttpResponseMessage PostMultipart(Site site, string path, string avatarName, params string[] nameValues)
        {
            var form = new MultipartFormDataContent();
            // Reads nameValues as name, value, name, value. An odd count throws
            // IndexOutOfRangeException at i + 1.
            for (int i = 0; i < nameValues.Length; i += 2)
                form.Add(new StringContent(nameValues[i + 1]), "\"" + nameValues[i] + "\"");
            if (avatarName != null)
            {
                // The file bytes are always the same. Only avatarName's extension decides the
                // outcome in these tests: .png and .PNG are accepted, while "me.exe" and "me" are
                // refused.
                var file = new ByteArrayContent(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC"));
                // The part is named AvatarUploader. Its FileName comes back as the tail of the
                // stored Avatar after an underscore, e.g. "me.png" is stored as something ending
                // in "_me.png".
                file.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"AvatarUploader\"", FileName = "\"" + avatarName + "\"" };
                form.Add(file);
            }
            return site.Post(path, form);
        }

        static Tbl_Register Register(string email)
        {
            using (var db = new RalrevioEntity())
                return db.Tbl_Register.Where(r => r.EmailID == email).OrderByDescending(r => r.RegisterID).FirstOrDefault();
        }

        [Fact]
        public void NewUserRegistersWithAvatarActivatesFromTheMailAndReachesTheDashboard()
        {
            var site = new Site();
            string email = NewEmail("reg");
            var page = Site.Body(PostMultipart(site, "/Account/RegisterUser", "me.png", "Title", "Ms", "FirstName", "Ann", "LastName", "Lee",
                "UserMailiD", email, "Password", "secret1", "PassCode", "1234", "Command", "Register"));
            Assert.Contains("Thank you for registering, please check your e-mail to activate your Account.", page);
            var row = Register(email);
            // IsEmailVerified is nullable, and null counts here as not verified.
            Assert.False(row.IsEmailVerified ?? false);
            Assert.EndsWith("_me.png", row.Avatar);
            Assert.Equal("secret1", row.Password);
            Assert.Equal(1234m, row.Passcode);
            // The stored Avatar includes a prefix and the uploaded file name, so it is escaped
            // before it is used as a path.
            Assert.Equal(200, (int)site.Get("/Avatars/" + Uri.EscapeDataString(row.Avatar)).StatusCode);

            // Not yet activated: sign-in fails.
            Assert.Contains("User authentication failed", Site.Body(site.Post("/Home/Login", "UserMailiD", email, "Password", "secret1")));

            string mail = Site.MailTo(email);
            Assert.Contains("Subject: Reg: Activate your Account", mail);
            Assert.Contains("Dear Ann Lee", mail);
            // Takes the first href in the mail text, which is the activation link.
            string link = Regex.Match(mail, "href=\"([^\"]+)\"").Groups[1].Value;
            Assert.StartsWith(Site.Web + "/Files/Email Content/ActivateAccount.html?RegisterID=", link);
            // The link points at a static page under Site.Web whose folder name contains a space.
            // The test strips Site.Web to get a site path, turns spaces into %20, and expects that
            // page to hold a ConfirmEmail link.
            Assert.Contains("/Account/ConfirmEmail?RegisterID=", Site.Body(site.Get(link.Substring(Site.Web.Length).Replace(" ", "%20"))));
            // The bare RegisterID is refused with "false". Only the value the mail carries after
            // the link's first '=' confirms the address, as the next line shows.
            Assert.Equal("false", Site.Body(site.Get("/Account/ConfirmEmail?RegisterID=" + row.RegisterID)));
            Assert.Equal("true", Site.Body(site.Get("/Account/ConfirmEmail?RegisterID=" + link.Substring(link.IndexOf('=') + 1))));
            Assert.True(Register(email).IsEmailVerified);

            // The upper-cased address still signs in, so matching on email ignores case. Success
            // answers with a redirect to the dashboard. Failure answers with a 200 page, as seen
            // at 383.
            var login = site.Post("/Home/Login", "UserMailiD", email.ToUpper(), "Password", "secret1");
            Assert.Equal("/Home/DashBoard", login.Headers.Location.OriginalString);
            page = Site.Body(site.Get("/Home/DashBoard"));
            Assert.Contains("Signed in as Ann Lee (" + email + ")", page);
            Assert.Contains("/Avatars/" + row.Avatar, page);
            // Single throws unless exactly one tbl_User row has the address. That row must point
            // back at the registration row.
            using (var db = new RalrevioEntity())
                Assert.Equal(row.RegisterID, db.tbl_User.Single(u => u.UserMailID == email).RegisterID);
        }

        [Fact]
        public void RegisterRefusesATakenEmailAndABadAvatarAndMailsAUserWithNoLastName()
        {
            string email = NewEmail("reg");
            var site = new Site();
            // Title and LastName are left out, so registration needs only these fields. The
            // greeting then shows only the first name.
            Assert.Contains("Thank you for registering", Site.Body(PostMultipart(site, "/Account/RegisterUser", null,
                "FirstName", "Solo", "UserMailiD", email, "Password", "secret1", "PassCode", "1", "Command", "Register")));
            Assert.Contains("Dear Solo", Site.MailTo(email));
            // Re-registering the same address in upper case is refused. The count below confirms
            // that no second row was written.
            Assert.Contains("E-Mail ID already Exists.", Site.Body(PostMultipart(site, "/Account/RegisterUser", null,
                "FirstName", "Solo", "UserMailiD", email.ToUpper(), "Password", "secret1", "PassCode", "1", "Command", "Register")));
            using (var db = new RalrevioEntity())
                Assert.Equal(1, db.Tbl_Register.Count(r => r.EmailID == email));

            string other = NewEmail("reg");
            // A refused avatar still leaves a stored registration row, read on the next line,
            // whose Avatar is empty.
            Assert.Contains("Please upload valid avatar.", Site.Body(PostMultipart(site, "/Account/RegisterUser", "me.exe",
                "FirstName", "Bad", "UserMailiD", other, "Password", "secret1", "PassCode", "1", "Command", "Register")));
            Assert.Equal("", Register(other).Avatar);
            Assert.Contains("Please upload valid avatar.", Site.Body(PostMultipart(site, "/Account/RegisterUser", "me",
                "FirstName", "Bad", "UserMailiD", NewEmail("reg"), "Password", "secret1", "PassCode", "1", "Command", "Register")));

            // Command=Back redirects to the root without any other field.
            Assert.Equal("/", site.Post("/Account/RegisterUser", "Command", "Back").Headers.Location.OriginalString);
            // RegisterID 0 gives "false" rather than an error.
            Assert.Equal("false", Site.Body(site.Get("/Account/ConfirmEmail?RegisterID=0")));
        }

        [Fact]
        public void SignInRefusesWrongPasswordAndUnknownEmailAndSignOutSendsEveryScreenToSignIn()
        {
            var site = new Site();
            string email = NewEmail("in");
            // SignIn returns the user's id, which the passcode and dashboard tests use to query
            // tbl_User.
            site.SignIn(email);
            Assert.Equal("Test User", Site.Body(site.Get("/Home/GetLoginUser")));
            Assert.Equal(200, (int)site.Get("/Home/DashBoard").StatusCode);
            // Signing off answers with an empty body. Afterwards GetLoginUser is empty as well.
            Assert.Equal("", Site.Body(site.Get("/Home/LogOffUser")));
            Assert.Equal("", Site.Body(site.Get("/Home/GetLoginUser")));
            foreach (string screen in new[] { "/Home/DashBoard", "/Account/Profile", "/Project/AddProject" })
                Assert.Equal("/", site.Get(screen).Headers.Location.OriginalString);
            // A new Site has no cookies, so it is redirected to "/" just like a signed-out
            // session.
            Assert.Equal("/", new Site().Get("/Home/DashBoard").Headers.Location.OriginalString);

            var wrong = site.Post("/Home/Login", "UserMailiD", email, "Password", "secret2");
            // A wrong password is not a redirect but a 200 page that carries the failure message.
            Assert.Equal(200, (int)wrong.StatusCode);
            Assert.Contains("User authentication failed", Site.Body(wrong));
            Assert.Contains("User authentication failed", Site.Body(site.Post("/Home/Login", "UserMailiD", NewEmail("nobody"), "Password", "secret1")));
        }

        [Fact]
        public void JanRainPostBackSignsInANewUserAndMailsItsActivation()
        {
            var site = new Site();
            string token = "jr" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string email = token + "@example.test";
            // The test expects the post-back to turn the token into the address token +
            // "@example.test" and the shown name into the token itself, then redirect to the
            // dashboard.
            Assert.Equal("/Home/DashBoard", site.Post("/Home/JanRainPostBack", "token", token).Headers.Location.OriginalString);
            Assert.Equal(token, Site.Body(site.Get("/Home/GetLoginUser")));
            var row = Register(email);
            // The password is generated, so the test only checks that it is not the literal
            // "Password". The avatar name is the address plus ".jpg".
            Assert.NotEqual("Password", row.Password);
            Assert.Equal(email + ".jpg", row.Avatar);
            using (var db = new RalrevioEntity())
            {
                var user = db.tbl_User.Single(u => u.UserMailID == email);
                Assert.Equal(row.RegisterID, user.RegisterID);
                Assert.Equal(row.Passcode, user.PassCode);
            }
            string mail = Site.MailTo(email);
            // Passcode is a decimal, so it is cast to int to print as a whole number (1234, not
            // "1234.00") when matched against the mail text.
            Assert.Contains("your password is " + row.Password + " and your passcode is " + (int)row.Passcode, mail);
            Assert.Contains("ActivateAccount.html?RegisterID=", mail);

            // A second sign-in links to the same rows.
            Assert.Equal("/Home/DashBoard", new Site().Post("/Home/JanRainPostBack", "token", token).Headers.Location.OriginalString);
            using (var db = new RalrevioEntity())
                Assert.Equal(1, db.Tbl_Register.Count(r => r.EmailID == email));
            // An empty token ends in a 500 response.
            Assert.Equal(500, (int)new Site().Post("/Home/JanRainPostBack", "token", "").StatusCode);
        }

        [Fact]
        public void ProfileSavesANewAvatarKeepsItWithoutAFileAndShowsItAtTheNextSignIn()
        {
            var site = new Site();
            string email = NewEmail("prof");
            site.SignIn(email);
            var page = Site.Body(site.Get("/Account/Profile"));
            Assert.Contains("Test User", page);
            Assert.Contains(email, page);
            int registerID = Register(email).RegisterID;

            // SaveProfile takes the RegisterID from the form. The stored name keeps the upload's
            // case, so it ends in "_face.PNG".
            Assert.Contains("Profile updated successfully.", Site.Body(PostMultipart(site, "/Account/SaveProfile", "face.PNG", "RegisterID", registerID.ToString())));
            string avatar = Register(email).Avatar;
            Assert.EndsWith("_face.PNG", avatar);
            // A save without a file keeps the earlier avatar unchanged.
            Assert.Contains("Profile updated successfully.", Site.Body(PostMultipart(site, "/Account/SaveProfile", null, "RegisterID", registerID.ToString())));
            Assert.Equal(avatar, Register(email).Avatar);
            string other = NewEmail("prof");
            new Site().SignIn(other);
            // Here the session of the first user posts the other user's RegisterID. The test
            // expects the other user's Avatar to stay empty.
            PostMultipart(site, "/Account/SaveProfile", "face.png", "RegisterID", Register(other).RegisterID.ToString());
            Assert.Equal("", Register(other).Avatar);

            var next = new Site();
            next.Post("/Home/Login", "UserMailiD", email, "Password", "secret1");
            // The dashboard in a new session builds an absolute image URL from Site.Web and the
            // stored avatar name.
            Assert.Contains("<img src=\"" + Site.Web + "/Avatars/" + avatar + "\"", Site.Body(next.Get("/Home/DashBoard")));
        }

        [Fact]
        public void ChangePasswordChecksEachFieldInTurnAndTheNewPasswordSignsIn()
        {
            var site = new Site();
            string email = NewEmail("pw");
            site.SignIn(email);
            // Without the profile read first, nothing changes.
            Assert.DoesNotContain("Password is changed", Site.Body(site.Post("/Account/UpdatePassword", "OldPassword", "secret1", "Password", "newpass1", "ConfirmPassword", "newpass1")));
            site.Get("/Account/Profile");
            Assert.Contains("Old password", Site.Body(site.Get("/Account/ChangePassword")));
            // Each row holds old, new and confirm passwords and the expected message. The order
            // gives the order of checks: blank old, blank new, blank confirm, wrong old, mismatch,
            // then length ("short" is 5 characters, under the minimum of 6).
            string[][] cases =
            {
                new[] { "", "", "", "Please enter Old password." },
                new[] { "secret1", "", "", "Please enter New password." },
                new[] { "secret1", "newpass1", "", "Please enter Confirm password." },
                new[] { "wrong1", "newpass1", "newpass1", "Old password is incorrect." },
                new[] { "secret1", "newpass1", "newpass2", "Password mismatch." },
                new[] { "secret1", "short", "short", "Enter Minimum 6 character." },
            };
            foreach (var c in cases)
                Assert.Contains(c[3], Site.Body(site.Post("/Account/UpdatePassword", "OldPassword", c[0], "Password", c[1], "ConfirmPassword", c[2])));
            // None of the refused attempts changed the stored password.
            Assert.Equal("secret1", Register(email).Password);

            Assert.Contains("Password is changed successfully.", Site.Body(site.Post("/Account/UpdatePassword", "OldPassword", "secret1", "Password", "newpass1", "ConfirmPassword", "newpass1")));
            Assert.Equal("newpass1", Register(email).Password);
            // After the change, the old password no longer signs in and the new one does.
            Assert.Contains("User authentication failed", Site.Body(new Site().Post("/Home/Login", "UserMailiD", email, "Password", "secret1")));
            Assert.Equal("/Home/DashBoard", new Site().Post("/Home/Login", "UserMailiD", email, "Password", "newpass1").Headers.Location.OriginalString);
        }

        [Fact]
        public void ForgetPasswordMailsThePasswordOfAKnownEmailOnly()
        {
            var site = new Site();
            string email = NewEmail("fp");
            site.SignIn(email);
            // A new Site with no sign-in can ask for the mail. The mail carries the stored
            // password as plain text.
            Assert.Contains("Your password is sent to your Email", Site.Body(new Site().Post("/Account/SendForgetPassword", "UserMailiD", email)));
            string mail = Site.MailTo(email);
            Assert.Contains("Subject: Reg: Forgot Password", mail);
            Assert.Contains("Your password is: secret1", mail);
            Assert.Contains("Please enter email id.", Site.Body(new Site().Post("/Account/SendForgetPassword", "UserMailiD", "")));
            Assert.Contains("Email ID is not authenticated.", Site.Body(new Site().Post("/Account/SendForgetPassword", "UserMailiD", NewEmail("nobody"))));
        }

        [Fact]
        public void ChangePasscodeNeedsBothMatchingAndSetsItOnBothRows()
        {
            var site = new Site();
            string email = NewEmail("pc");
            int userID = site.SignIn(email);
            // As with passwords, the profile must be read in the session before the passcode
            // update acts.
            site.Get("/Account/Profile");
            Assert.Contains("Confirm passcode", Site.Body(site.Get("/Account/ChangePasscode")));
            Assert.Contains("Passcode required.", Site.Body(site.Post("/Account/UpdatePasscode", "PassCode", "", "ConfirmPassCode", "")));
            Assert.Contains("Confirm passcode required.", Site.Body(site.Post("/Account/UpdatePasscode", "PassCode", "5678", "ConfirmPassCode", "")));
            Assert.Contains("Passcode mismatched.", Site.Body(site.Post("/Account/UpdatePasscode", "PassCode", "5678", "ConfirmPassCode", "5679")));
            // The three refused attempts left the passcode at 1234, the value set by SignIn.
            Assert.Equal(1234m, Register(email).Passcode);
            Assert.Contains("Passcode is changed successfully.", Site.Body(site.Post("/Account/UpdatePasscode", "PassCode", "5678", "ConfirmPassCode", "5678")));
            Assert.Equal(5678m, Register(email).Passcode);
            using (var db = new RalrevioEntity())
            {
                // A success writes the new passcode to both the registration row and the user row.
                Assert.Equal(5678m, db.tbl_User.Single(u => u.UserID == userID).PassCode);
                // Unlinking the user row from its registration row checks that the update still
                // reports success when RegisterID is null.
                db.tbl_User.Single(u => u.UserID == userID).RegisterID = null;
                db.SaveChanges();
            }
            // The profile is read again so that the next update acts on the unlinked user row.
            site.Get("/Account/Profile");
            Assert.Contains("Passcode is changed successfully.", Site.Body(site.Post("/Account/UpdatePasscode", "PassCode", "4321", "ConfirmPassCode", "4321")));
        }

        [Fact]
        public void DashBoardListsTheUsersActiveProjectsWithEditAndDelete()
        {
            var site = new Site();
            int userID = site.SignIn(NewEmail("dash"));
            int otherID = new Site().SignIn(NewEmail("dash"));
            // The eight-hex-digit tag keeps this run's project names apart from any others in the
            // shared table.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var db = new RalrevioEntity())
            {
                Func<string, int, bool, tbl_Project> add = (name, by, active) => db.tbl_Project.Add(new tbl_Project { ProjectName = name + tag, CreatedBy = by, IsActive = active, StartDate = DateTime.Now, EndDate = DateTime.Now, CreatedOn = DateTime.Now });
                add("Own", userID, true);
                add("Gone", userID, false);
                add("Others", otherID, true);
                var member = add("Member", otherID, true);
                // This first save assigns ProjectID to the "Member" project, which the team-member
                // row below needs. That is why there are two saves.
                db.SaveChanges();
                db.tbl_Project_TeamMembers.Add(new tbl_Project_TeamMembers { ProjectID = member.ProjectID, UserID = userID, IsActive = true, CreatedBy = otherID, CreatedOn = DateTime.Now });
                db.SaveChanges();
            }
            // The dashboard should list the user's own active projects and projects where the user
            // is an active team member. It should leave out the user's inactive projects and other
            // users' projects without membership.
            string page = Site.Body(site.Get("/Home/DashBoard"));
            Assert.Contains("Signed in as Test User", page);
            Assert.Contains("Own" + tag, page);
            Assert.Contains("Member" + tag, page);
            Assert.DoesNotContain("Gone" + tag, page);
            Assert.DoesNotContain("Others" + tag, page);
            // Each listed project has an edit form posting to GetProjectByID and a delete button
            // sent as Command=Delete.
            Assert.Contains("action=\"/Project/GetProjectByID\"", page);
            Assert.Contains("name=\"Command\" value=\"Delete\"", page);
        }
    }
}
