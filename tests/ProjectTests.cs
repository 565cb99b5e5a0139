/*
 * Drives the project pages of the started site through Site: the new-project form, then creating,
 * editing, saving, validating and deleting a project, the row partial views and small helper
 * actions. Each test signs in a fresh user whose address is based on a GUID and posts forms as
 * alternating field names and values. It then reads RalrevioEntity directly to see what the save
 * wrote. The projects being edited come from AdminTests.MakeProject and the edit forms from
 * AdminTests.EditForm, so these checks follow the project shape those helpers produce.
 */
using System;
using System.Linq;
using Ralrevio.DataManager;
using Xunit;

namespace Tests
{
    public class ProjectTests
    {
        /// <summary>A signed-in user with a project of their own (written as AdminTests.MakeProject writes it); gives the project id.</summary>
        private static int SignedInWithProject(Site site, string name)
        {
            string email = "p" + Guid.NewGuid().ToString("N") + "@example.com";
            site.SignIn(email);
            return AdminTests.MakeProject(name, ownerEmail: email);
        }

        [Fact]
        public void AddProjectShowsTheEmptyFormWithItsLists()
        {
            var site = new Site();
            site.SignIn("p" + Guid.NewGuid().ToString("N") + "@example.com");
            // The empty form carries option lists for iterations, durations and scale, one team
            // row at index 0 and the Create command.
            string body = Site.Body(site.Get("/Project/AddProject"));
            Assert.Contains("action=\"/Project/SaveProject\"", body);
            Assert.Contains("<option>50</option>", body);
            Assert.Contains("<option>2 Weeks</option>", body);
            Assert.Contains("<option value=\"10\">Medium</option>", body);
            Assert.Contains("<option value=\"37\">XL</option>", body);
            Assert.Contains("name=\"Login[0].UserMailID\"", body);
            Assert.Contains("value=\"Create\"", body);
        }

        [Fact]
        public void CreateOnANewProjectGoesToSubscribeAndWritesNothingYet()
        {
            var site = new Site();
            string email = "p" + Guid.NewGuid().ToString("N") + "@example.com", name = "PrjNew" + Guid.NewGuid().ToString("N");
            site.SignIn(email);
            // Dates are posted in month-day-year form, and Create on ProjectID 0 only sends the
            // user on to subscribe.
            var response = site.Post("/Project/SaveProject", "ProjectID", "0", "ProjectName", name, "Iteration", "2", "IterationDuration", "1 Week", "ScaleID", "9",
                "StartDate", "01-04-2027", "EndDate", "02-01-2027", "Login[0].UserID", "0", "Login[0].UserMailID", email, "Login[0].UserName", "Me",
                "Milestones[0].MilestoneID", "0", "KeyStakeholder[0].KeyStakeholderID", "0", "Persona[0].PersonaID", "0", "Command", "Create");
            Assert.StartsWith("/Plan/Subscribe", response.Headers.Location.OriginalString);
            // No project row exists before payment.
            using (var db = new RalrevioEntity())
                Assert.False(db.tbl_Project.Any(p => p.ProjectName == name));
        }

        [Fact]
        public void EditOpensTheProjectAndSaveUpdatesIt()
        {
            var site = new Site();
            string name = "PrjEdit" + Guid.NewGuid().ToString("N");
            int id = SignedInWithProject(site, name);
            // Edit on GetProjectByID renders the form filled from the saved project, with Save as
            // its command.
            string form = Site.Body(site.Post("/Project/GetProjectByID", "ProjectID", id.ToString(), "Command", "Edit"));
            Assert.Contains("value=\"" + name + "\"", form);
            Assert.Contains("<option selected=\"selected\">2</option>", form);
            Assert.Contains("value=\"Save\"", form);
            // Saving redirects to the dashboard, and AssertSaved checks that the new name landed.
            Assert.Equal("/Home/DashBoard", site.Post("/Project/SaveProject", AdminTests.EditForm(id, name + "b")).Headers.Location.OriginalString);
            AdminTests.AssertSaved(id, name + "b");
        }

        [Fact]
        public void SaveDropsWhatTheFormNoLongerPosts()
        {
            var site = new Site();
            int id = SignedInWithProject(site, "PrjDrop" + Guid.NewGuid().ToString("N"));
            // A first save through EditForm, so the project carries the rows that the second save
            // leaves out.
            site.Post("/Project/SaveProject", AdminTests.EditForm(id, "PrjDrop" + Guid.NewGuid().ToString("N")));
            string[] form;
            using (var db = new RalrevioEntity())
            {
                // The owner is the project's earliest team row.
                var owner = db.tbl_Project_TeamMembers.OrderBy(t => t.TeamMemberID).First(t => t.ProjectID == id);
                // One one-week iteration, only the owner in the team, and milestone, stakeholder
                // and persona rows without names.
                form = new[] { "ProjectID", id.ToString(), "ProjectName", db.tbl_Project.Single(p => p.ProjectID == id).ProjectName, "Iteration", "1", "IterationDuration", "1 Week", "ScaleID", "9",
                    "StartDate", "01-04-2027", "EndDate", "03-15-2027", "Login[0].UserID", owner.UserID.ToString(), "Login[0].UserMailID", db.tbl_User.Single(u => u.UserID == owner.UserID).UserMailID, "Login[0].UserName", "Owner",
                    "Milestones[0].MilestoneID", "0", "KeyStakeholder[0].KeyStakeholderID", "0", "Persona[0].PersonaID", "0", "Command", "Save" };
            }
            site.Post("/Project/SaveProject", form);
            using (var db = new RalrevioEntity())
            {
                // Rows left out of the post are kept but marked inactive. Only Sprint 1 stays
                // active, ending seven days after the posted start.
                var sprint = db.tbl_Project_Sprints.Single(s => s.ProjectID == id && s.IsActive);
                Assert.Equal("Sprint 1", sprint.SprintName);
                Assert.Equal(new DateTime(2027, 1, 11), sprint.EndDate);
                Assert.Equal(1, db.tbl_Project_TeamMembers.Count(t => t.ProjectID == id && t.IsActive));
                Assert.False(db.tbl_Project_MileStone.Any(m => m.ProjectID == id && m.IsActive));
                Assert.False(db.tbl_Project_StakeHolders.Any(m => m.ProjectID == id && m.IsActive));
                Assert.False(db.tbl_Project_Persona.Any(m => m.ProjectID == id && m.IsActive));
            }
        }

        [Fact]
        public void SaveRefusesAnEmptyOrTakenNameAndCancelGoesBack()
        {
            var site = new Site();
            string name = "PrjVal" + Guid.NewGuid().ToString("N"), other = "PrjOther" + Guid.NewGuid().ToString("N");
            int id = SignedInWithProject(site, name);
            AdminTests.MakeProject(other);
            // An empty name renders the form again with the required message instead of
            // redirecting.
            string empty = Site.Body(site.Post("/Project/SaveProject", AdminTests.EditForm(id, "")));
            Assert.Contains("Project Name is required.", empty);
            Assert.Contains("action=\"/Project/SaveProject\"", empty);
            // A name another project already holds is refused as well.
            Assert.Contains("Project Name already existis.", Site.Body(site.Post("/Project/SaveProject", AdminTests.EditForm(id, other))));
            // Cancel leaves for the dashboard whatever the name; the stored name is still the
            // first one.
            Assert.Equal("/Home/DashBoard", site.Post("/Project/SaveProject", AdminTests.EditForm(id, "x", "Cancel")).Headers.Location.OriginalString);
            using (var db = new RalrevioEntity())
                Assert.Equal(name, db.tbl_Project.Single(p => p.ProjectID == id).ProjectName);
        }

        [Fact]
        public void DeleteMarksTheProjectInactive()
        {
            var site = new Site();
            // other is created without an owner, and this signed-in user posts its delete below.
            int id = SignedInWithProject(site, "PrjDel" + Guid.NewGuid().ToString("N")), other = AdminTests.MakeProject("PrjKept" + Guid.NewGuid().ToString("N"));
            Assert.Equal("/Home/DashBoard", site.Post("/Project/GetProjectByID", "ProjectID", id.ToString(), "Command", "Delete").Headers.Location.OriginalString);
            // Deleting a project the user does not own leaves it active.
            site.Post("/Project/GetProjectByID", "ProjectID", other.ToString(), "Command", "Delete");
            using (var db = new RalrevioEntity())
            {
                Assert.False(db.tbl_Project.Single(p => p.ProjectID == id).IsActive);
                Assert.True(db.tbl_Project.Single(p => p.ProjectID == other).IsActive);
            }
        }

        [Fact]
        public void SaveTakesAOneDigitMonth()
        {
            var site = new Site();
            string name = "PrjMonth" + Guid.NewGuid().ToString("N");
            string[] form = AdminTests.EditForm(SignedInWithProject(site, name), name);
            // Swaps EditForm's end date for the same date with a one-digit month. IndexOf must
            // find that exact string, or the assignment throws.
            form[Array.IndexOf(form, "03-15-2027")] = "3-15-2027";
            Assert.Equal("/Home/DashBoard", site.Post("/Project/SaveProject", form).Headers.Location.OriginalString);
            // The project id is read back from the second entry of the form.
            AdminTests.AssertSaved(int.Parse(form[1]), name);
        }

        [Fact]
        public void NewRowViewsNameTheirFieldsByTheIndexTheyGet()
        {
            var site = new Site();
            site.SignIn("p" + Guid.NewGuid().ToString("N") + "@example.com");
            // The number in the path becomes the list index in each field name, so a row added
            // later binds into the Login, Milestones, KeyStakeholder or Persona list.
            Assert.Contains("name=\"Login[1].UserID\" value=\"0\"", Site.Body(site.Get("/Project/NewTeamMember/1")));
            Assert.Contains("name=\"Milestones[1].Name\"", Site.Body(site.Get("/Project/NewMilestone/1")));
            Assert.Contains("name=\"KeyStakeholder[1].Name\"", Site.Body(site.Get("/Project/NewStakeholder/1")));
            Assert.Contains("name=\"Persona[1].Name\"", Site.Body(site.Get("/Project/NewPersona/1")));
        }

        [Fact]
        public void CheckProjectExistsClearMessageAndShowMessageBoxAnswer()
        {
            var site = new Site();
            string name = "PrjChk" + Guid.NewGuid().ToString("N");
            SignedInWithProject(site, name);
            // CheckProjectExists answers False for a name in use and True for a name that is free.
            Assert.Equal("False", Site.Body(site.Get("/Project/CheckProjectExists?name=" + name)));
            Assert.Equal("True", Site.Body(site.Get("/Project/CheckProjectExists?name=none" + name)));
            Assert.Equal(200, (int)site.Get("/Project/ClearMessage").StatusCode);
            // The message box's body contains a div with the text test.
            Assert.Contains("<div>test</div>", Site.Body(site.Get("/Project/ShowMessageBox")));
        }
    }
}
