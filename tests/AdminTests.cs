/*
 * Tests the admin area end to end. Each test writes its rows straight into the database through
 * RalrevioEntity, drives the site over HTTP with a Site, and checks both the returned pages and
 * the rows left behind. Admin makes a new admin account with a unique name and signs it in, so no
 * two tests share credentials. MakeProject seeds a project, EditForm builds the project form post
 * that changes it, and AssertSaved checks the rows that post must leave. Guid-suffixed names keep
 * tests apart in a shared database and let a page be searched for one project's name.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Ralrevio.DataManager;
using Xunit;

namespace Tests
{
    public class AdminTests
    {
        /// <summary>The lower-case MD5 hex that AdminAccount.Password holds.</summary>
        private static string Md5(string text) => string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));

        /// <summary>A new admin account (password "pass1") signed in; gives the browser.</summary>
        private static Site Admin(out string username)
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call produces a
            // username that no earlier run has used.
            username = "adm" + Guid.NewGuid().ToString("N");
            using (var db = new RalrevioEntity())
            {
                // The password is stored only as the MD5 hex of "pass1"; the login form posts the
                // plain text, and the tests expect the site to hash it before comparing.
                db.AdminAccounts.Add(new AdminAccount { Username = username, Password = Md5("pass1"), DateCreated = DateTime.Now, DateModified = DateTime.Now, Active = true });
                // The row is committed before the login request so the site, reading through its
                // own connection, can find it.
                db.SaveChanges();
            }
            var site = new Site();
            // A successful login answers with a redirect to /Admin/Dashboard. Checking it here
            // makes any test built on Admin fail at once if sign-in breaks, and the same Site is
            // returned so later requests carry the session.
            Assert.Equal("/Admin/Dashboard", site.Post("/Admin/Login", "username", username, "password", "pass1").Headers.Location.OriginalString);
            return site;
        }

        /// <summary>
        /// For tests that never need the account name again.
        /// </summary>
        private static Site Admin() => Admin(out _);

        /// <summary>Writes an active project of 2 two-week sprints, its owner as team member and a subscription; gives the project id.</summary>
        internal static int MakeProject(string name, string status = "Subscribed", string ownerEmail = null)
        {
            using (var db = new RalrevioEntity())
            {
                // When ownerEmail matches an existing user, that user owns the project, so several
                // projects can share one owner; when it is null or matches no one, a new user is
                // made.
                var owner = ownerEmail == null ? null : db.tbl_User.FirstOrDefault(u => u.UserMailID == ownerEmail);
                if (owner == null)
                {
                    owner = new tbl_User { UserMailID = ownerEmail ?? name + "@example.com", UserName = "Owner " + name };
                    db.tbl_User.Add(owner);
                    // Saved first so the database assigns owner.UserID before it is used as
                    // CreatedBy and UserID below.
                    db.SaveChanges();
                }
                // The project runs from 4 Jan 2027 to 1 Mar 2027. EditForm posts different scale,
                // size, iteration and end values, so AssertSaved can tell that a save took effect.
                var p = new tbl_Project { ProjectName = name, NoOfIteration = 2, IterationDuration = "2 Weeks", ScaleID = 10, TShirtSizeID = 35, StartDate = new DateTime(2027, 1, 4), EndDate = new DateTime(2027, 3, 1), CreatedBy = owner.UserID, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project.Add(p);
                // Saved before the child rows so p.ProjectID is known to them.
                db.SaveChanges();
                // Sprint i runs from StartDate + 14(i−1) days to StartDate + 14i days: sprint 1
                // covers 4–18 Jan, sprint 2 covers 18 Jan–1 Feb.
                for (int i = 1; i <= 2; i++)
                    db.tbl_Project_Sprints.Add(new tbl_Project_Sprints { ProjectID = p.ProjectID, SprintName = "Sprint " + i, StartDate = p.StartDate.AddDays(14 * (i - 1)), EndDate = p.StartDate.AddDays(14 * i), CreatedBy = owner.UserID, CreatedOn = DateTime.Now, IsActive = true });
                // The owner is the project's only team member; EditForm later reads it back with
                // First as Login[0].
                db.tbl_Project_TeamMembers.Add(new tbl_Project_TeamMembers { ProjectID = p.ProjectID, UserID = owner.UserID, CreatedBy = owner.UserID, CreatedOn = DateTime.Now, IsActive = true });
                // The status defaults to "Subscribed" and the row is active; the dashboard tests
                // pass "Cancelled" or clear Active to check filtering and counts.
                db.Tbl_Subscription.Add(new Tbl_Subscription { UserID = owner.UserID, ProjectID = p.ProjectID, ARBsubscriptionID = "ARB-" + name, CardHolderName = "Owner " + name, ExpireInMonth = 1, ExpireInYear = 2030, SubscriptionStatus = status, Active = true });
                db.SaveChanges();
                return p.ProjectID;
            }
        }

        /// <summary>The project form's fields: the owner kept, one new member, milestone, stakeholder and persona, 3 sprints.</summary>
        internal static string[] EditForm(int projectId, string name, string command = "Save")
        {
            using (var db = new RalrevioEntity())
            {
                // First takes the single member MakeProject wrote and throws if the project has
                // none, so EditForm expects a project made that way.
                int ownerId = db.tbl_Project_TeamMembers.First(t => t.ProjectID == projectId).UserID;
                string ownerMail = db.tbl_User.Single(u => u.UserID == ownerId).UserMailID;
                // The array alternates field name and value, the shape Site.Post takes. Dates are
                // month-day-year, so "01-04-2027" is 4 Jan. Login[0] carries the owner's real
                // UserID so the owner is kept. Login[1] has UserID 0 and a fresh address; it, the
                // milestone, the stakeholder and the persona all have id 0, and AssertSaved
                // expects each as a new active row. Command selects Save, Create or Cancel.
                return new[] { "ProjectID", projectId.ToString(), "ProjectName", name, "Iteration", "3", "IterationDuration", "2 Weeks", "ScaleID", "11", "TShirtSize", "36",
                    "StartDate", "01-04-2027", "EndDate", "03-15-2027", "ProductVision", "vision", "DefinitionOfDone", "done",
                    "Login[0].UserID", ownerId.ToString(), "Login[0].UserMailID", ownerMail, "Login[0].UserName", "Owner",
                    "Login[1].UserID", "0", "Login[1].UserMailID", "m" + Guid.NewGuid().ToString("N") + "@example.com", "Login[1].UserName", "Member",
                    "Milestones[0].MilestoneID", "0", "Milestones[0].Name", "Beta", "Milestones[0].MilestoneDate", "02-01-2027",
                    "KeyStakeholder[0].KeyStakeholderID", "0", "KeyStakeholder[0].Name", "Sponsor",
                    "Persona[0].PersonaID", "0", "Persona[0].Name", "Buyer", "Command", command };
            }
        }

        /// <summary>Checks what EditForm saved on the project.</summary>
        internal static void AssertSaved(int projectId, string name)
        {
            using (var db = new RalrevioEntity())
            {
                var p = db.tbl_Project.Single(x => x.ProjectID == projectId);
                Assert.Equal(name, p.ProjectName);
                // 15 Mar 2027 comes from the posted "03-15-2027", read month first.
                Assert.Equal(new DateTime(2027, 3, 15), p.EndDate);
                Assert.Equal(11, p.ScaleID);
                Assert.Equal(36, p.TShirtSizeID);
                Assert.Equal(3, p.NoOfIteration);
                // Only active sprints count, ordered by SprintID, which is creation order.
                var sprints = db.tbl_Project_Sprints.Where(s => s.ProjectID == projectId && s.IsActive).OrderBy(s => s.SprintID).ToList();
                Assert.Equal(new[] { "Sprint 1", "Sprint 2", "Sprint 3" }, sprints.Select(s => s.SprintName));
                // Three two-week sprints from 4 Jan: sprint 3 runs 1 Feb to 1 Feb + 14 days, which
                // is 15 Feb.
                Assert.Equal(new DateTime(2027, 2, 15), sprints[2].EndDate);
                // Two members: the kept owner plus the new one. A second save with another new
                // member still expects two, so members missing from the form must end up inactive.
                Assert.Equal(2, db.tbl_Project_TeamMembers.Count(t => t.ProjectID == projectId && t.IsActive));
                // "02-01-2027" must be read as 1 Feb; Single also requires exactly one active
                // "Beta" milestone after repeated saves.
                Assert.Equal(new DateTime(2027, 2, 1), db.tbl_Project_MileStone.Single(m => m.ProjectID == projectId && m.IsActive && m.MileStoneName == "Beta").MileStoneDate);
                Assert.True(db.tbl_Project_StakeHolders.Any(s => s.ProjectID == projectId && s.IsActive && s.StakeHolderName == "Sponsor"));
                Assert.True(db.tbl_Project_Persona.Any(s => s.ProjectID == projectId && s.IsActive && s.PersonaName == "Buyer"));
            }
        }

        [Fact]
        public void LoginTakesTheMd5PasswordAndRefusesAWrongOne()
        {
            // The signed-in Site is discarded; only the account is needed.
            Admin(out string username);
            var site = new Site();
            // A fresh Site has no session, so the dashboard sends it to the login page.
            Assert.Equal("/Admin/Login", site.Get("/Admin/Dashboard").Headers.Location.OriginalString);
            var wrong = site.Post("/Admin/Login", "username", username, "password", "pass2");
            // A wrong password is not redirected: the login page comes back with status 200 and
            // the error in its body.
            Assert.Equal(200, (int)wrong.StatusCode);
            Assert.Contains("Username or Password is not valid.", Site.Body(wrong));
            // The same Site then signs in with the right password, so a failed attempt does not
            // block a later one.
            Assert.Equal("/Admin/Dashboard", site.Post("/Admin/Login", "username", username, "password", "pass1").Headers.Location.OriginalString);
        }

        [Fact]
        public void DashboardListsActiveSubscriptionsWithTheCountsUnderBothSpellings()
        {
            string name = "AdmDash" + Guid.NewGuid().ToString("N");
            int id = MakeProject(name);
            using (var db = new RalrevioEntity())
            {
                // The row MakeProject wrote; its UserID is reused for a second subscription on the
                // same project.
                var owner = db.Tbl_Subscription.Single(s => s.ProjectID == id);
                // An inactive "Cancelled" row: the status counts consider active rows only, so it
                // adds to neither count, while the project is still counted once in the total.
                db.Tbl_Subscription.Add(new Tbl_Subscription { UserID = owner.UserID, ProjectID = id, ARBsubscriptionID = "ARB-old" + name, ExpireInMonth = 1, ExpireInYear = 2029, SubscriptionStatus = "Cancelled", Active = false });
                db.SaveChanges();
            }
            var site = Admin();
            // The same dashboard must come back for both spellings of the route and for a POST
            // with FilterID 0.
            foreach (var answer in new[] { site.Get("/Admin/Dashboard"), site.Get("/Admin/DashBoard"), site.Post("/Admin/Dashboard", "FilterID", "0") })
            {
                string body = Site.Body(answer);
                Assert.Contains(name, body);
                using (var db = new RalrevioEntity())
                {
                    // The expected total is recounted from the database after each answer: every
                    // active project with any subscription, active or not, once however many it
                    // has.
                    int total = db.tbl_Project.Count(p => p.IsActive && db.Tbl_Subscription.Any(s => s.ProjectID == p.ProjectID));
                    // The page marks each count with a span id; the tests match that exact markup.
                    Assert.Contains("<span id=\"total\">" + total + "</span>", body);
                    int subscribed = db.Tbl_Subscription.Count(s => s.SubscriptionStatus == "Subscribed" && s.Active == true);
                    int cancelled = db.Tbl_Subscription.Count(s => s.SubscriptionStatus == "Cancelled" && s.Active == true);
                    Assert.Contains("<span id=\"subscribed\">" + subscribed + "</span>", body);
                    Assert.Contains("<span id=\"cancelled\">" + cancelled + "</span>", body);
                }
            }
        }

        [Fact]
        public void DashboardFilterKeepsSubscribedCancelledOrAll()
        {
            string subscribed = "AdmSub" + Guid.NewGuid().ToString("N"), cancelled = "AdmCan" + Guid.NewGuid().ToString("N");
            MakeProject(subscribed);
            MakeProject(cancelled, "Cancelled");
            var site = Admin();
            // A plain GET leaves out projects whose subscription is cancelled.
            Assert.DoesNotContain(cancelled, Site.Body(site.Get("/Admin/Dashboard")));
            // FilterID 1 keeps subscribed projects, 2 keeps cancelled ones, and 0 shows both.
            string one = Site.Body(site.Post("/Admin/Dashboard", "FilterID", "1"));
            Assert.Contains(subscribed, one);
            Assert.DoesNotContain(cancelled, one);
            string two = Site.Body(site.Post("/Admin/Dashboard", "FilterID", "2"));
            Assert.DoesNotContain(subscribed, two);
            Assert.Contains(cancelled, two);
            string all = Site.Body(site.Post("/Admin/Dashboard", "FilterID", "0"));
            Assert.Contains(subscribed, all);
            Assert.Contains(cancelled, all);
        }

        [Fact]
        public void EditProjectShowsTheProjectAndSaveUpdatesIt()
        {
            string name = "AdmEdit" + Guid.NewGuid().ToString("N");
            int id = MakeProject(name);
            var site = Admin();
            // The first save sends the end date as "3-15-2027", with no leading zero, to check
            // that the parse accepts a one-digit month. A successful save redirects to
            // /Admin/DashBoard with a capital B.
            Assert.Equal("/Admin/DashBoard", site.Post("/Admin/SaveProject", EditForm(id, name).Select(v => v == "03-15-2027" ? "3-15-2027" : v).ToArray()).Headers.Location.OriginalString);
            AssertSaved(id, name);
            // The edit form shows the saved name and gives the start date back as month-day-year
            // with leading zeros.
            string form = Site.Body(site.Get("/Admin/EditProject?ProjectID=" + id));
            Assert.Contains("value=\"" + name + "\"", form);
            Assert.Contains("value=\"01-04-2027\"", form);
            Assert.Contains("value=\"Save\"", form);
            // A second save over the already-changed project must leave the same shape: three
            // sprints, two members and one Beta milestone.
            var saved = site.Post("/Admin/SaveProject", EditForm(id, name + "b"));
            Assert.Equal("/Admin/DashBoard", saved.Headers.Location.OriginalString);
            AssertSaved(id, name + "b");
            Assert.Contains(name + "b", Site.Body(site.Get("/Admin/DashBoard")));
            // Cancel with a different name still redirects to the dashboard.
            Assert.Equal("/Admin/DashBoard", site.Post("/Admin/SaveProject", EditForm(id, "x", "Cancel")).Headers.Location.OriginalString);
        }

        [Fact]
        public void SaveProjectRefusesAnEmptyOrTakenNameAndKeepsTheProject()
        {
            string name = "AdmVal" + Guid.NewGuid().ToString("N"), other = "AdmOther" + Guid.NewGuid().ToString("N");
            int id = MakeProject(name);
            MakeProject(other);
            var site = Admin();
            // An empty name re-renders the form with the message instead of redirecting.
            Assert.Contains("Project Name is required.", Site.Body(site.Post("/Admin/SaveProject", EditForm(id, ""))));
            // The name of another active project is refused too.
            Assert.Contains("Project Name already existis.", Site.Body(site.Post("/Admin/SaveProject", EditForm(id, other))));
            using (var db = new RalrevioEntity())
                Assert.Equal(name, db.tbl_Project.Single(p => p.ProjectID == id).ProjectName);
        }

        [Fact]
        public void CreateWithSixteenTeamMembersComesBackToTheFormOnTheProjectScreenAndInTheAdminArea()
        {
            string name = "AdmBig" + Guid.NewGuid().ToString("N");
            // ProjectID 0 with Command "Create" is a new project; the Login rows follow, indexed 0
            // to 15.
            string[] form = new[] { "ProjectID", "0", "ProjectName", name, "Iteration", "2", "IterationDuration", "1 Week", "ScaleID", "9", "StartDate", "01-04-2027", "EndDate", "02-01-2027",
                "Milestones[0].MilestoneID", "0", "KeyStakeholder[0].KeyStakeholderID", "0", "Persona[0].PersonaID", "0", "Command", "Create" }
                .Concat(Enumerable.Range(0, 16).SelectMany(i => new[] { "Login[" + i + "].UserID", "0", "Login[" + i + "].UserMailID", "m" + i + name + "@example.com", "Login[" + i + "].UserName", "M" + i })).ToArray();
            var user = new Site();
            user.SignIn("p" + Guid.NewGuid().ToString("N") + "@example.com");
            // The same form goes to the user project screen, signed in as an ordinary user, and to
            // the admin screen; both must refuse it the same way.
            foreach (string body in new[] { Site.Body(user.Post("/Project/SaveProject", form)), Site.Body(Admin().Post("/Admin/SaveProject", form)) })
            {
                // Row 15 is still on the returned form, so the posted rows are shown back rather
                // than cut to the limit.
                Assert.Contains("name=\"Login[15].UserMailID\"", body);
                Assert.Contains("Team Members should not be more than 15.", body);
            }
        }

        [Fact]
        public void NewRowViewsNameTheirFieldsByTheIndexTheyGetAndPostANewKey()
        {
            var site = Admin();
            // The number at the end of each route becomes the list index in the returned field
            // names.
            Assert.Contains("name=\"Login[2].UserMailID\"", Site.Body(site.Get("/Admin/NewTeamMember/2")));
            Assert.Contains("name=\"Milestones[2].MilestoneDate\"", Site.Body(site.Get("/Admin/NewMilestone/2")));
            Assert.Contains("name=\"KeyStakeholder[2].Name\"", Site.Body(site.Get("/Admin/NewStakeholder/2")));
            string persona = Site.Body(site.Get("/Admin/NewPersona/2"));
            // The new persona row posts id 0, the key the forms use for a row not yet saved.
            Assert.Contains("name=\"Persona[2].PersonaID\" value=\"0\"", persona);
        }

        [Fact]
        public void DeleteProjectMakesItInactiveAndCancelsItsSubscription()
        {
            string name = "AdmDel" + Guid.NewGuid().ToString("N");
            // Two projects; the name of the second contains the first, so one DoesNotContain check
            // below covers both.
            int id = MakeProject(name), bare = MakeProject(name + "b");
            using (var db = new RalrevioEntity())
            {
                // The second project's subscription is made inactive first, so deleting a project
                // without an active subscription is covered too.
                db.Tbl_Subscription.Single(x => x.ProjectID == bare).Active = false;
                db.SaveChanges();
            }
            var site = Admin();
            Assert.Equal("/Admin/Dashboard", site.Get("/Admin/DeleteProject?SProjectID=" + bare).Headers.Location.OriginalString);
            Assert.Equal("/Admin/Dashboard", site.Get("/Admin/DeleteProject?SProjectID=" + id).Headers.Location.OriginalString);
            string body = Site.Body(site.Get("/Admin/Dashboard"));
            // The message appears on the next dashboard page after the redirect.
            Assert.Contains("Project Deleted Succesfully.", body);
            Assert.DoesNotContain(name, body);
            using (var db = new RalrevioEntity())
            {
                // The project row stays, marked inactive.
                Assert.False(db.tbl_Project.Single(p => p.ProjectID == id).IsActive);
                var s = db.Tbl_Subscription.Single(x => x.ProjectID == id);
                // Its subscription is set to "Cancelled" and made inactive in the same delete.
                Assert.Equal("Cancelled", s.SubscriptionStatus);
                Assert.False(s.Active);
            }
        }

        [Fact]
        public void ChangePasswordNeedsTheCurrentOneAndTheNewOneSignsIn()
        {
            var site = Admin(out string username);
            // The apostrophe is HTML-encoded as &#39; in the page, so the check uses that form.
            Assert.Contains("Current Password doesn&#39;t match our records.", Site.Body(site.Post("/Admin/ChangePassword", "CurrentPassword", "nope", "NewPassword", "pass2")));
            // An empty new password fails field validation before any password is compared.
            Assert.Contains("The NewPassword field is required.", Site.Body(site.Post("/Admin/ChangePassword", "CurrentPassword", "pass1", "NewPassword", "")));
            Assert.Equal("/Admin/Dashboard", site.Post("/Admin/ChangePassword", "CurrentPassword", "pass1", "NewPassword", "pass2").Headers.Location.OriginalString);
            // The success message shows on the dashboard the redirect leads to.
            Assert.Contains("Password Changed Succesfully.", Site.Body(site.Get("/Admin/Dashboard")));
            using (var db = new RalrevioEntity())
                Assert.Equal(Md5("pass2"), db.AdminAccounts.Single(a => a.Username == username).Password);
            var again = new Site();
            // On a fresh Site the old password gets the login page back (200) and the new one gets
            // the redirect.
            Assert.Equal(200, (int)again.Post("/Admin/Login", "username", username, "password", "pass1").StatusCode);
            Assert.Equal("/Admin/Dashboard", again.Post("/Admin/Login", "username", username, "password", "pass2").Headers.Location.OriginalString);
        }

        [Fact]
        public void LogoutEndsTheAdminSession()
        {
            var site = Admin();
            Assert.Equal("/Admin/Login", site.Get("/Admin/Logout").Headers.Location.OriginalString);
            // After logout the dashboard redirects to login again, so the session no longer counts
            // as signed in.
            Assert.Equal("/Admin/Login", site.Get("/Admin/Dashboard").Headers.Location.OriginalString);
        }
    }
}
