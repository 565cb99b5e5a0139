/*
 * Exercises sprint planning, sprint review, the Kanban board, WIP limits, board notes and
 * retrospective notes of the running web application through HTTP, then checks the database rows
 * that the requests changed. OpenProject signs a fresh user in and creates a project through
 * AddProject, whose first sprint is running today and whose second starts later. It then adds four
 * backlog items and a team membership, and signs in again so the session picks the project up.
 * AddProject on its own makes further projects the user is no member of, which the cross-project
 * tests use as targets that must stay untouched. Item rereads a backlog row so each assertion sees
 * the stored state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Ralrevio.DataManager;
using Ralrevio.Web;
using Xunit;

namespace Tests
{
    public class SprintTests
    {
        /// <summary>A signed-in team member whose session holds a project with a running and a later sprint and four backlog items.</summary>
        private class Opened
        {
            /// <summary>
            /// Each Opened has its own Site, and so its own cookies and server session.
            /// </summary>
            public Site Site = new Site();
            public int UserId, ProjectId, Sprint1, Sprint2;
            /// <summary>
            /// The PBLIDs of the four seeded items: two in no sprint (a story and a bug) and two in
            /// the running sprint (one done, one in progress).
            /// </summary>
            public int Unplanned, Bug, Done, Started;
        }

        private static Opened OpenProject()
        {
            var p = new Opened();
            string email = "sprint-" + Guid.NewGuid().ToString("N") + "@example.com";
            // The first sign-in creates the user before any project exists, so the project cannot
            // be in this session yet; the second sign-in below puts it there.
            p.UserId = p.Site.SignIn(email);
            p.ProjectId = AddProject(p.UserId, out p.Sprint1, out p.Sprint2);
            using (var db = new RalrevioEntity())
            {
                // Types 16 User Story, 17 Bug; story points MasterID 4 is "5", 5 is "8"; statuses 26 New, 27 In Progress, 29 Done.
                var items = new[]
                {
                    new tbl_PBL { ProjectID = p.ProjectId, OwnerID = p.UserId, Title = "Unplanned story", TypeID = 16, StoryPointID = 2, StatusID = 26, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true },
                    new tbl_PBL { ProjectID = p.ProjectId, OwnerID = p.UserId, Title = "Unplanned bug", TypeID = 17, StatusID = 26, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true },
                    new tbl_PBL { ProjectID = p.ProjectId, SprintID = p.Sprint1, OwnerID = p.UserId, AssignedTo = p.UserId, Title = "Finished story", TypeID = 16, StoryPointID = 4, StatusID = 29, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true },
                    new tbl_PBL { ProjectID = p.ProjectId, SprintID = p.Sprint1, OwnerID = p.UserId, Title = "Started story", TypeID = 16, StoryPointID = 5, StatusID = 27, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true }
                };
                // The items and the team membership go in one SaveChanges, and the keys are read
                // afterwards, once Entity Framework has filled them in.
                foreach (var item in items)
                    db.tbl_PBL.Add(item);
                // The membership makes this project the user's own; AddProject adds none, so the
                // other projects it makes stay outside this user's projects.
                db.tbl_Project_TeamMembers.Add(new tbl_Project_TeamMembers { ProjectID = p.ProjectId, UserID = p.UserId, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true });
                db.SaveChanges();
                p.Unplanned = items[0].PBLID; p.Bug = items[1].PBLID; p.Done = items[2].PBLID; p.Started = items[3].PBLID;
            }
            // Signing in again puts the team member's project into the session.
            p.Site.SignIn(email);
            return p;
        }

        /// <summary>
        /// Sprint dates are relative to today: sprint one began three days ago and ends in eleven,
        /// and sprint two starts in twelve, so on any run the first counts as running and the
        /// second as not yet started.
        /// </summary>
        private static int AddProject(int userId, out int sprint1, out int sprint2)
        {
            using (var db = new RalrevioEntity())
            {
                var project = new tbl_Project { ProjectName = "Sprint project " + Guid.NewGuid().ToString("N"), NoOfIteration = 2, ScaleID = 9, StartDate = DateTime.Today.AddDays(-10), EndDate = DateTime.Today.AddDays(60), CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project.Add(project);
                // Saved first so that ProjectID is set before the sprints refer to it.
                db.SaveChanges();
                var s1 = new tbl_Project_Sprints { ProjectID = project.ProjectID, SprintName = "Sprint One", StartDate = DateTime.Today.AddDays(-3), EndDate = DateTime.Today.AddDays(11), CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true };
                var s2 = new tbl_Project_Sprints { ProjectID = project.ProjectID, SprintName = "Sprint Two", StartDate = DateTime.Today.AddDays(12), EndDate = DateTime.Today.AddDays(25), CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project_Sprints.Add(s1);
                db.tbl_Project_Sprints.Add(s2);
                db.SaveChanges();
                sprint1 = s1.SprintID;
                sprint2 = s2.SprintID;
                return project.ProjectID;
            }
        }

        /// <summary>
        /// A new context for each call starts with no cached entities, so the row is read as the
        /// server last stored it.
        /// </summary>
        private static tbl_PBL Item(int id)
        {
            using (var db = new RalrevioEntity())
                return db.tbl_PBL.Single(i => i.PBLID == id);
        }

        [Fact]
        public void SprintPlanningShowsTheBacklogFiltersAndMovesAnItemIntoASprint()
        {
            var p = OpenProject();
            // The planning page lists backlog items in no sprint, leaves out sprint items such as
            // the finished story, and preselects the running sprint.
            string page = Site.Body(p.Site.Get("/Sprint/SprintPlanning"));
            Assert.Contains("Unplanned story", page);
            Assert.DoesNotContain("Finished story", page);
            Assert.Contains("<option value=\"" + p.Sprint1 + "\" selected=\"selected\">Sprint One</option>", page);

            // The type filter applies: with typeID 17 the unplanned bug shows, and the unplanned
            // story of type 16 does not.
            string bugs = Site.Body(p.Site.Get("/Sprint/GetFilteredData?sprintID=0&typeID=17"));
            Assert.Contains("Unplanned bug", bugs);
            Assert.DoesNotContain("Unplanned story", bugs);

            // The move is a GET that answers 200 and writes the new SprintID straight away, as the
            // reread confirms.
            Assert.Equal(200, (int)p.Site.Get("/Sprint/MoveWorkItemToAnotherSprint?targetSprintID=" + p.Sprint2 + "&workItemID=" + p.Unplanned).StatusCode);
            Assert.Equal(p.Sprint2, Item(p.Unplanned).SprintID);
            // With typeID 0 no type filter is applied here, so the moved story of type 16 is
            // listed under sprint two.
            string sprint2 = Site.Body(p.Site.Get("/Sprint/GetFilteredData?sprintID=" + p.Sprint2 + "&typeID=0"));
            Assert.Contains("Unplanned story", sprint2);
            Assert.Contains("<td>2</td>", sprint2); // story points by name
        }

        [Fact]
        public void ItemsMoveOnlyIntoTheProjectsSprintsAndSprintDetailsAreTheProjectsOnly()
        {
            var p = OpenProject();
            int otherSprint1, otherSprint2;
            AddProject(p.UserId, out otherSprint1, out otherSprint2);

            // A move into a sprint of a project outside the session is ignored, and the item keeps
            // no sprint.
            p.Site.Get("/Sprint/MoveWorkItemToAnotherSprint?targetSprintID=" + otherSprint1 + "&workItemID=" + p.Unplanned);
            Assert.Null(Item(p.Unplanned).SprintID);

            // The details come as JSON. The date is compared as MM/dd/yyyy text, and the status
            // follows from the sprint dates relative to today.
            var details = JObject.Parse(Site.Body(p.Site.Get("/Sprint/GetSprintDetailsByID?sprintID=" + p.Sprint2)));
            Assert.Equal("Sprint Two", (string)details["Title"]);
            Assert.Equal("Two", (string)details["ShortTitle"]);
            Assert.Equal(DateTime.Today.AddDays(12).ToString("MM/dd/yyyy"), (string)details["StartDate"]);
            Assert.Equal("Yet to start", (string)details["Status"]);
            Assert.Equal("In Progress", (string)JObject.Parse(Site.Body(p.Site.Get("/Sprint/GetSprintDetailsByID?sprintID=" + p.Sprint1)))["Status"]);
            // A sprint of another project yields an empty body rather than its details.
            Assert.Equal("", Site.Body(p.Site.Get("/Sprint/GetSprintDetailsByID?sprintID=" + otherSprint1)));

            // Another project's backlog items, in no sprint, are neither moved into a sprint nor given a status here.
            var other = new tbl_PBL { ProjectID = AddProject(p.UserId, out otherSprint1, out otherSprint2), OwnerID = p.UserId, Title = "Other backlog", TypeID = 16, StatusID = 26, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true };
            using (var db = new RalrevioEntity()) { db.tbl_PBL.Add(other); db.SaveChanges(); }
            // The sprint and the status both belong to this project, but the item belongs to
            // another, so the rereads expect SprintID still null and status 26 unchanged.
            p.Site.Get("/Sprint/MoveWorkItemToAnotherSprint?targetSprintID=" + p.Sprint1 + "&workItemID=" + other.PBLID);
            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=27&workItemID=" + other.PBLID);
            Assert.Null(Item(other.PBLID).SprintID);
            Assert.Equal(26, Item(other.PBLID).StatusID);
        }

        [Fact]
        public void ReviewAndEditOfASprintNotInTheProjectShowNoSprint()
        {
            var p = OpenProject();
            int otherSprint1, otherSprint2;
            AddProject(p.UserId, out otherSprint1, out otherSprint2);
            // For another project's sprint the review counts none of its stories. The average
            // velocity of 2 still comes from the session project: its 5 done points over its 2
            // sprints, with 2.5 shown as 2.
            Assert.Contains("Stories completed: 0. Stories not completed: 0", Site.Body(p.Site.Post("/Sprint/SprintReview", "Sprints", otherSprint1.ToString())));
            // EditSprint expects the id in UrlEncrypt form and shows the same zero sprint velocity
            // for a foreign sprint.
            Assert.Contains("Sprint velocity: 0. Average velocity: 2", Site.Body(p.Site.Get("/Sprint/EditSprint?sprintId=" + UrlEncryptDecrypt.UrlEncrypt(otherSprint1.ToString()))));
        }

        [Fact]
        public void SprintReviewShowsVelocityAndSavesItsNotesOnce()
        {
            var p = OpenProject();
            // With no sprint chosen, the review opens the running sprint; its finished story
            // counts as completed and its started story as not, two work items in all.
            string page = Site.Body(p.Site.Get("/Sprint/SprintReview"));
            Assert.Contains("Sprint: Sprint One", page); // the running sprint
            Assert.Contains("Stories completed: 1. Stories not completed: 1. Work items: 2", page);
            Assert.Contains("Sprint velocity: 5. Average velocity: 2", page); // 5 done points over two sprints
            // The form keeps the sprint id encrypted in a hidden SprintId field, and decrypting it
            // must give sprint one.
            string encrypted = Regex.Match(page, "name=\"SprintId\" value=\"([^\"]+)\"").Groups[1].Value;
            Assert.Equal(p.Sprint1.ToString(), UrlEncryptDecrypt.UrlDecrypt(encrypted));

            // Saving twice for the same sprint must update the one note instead of adding a
            // second, which the Single on ProjectID below proves.
            p.Site.Post("/Sprint/SprintReview", "SprintId", encrypted, "MajorMileStones", "Sign in shipped", "reasons", "QA late", "Command", "Save");
            page = Site.Body(p.Site.Post("/Sprint/SprintReview", "SprintId", encrypted, "MajorMileStones", "Sign in and search shipped", "reasons", "QA later", "Command", "Save"));
            Assert.Contains(">Sign in and search shipped</textarea>", page);
            using (var db = new RalrevioEntity())
            {
                var note = db.Tbl_SprintNotes.Single(n => n.ProjectID == p.ProjectId);
                Assert.Equal(p.Sprint1, note.SprintID);
                Assert.Equal("Sign in and search shipped", note.MilestoneAccomplished);
                Assert.Equal("QA later", note.Reason);
                Assert.Equal(p.UserId, note.CreatedBy);
            }

            // Edit reopens the sprint from the same encrypted id and shows the saved reason with
            // the same velocity figures.
            string edit = Site.Body(p.Site.Get("/Sprint/EditSprint?sprintId=" + encrypted));
            Assert.Contains(">QA later</textarea>", edit);
            Assert.Contains("Sprint velocity: 5. Average velocity: 2", edit);
            // Choosing sprint two through the Sprints field shows zero counts and zero velocity,
            // but the project-wide average stays 2.
            string sprint2 = Site.Body(p.Site.Post("/Sprint/SprintReview", "Sprints", p.Sprint2.ToString()));
            Assert.Contains("Stories completed: 0. Stories not completed: 0. Work items: 0", sprint2);
            Assert.Contains("Sprint velocity: 0. Average velocity: 2", sprint2);
        }

        [Fact]
        public void KanbanMovesItemsBetweenStatusesAndDatesTheStartAndFinish()
        {
            var p = OpenProject();
            string board = Site.Body(p.Site.Get("/KanBan/KanBanBoard"));
            Assert.Contains("Unplanned story", board); // the Kanban entry: items in no sprint
            Assert.DoesNotContain("Started story", board);

            // The first move stamps StartedDT and leaves FinishDT empty; the later move to Done
            // sets FinishDT and must leave StartedDT as it was.
            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=27&workItemID=" + p.Unplanned);
            var started = Item(p.Unplanned);
            Assert.Equal(27, started.StatusID);
            Assert.NotNull(started.StartedDT);
            Assert.Null(started.FinishDT);

            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=29&workItemID=" + p.Unplanned);
            var done = Item(p.Unplanned);
            Assert.Equal(29, done.StatusID);
            Assert.Equal(started.StartedDT, done.StartedDT);
            Assert.NotNull(done.FinishDT);

            // Filtering by sprint one shows that sprint's items and no longer the unplanned ones.
            string sprint1 = Site.Body(p.Site.Get("/KanBan/GetFilteredData?sprintID=" + p.Sprint1));
            Assert.Contains("Started story", sprint1);
            Assert.DoesNotContain("Unplanned story", sprint1);
        }

        [Fact]
        public void WipLimitsAreSavedAndTheStatusChecksAnswerByThem()
        {
            var p = OpenProject();
            // Saving limits for a real sprint answers a JSON string, while sprint 0 answers an
            // empty JSON object.
            Assert.Equal("\"WIP Limits Saved Successfully\"", Site.Body(p.Site.Post("/KanBan/ProgressDropDown1", "sprintID", p.Sprint1.ToString(), "InProgressdrop", "1", "qadrop", "2")));
            Assert.Equal("{}", Site.Body(p.Site.Post("/KanBan/ProgressDropDown1", "sprintID", "0", "InProgressdrop", "1", "qadrop", "2")));
            // The limits land on the sprint row as InProgressCount 1 and QACount 2.
            using (var db = new RalrevioEntity())
            {
                var sprint = db.tbl_Project_Sprints.Single(s => s.SprintID == p.Sprint1);
                Assert.Equal(1, sprint.InProgressCount);
                Assert.Equal(2, sprint.QACount);
            }
            // The count checks return the stored limits as plain text, and 0 for sprint two, which
            // has none set.
            Assert.Equal("1", Site.Body(p.Site.Get("/KanBan/CheckStatusCount?SprintId=" + p.Sprint1)));
            Assert.Equal("2", Site.Body(p.Site.Get("/KanBan/CheckQAStatusCount?SprintId=" + p.Sprint1)));
            Assert.Equal("0", Site.Body(p.Site.Get("/KanBan/CheckStatusCount?SprintId=" + p.Sprint2)));

            // One item in progress is at the limit of 1; a second goes over it.
            Assert.Equal("false", Site.Body(p.Site.Get("/KanBan/CheckStatus?SprintId=" + p.Sprint1)));
            // Moving the done item back to In Progress puts two items there, one over the limit of
            // 1, so the check turns true.
            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=27&workItemID=" + p.Done);
            Assert.Equal("true", Site.Body(p.Site.Get("/KanBan/CheckStatus?SprintId=" + p.Sprint1)));

            // Both sprint items go to status 28, putting two items there. With the second limit at
            // 2 the QA check answers false, and after it is lowered to 1 the check answers true.
            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=28&workItemID=" + p.Done);
            p.Site.Get("/KanBan/MoveWorkItemToAnotherStatus?targetStatusID=28&workItemID=" + p.Started);
            Assert.Equal("false", Site.Body(p.Site.Get("/KanBan/CheckQAStatus?SprintId=" + p.Sprint1)));
            p.Site.Post("/KanBan/ProgressDropDown1", "sprintID", p.Sprint1.ToString(), "InProgressdrop", "1", "qadrop", "1");
            Assert.Equal("true", Site.Body(p.Site.Get("/KanBan/CheckQAStatus?SprintId=" + p.Sprint1)));
        }

        [Fact]
        public void ABoardNoteIsStored()
        {
            var p = OpenProject();
            string text = "Stand-up at nine " + Guid.NewGuid().ToString("N");
            // NoteId 0 asks for a new note, and the GUID in the text lets the count find exactly
            // this note.
            Assert.Contains("Note Saved successfully.", Site.Body(p.Site.Post("/KanBan/CreateNote", "NoteId", "0", "Note", text)));
            using (var db = new RalrevioEntity())
                Assert.Equal(1, db.BoardNotes.Count(n => n.Note == text));
        }

        [Fact]
        public void ARetrospectiveNoteIsCreatedEditedListedAndDeleted()
        {
            var p = OpenProject();
            string list = Site.Body(p.Site.Get("/Retrospective/Retrospective"));
            // The add link is taken from the list page and carries the sprint in its query string;
            // the note page it opens names sprint one.
            string add = Regex.Match(list, "href=\"(/Retrospective/Note\\?sprint=[^\"]+)\"").Groups[1].Value;
            Assert.Contains("Sprint One", Site.Body(p.Site.Get(add)));

            // A save with RetrospectiveNoteID 0 creates a note and redirects to the list, which
            // then shows the success message and the status by name.
            var created = p.Site.Post("/Retrospective/Note", "SprintID", p.Sprint1.ToString(), "RetrospectiveNoteID", "0", "StatusID", "30", "Note", "Pairing helped", "Command", "Save");
            Assert.Equal("/Retrospective/Retrospective", created.Headers.Location.OriginalString);
            list = Site.Body(p.Site.Get("/Retrospective/Retrospective"));
            Assert.Contains("Note Created Successfully.", list);
            Assert.Contains("<td>Went Well</td>", list);
            int id;
            using (var db = new RalrevioEntity())
            {
                var note = db.tbl_Retrospect.Single(r => r.ProjectID == p.ProjectId);
                Assert.Equal(p.Sprint1, note.SprintID);
                Assert.Equal(p.UserId, note.CreatedBy);
                id = note.RetrospectID;
            }

            // The edit link is HTML-encoded in the page, so &amp; is turned back into & before the
            // link is requested.
            string edit = Regex.Match(list, "href=\"(/Retrospective/Note\\?retrospectiveId=[^\"]+)\"").Groups[1].Value.Replace("&amp;", "&");
            Assert.Contains(">Pairing helped</textarea>", Site.Body(p.Site.Get(edit)));
            // Posting the stored id updates that note; listing sprint two afterwards shows that
            // the note stays under sprint one.
            p.Site.Post("/Retrospective/Note", "SprintID", p.Sprint1.ToString(), "RetrospectiveNoteID", id.ToString(), "StatusID", "31", "Note", "Pairing helped a lot", "Command", "Save");
            list = Site.Body(p.Site.Get("/Retrospective/Retrospective?SprintId=" + p.Sprint1));
            Assert.Contains("Note Updated Successfully.", list);
            Assert.Contains("<td>To Improve</td>", list);
            Assert.Contains("<td>Pairing helped a lot</td>", list);
            Assert.DoesNotContain("Pairing helped a lot", Site.Body(p.Site.Get("/Retrospective/Retrospective?SprintId=" + p.Sprint2)));

            // Delete also redirects. The row stays in the table with IsActive false and the
            // deleting user as ModifiedBy, and the list no longer shows it.
            Assert.Equal("/Retrospective/Retrospective", p.Site.Post("/Retrospective/DeleteRetrospective", "ID", id.ToString()).Headers.Location.OriginalString);
            list = Site.Body(p.Site.Get("/Retrospective/Retrospective"));
            Assert.Contains("Note Deleted Successfully.", list);
            Assert.DoesNotContain("Pairing helped", list);
            using (var db = new RalrevioEntity())
            {
                var deleted = db.tbl_Retrospect.Single(r => r.RetrospectID == id);
                Assert.False(deleted.IsActive);
                Assert.Equal(p.UserId, deleted.ModifiedBy);
            }
        }

        [Fact]
        public void ARetrospectiveNoteWithNoStatusIsRefused()
        {
            var p = OpenProject();
            // An empty StatusID is refused with a message on the re-rendered note page, which
            // still offers the sprint, and no row is stored for the project.
            string page = Site.Body(p.Site.Post("/Retrospective/Note", "SprintID", p.Sprint1.ToString(), "RetrospectiveNoteID", "0", "StatusID", "", "Note", "No status", "Command", "Save"));
            Assert.Contains("Status and Note are required.", page);
            Assert.Contains("Sprint One", page);
            using (var db = new RalrevioEntity())
                Assert.False(db.tbl_Retrospect.Any(r => r.ProjectID == p.ProjectId));
        }
    }
}
