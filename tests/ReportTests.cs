/*
 * Drives the report pages of the running web application over HTTP and checks their grids, JSON
 * items and Excel exports against rows written straight into the database. Each test first calls
 * OpenProject, which inserts a project with a team member, milestones, two sprints, backlog items,
 * retrospective notes and a sprint note. It then posts the project to the server so the signed-in
 * session holds it. Items reads the Data.Items array of a JSON answer and Sheet turns an .xls
 * answer into rows of text, so the assertions compare plain strings. Every test makes its own user
 * and project, which keeps tests apart on the shared database.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Ralrevio.DataManager;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        /// <summary>A signed-in user whose session holds a project with two sprints, three backlog items and three retrospective notes.</summary>
        private class Opened
        {
            /// <summary>
            /// Each Opened gets its own Site, and so its own cookie container, so two tests never
            /// share a signed-in user or an opened project.
            /// </summary>
            public Site Site = new Site();
            /// <summary>
            /// A fresh GUID makes the name unique in the database shared by all tests, so
            /// assertions on the project name can only match this project.
            /// </summary>
            public string Name = "Rpt " + Guid.NewGuid().ToString("N");
            public int UserId, ProjectId, Sprint1, Sprint2;
            /// <summary>
            /// The PBLIDs of the three seeded items in insertion order; the backlog and sprint
            /// reports are expected to list the items in this same order.
            /// </summary>
            public int[] Items;
        }

        /// <summary>
        /// Seeds in three saves because later rows need keys that Entity Framework fills in only at
        /// SaveChanges: the project id for team, milestones and sprints, the sprint ids for items,
        /// and the item ids for the accept criterion.
        /// </summary>
        private static Opened OpenProject()
        {
            var p = new Opened();
            p.UserId = p.Site.SignIn("rpt-" + Guid.NewGuid().ToString("N") + "@example.com");
            using (var db = new RalrevioEntity())
            {
                var project = new tbl_Project { ProjectName = p.Name, NoOfIteration = 4, IterationDuration = "2 Weeks", ScaleID = 9, StartDate = new DateTime(2026, 1, 1), EndDate = new DateTime(2026, 6, 30), ProductVision = "Vision", DefinitionOfDone = "Tested", CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project.Add(project);
                db.SaveChanges();
                p.ProjectId = project.ProjectID;
                db.tbl_Project_TeamMembers.Add(new tbl_Project_TeamMembers { ProjectID = p.ProjectId, UserID = p.UserId, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true });
                db.tbl_Project_MileStone.Add(new tbl_Project_MileStone { ProjectID = p.ProjectId, MileStoneName = "Beta", MileStoneDate = new DateTime(2026, 3, 1), CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true });
                db.tbl_Project_MileStone.Add(new tbl_Project_MileStone { ProjectID = p.ProjectId, MileStoneName = "Launch", MileStoneDate = new DateTime(2026, 6, 1), CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true });
                // Sprint A and Sprint B follow one another without overlapping; the retrospective,
                // sprint and summary tests tell them apart by their ids.
                var s1 = new tbl_Project_Sprints { ProjectID = p.ProjectId, SprintName = "Sprint A", StartDate = new DateTime(2026, 1, 1), EndDate = new DateTime(2026, 1, 14), CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true };
                var s2 = new tbl_Project_Sprints { ProjectID = p.ProjectId, SprintName = "Sprint B", StartDate = new DateTime(2026, 1, 15), EndDate = new DateTime(2026, 1, 28), CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project_Sprints.Add(s1);
                db.tbl_Project_Sprints.Add(s2);
                db.SaveChanges();
                p.Sprint1 = s1.SprintID;
                p.Sprint2 = s2.SprintID;
                // Story points: MasterID 4 is "5", 2 is "2"; status 29 Done, 27 In Progress, 26 New; type 16 User Story, 17 Bug, 18 Task.
                var items = new[]
                {
                    new tbl_PBL { ProjectID = p.ProjectId, SprintID = p.Sprint1, OwnerID = p.UserId, AssignedTo = p.UserId, Title = "Sign in page", Description = "Users sign in", TypeID = 16, NoOfIteration = 1, StoryPointID = 4, StatusID = 29, BusinessPriorityID = 20, TShirtSizeID = 35, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true },
                    new tbl_PBL { ProjectID = p.ProjectId, SprintID = p.Sprint1, OwnerID = p.UserId, Title = "Crash on save", TypeID = 17, StoryPointID = 2, StatusID = 27, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true },
                    new tbl_PBL { ProjectID = p.ProjectId, Title = "Not planned", TypeID = 18, StatusID = 26, CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true }
                };
                // Only the first two items carry a SprintID, so a Sprint A report sees two items,
                // while the backlog report sees all three.
                foreach (var item in items)
                    db.tbl_PBL.Add(item);
                db.SaveChanges();
                // Read after SaveChanges, when each entity holds its generated key; index 0 is the
                // done user story that several tests check field by field.
                p.Items = items.Select(i => i.PBLID).ToArray();
                // The single accept criterion belongs to the first item, and the backlog report is
                // expected to show its text in that item's AcceptCriteria field.
                db.tbl_PBL_AcceptCriteria.Add(new tbl_PBL_AcceptCriteria { PBLID = p.Items[0], AcceptCriteria = "Bad password shows an error", CreatedBy = p.UserId, CreatedOn = DateTime.Now, IsActive = true });
                // Two notes go to Sprint A and one to Sprint B, so the retrospective report can be
                // checked to return only the chosen sprint's notes; CreatedOn is a string in this
                // table, unlike the other tables.
                db.tbl_Retrospect.Add(new tbl_Retrospect { ProjectID = p.ProjectId, SprintID = p.Sprint1, StatusID = 30, Note = "Good pairing", CreatedBy = p.UserId, CreatedOn = "2026-01-14 10:00", IsActive = true });
                db.tbl_Retrospect.Add(new tbl_Retrospect { ProjectID = p.ProjectId, SprintID = p.Sprint1, StatusID = 31, Note = "Too many meetings", CreatedBy = p.UserId, CreatedOn = "2026-01-14 10:05", IsActive = true });
                db.tbl_Retrospect.Add(new tbl_Retrospect { ProjectID = p.ProjectId, SprintID = p.Sprint2, StatusID = 32, Note = "Other sprint", CreatedBy = p.UserId, CreatedOn = "2026-01-28 10:00", IsActive = true });
                // Only Sprint A gets a sprint note, which lets the summary test expect its
                // milestone and reason text for Sprint A and the "--" placeholder for Sprint B.
                db.Tbl_SprintNotes.Add(new Tbl_SprintNotes { ProjectID = p.ProjectId, SprintID = p.Sprint1, MilestoneAccomplished = "Sign in done", Reason = "Crash found late", IsActive = true, CreatedBy = p.UserId, CreatedDT = DateTime.Now });
                db.SaveChanges();
            }
            // Opens the project in the server session as the project page's Edit command does;
            // none of the report requests below names the project, so they depend on this call.
            p.Site.Post("/Project/GetProjectByID", "ProjectID", p.ProjectId.ToString(), "Command", "Edit");
            return p;
        }

        /// <summary>
        /// Parses the body as JSON and returns its Data.Items array; an answer of any other shape
        /// ends the test with an exception instead of an assertion message.
        /// </summary>
        private static JArray Items(HttpResponseMessage response) => (JArray)JObject.Parse(Site.Body(response))["Data"]["Items"];

        /// <summary>The first sheet of an exported workbook as rows of cell texts.</summary>
        private static string[][] Sheet(HttpResponseMessage response, string fileName)
        {
            // Checks that the response is an Excel file under the expected attachment name before
            // reading it; the header may quote the name, hence the Trim.
            Assert.Equal("application/vnd.ms-excel", response.Content.Headers.ContentType.MediaType);
            Assert.Equal(fileName, response.Content.Headers.ContentDisposition.FileName.Trim('"'));
            // Only the first sheet is read, from the whole response body held in memory as a
            // legacy .xls workbook.
            ISheet sheet = new HSSFWorkbook(new MemoryStream(response.Content.ReadAsByteArrayAsync().Result)).GetSheetAt(0);
            // Rows run from 0 to LastRowNum inclusive, so a title, a header and three data rows
            // give five. Each cell is read with StringCellValue, so an export that wrote a number
            // cell or skipped a row fails here.
            return Enumerable.Range(0, sheet.LastRowNum + 1)
                .Select(r => sheet.GetRow(r).Cells.Select(c => c.StringCellValue).ToArray()).ToArray();
        }

        [Fact]
        public void BacklogReportListsHidesAndExportsTheProjectsItems()
        {
            var p = OpenProject();
            // The page starts with the default columns, where Owner is shown and Status is not.
            // Posting ShowStatus alone gives a grid with Status and without Owner, so the posted
            // flags replace the defaults rather than add to them.
            string page = Site.Body(p.Site.Get("/BLReport/BLReport"));
            Assert.Contains("<th>Owner</th>", page);
            Assert.DoesNotContain("<th>Status</th>", page);
            string grid = Site.Body(p.Site.Post("/BLReport/GridContent", "ShowStatus", "true"));
            Assert.Contains("<th>Status</th>", grid);
            Assert.DoesNotContain("<th>Owner</th>", grid);

            // All three items come back, the one in no sprint included, in the order they were
            // inserted.
            var items = Items(p.Site.Post("/BLReport/GetItems"));
            Assert.Equal(p.Items, items.Select(i => (int)i["WorkItemID"]));
            var first = items[0];
            // The fields hold display texts, not ids: the first and last name set by SignIn give
            // "Test User", and the accept criterion seeded on this item is joined in.
            Assert.Equal(new[] { p.Name, "User Story", "5", "Done", "M", "High", "Test User", "Bad password shows an error" },
                new[] { first["ProjectName"], first["WorkItemType"], first["StoryPoint"], first["Status"], first["TShirtSize"], first["BusinessPriority"], first["AssignedTo"], first["AcceptCriteria"] }.Select(v => (string)v));

            // The export writes only the posted columns, in posted order: row 0 is a title row
            // with the project name in its third cell, row 1 holds the column names, then one row
            // per item, five rows in all.
            var rows = Sheet(p.Site.Post("/BLReport/ExportGridToExcel", "Columns[0].Name", "Title", "Columns[1].Name", "Status"), "BackLogReport.xls");
            Assert.Equal(p.Name, rows[0][2]);
            Assert.Equal(new[] { "Title", "Status" }, rows[1]);
            Assert.Equal(new[] { "Sign in page", "Done" }, rows[2]);
            Assert.Equal(new[] { "Not planned", "New" }, rows[4]);
            Assert.Equal(5, rows.Length);

            // ExportData is a GET with its own file name, and its body reads as text, so an item
            // title can be found in it directly.
            var html = p.Site.Get("/BLReport/ExportData");
            Assert.Contains("BLReport.xls", html.Content.Headers.ContentDisposition.ToString());
            Assert.Contains("Crash on save", Site.Body(html));
        }

        [Fact]
        public void ProjectReportJoinsTheProjectsTeamAndMilestones()
        {
            var p = OpenProject();
            // This is the same column switch as in the backlog report: StartDate is a default
            // column, and a post that flags only the team member names drops it.
            Assert.Contains("<th>StartDate</th>", Site.Body(p.Site.Get("/ProjRpt/Index")));
            Assert.DoesNotContain("<th>StartDate</th>", Site.Body(p.Site.Post("/ProjRpt/GridContent", "ShowTeammemName", "true")));

            // Single holds because the fresh user belongs to no project but this one.
            var project = Items(p.Site.Post("/ProjRpt/GetItems")).Single();
            Assert.Equal(p.ProjectId, (int)project["ProjectID"]);
            Assert.Equal("Test User", (string)project["TeamMembers"]);
            // The milestone names are joined with a bare comma, and the team list holds the one
            // member that was seeded.
            Assert.Equal("Beta,Launch", (string)project["Milestone"]);

            // NoOfIteration 4 comes back as the text "4" in the Iteration column, and the first
            // data row sits at index 2, under the title and header rows.
            var rows = Sheet(p.Site.Post("/ProjRpt/ExportGridToExcel", "Columns[0].Name", "ProjectName", "Columns[1].Name", "Iteration", "Columns[2].Name", "Milestone"), "ProjectReport.xls");
            Assert.Equal(new[] { p.Name, "4", "Beta,Launch" }, rows[2]);
        }

        [Fact]
        public void RetrospectiveReportListsTheChosenSprintsNotes()
        {
            var p = OpenProject();
            // Index1 preselects, among the project's sprints, the sprint given in the query
            // string.
            string page = Site.Body(p.Site.Get("/RetrospectRpt/Index1?SprintId=" + p.Sprint2));
            Assert.Contains("<option value=\"" + p.Sprint2 + "\" selected=\"selected\">Sprint B</option>", page);
            var sprints = JArray.Parse(Site.Body(p.Site.Post("/RetrospectRpt/GetSprints")));
            Assert.Equal(new[] { "Sprint A", "Sprint B" }, sprints.Select(s => (string)s["Text"]));
            // The grid page writes the chosen sprint id into the script that later asks for items,
            // so GetItems receives it as the input field; flagging only ShowCreatedBy leaves the
            // Note column out.
            string grid = Site.Body(p.Site.Post("/RetrospectRpt/GridContent", "SprintId", p.Sprint1.ToString(), "ShowCreatedBy", "true"));
            Assert.Contains("xhr.send(\"input=" + p.Sprint1 + "\")", grid);
            Assert.DoesNotContain("<th>Note</th>", grid);

            // Sprint B's note is left out: only Sprint A's two notes come back, in creation order.
            var notes = Items(p.Site.Post("/RetrospectRpt/GetItems", "input", p.Sprint1.ToString()));
            Assert.Equal(new[] { "Good pairing", "Too many meetings" }, notes.Select(n => (string)n["Note"]));
            // The sprint, status and creator fields carry names instead of the stored ids.
            Assert.Equal(new[] { "Sprint A", "Went Well", "Test User" }, new[] { notes[0]["SprintId"], notes[0]["StatusId"], notes[0]["CreatedBy"] }.Select(v => (string)v));

            // Exporting Sprint B yields three rows (title, header and its one note), with the
            // status written as a name.
            var rows = Sheet(p.Site.Post("/RetrospectRpt/ExportGridToExcel", "Columns[0].Name", "StatusId", "Columns[1].Name", "Note", "input", p.Sprint2.ToString()), "RetrospectiveReport.xls");
            Assert.Equal(new[] { "StatusId", "Note" }, rows[1]);
            Assert.Equal(new[] { "Action Item", "Other sprint" }, rows[2]);
            Assert.Equal(3, rows.Length);
        }

        [Fact]
        public void SprintWorkItemsReportListsTheChosenSprintsItems()
        {
            var p = OpenProject();
            Assert.Contains(">Sprint A</option>", Site.Body(p.Site.Get("/SprintRpt/Index")));
            // Sprint A holds the first two seeded items; the third, in no sprint, is left out.
            var items = Items(p.Site.Post("/SprintRpt/GetItems", "input", p.Sprint1.ToString()));
            Assert.Equal(p.Items.Take(2), items.Select(i => (int)i["Work_Item_ID"]));
            Assert.Equal(new[] { "Sprint A", "Bug", "In Progress" }, new[] { items[1]["Sprint_ID"], items[1]["Work_Item_Type"], items[1]["Status"] }.Select(v => (string)v));

            // Row 3 is the second data row, the "Crash on save" item, with its id written as text
            // and its owner as a name; four rows means a title, a header and two items.
            var rows = Sheet(p.Site.Post("/SprintRpt/ExportGridToExcel", "Columns[0].Name", "Work_Item_ID", "Columns[1].Name", "Owner", "input", p.Sprint1.ToString()), "SprintWorkItems.xls");
            Assert.Equal(new[] { p.Items[1].ToString(), "Test User" }, rows[3]);
            Assert.Equal(4, rows.Length);
        }

        [Fact]
        public void SprintSummaryCountsTheSprintsStoriesAndVelocity()
        {
            var p = OpenProject();
            Assert.Contains("<th>StartDate</th>", Site.Body(p.Site.Get("/SprintSum/Index")));
            // GetItems answers a single summary row for the chosen sprint. The expected average of
            // 2, from 5 points over 2 sprints, shows that the 2.5 is cut to a whole number.
            var sum = Items(p.Site.Post("/SprintSum/GetItems", "input", p.Sprint1.ToString())).Single();
            // One done item of 5 points in the sprint; the project's 5 done points over its 2 sprints give 2.
            Assert.Equal(new[] { p.Name, "Sprint A", "Test User", "1", "1", "5", "2", "Sign in done", "Crash found late" },
                new[] { sum["project"], sum["SprintName"], sum["TeamMembers"], sum["StoriesCompleted"], sum["StoriesNotCompleted"], sum["SprintVelocity"], sum["AverageVelocity"], sum["MajorMileStones"], sum["reasons"] }.Select(v => (string)v));
            // WorkItemsCount comes back as a JSON number while the other fields are strings;
            // Sprint A's two items count whatever their status.
            Assert.Equal(2, (int)sum["WorkItemsCount"]);
            // Sprint B has no sprint note, so its reasons field falls back to "--".
            Assert.Equal("--", (string)Items(p.Site.Post("/SprintSum/GetItems", "input", p.Sprint2.ToString())).Single()["reasons"]);

            var rows = Sheet(p.Site.Post("/SprintSum/ExportGridToExcel", "Columns[0].Name", "SprintName", "Columns[1].Name", "SprintVelocity", "input", p.Sprint1.ToString()), "SprintSummary.xls");
            Assert.Equal(new[] { "Sprint A", "5" }, rows[2]);
            // GetValue renders the sprint id and name straight from the query string into the page
            // text.
            Assert.Contains("<p>Sprint: 7 S", Site.Body(p.Site.Get("/SprintSum/GetValue?SprintId=7&SprintName=S")));
        }

        [Fact]
        public void ExportsWithNoSprintChosenOrNoRowsComeBackWithTheMessage()
        {
            var p = OpenProject();
            // With an empty sprint input, each of these three exports answers with the report page
            // again, carrying the message and the sprint list, instead of a file; the message is
            // matched ignoring case.
            foreach (var report in new[] { "RetrospectRpt", "SprintRpt", "SprintSum" })
            {
                string page = Site.Body(p.Site.Post("/" + report + "/ExportGridToExcel", "Columns[0].Name", "Note", "input", ""));
                Assert.Contains("<p>Please select sprint first.</p>", page, StringComparison.OrdinalIgnoreCase);
                Assert.Contains(">Sprint B</option>", page);
            }
            // Sprint B has no backlog items, and the summary export for sprint 0 finds no row, so
            // both answer with the message.
            Assert.Contains("<p>No rows found to export.</p>", Site.Body(p.Site.Post("/SprintRpt/ExportGridToExcel", "input", p.Sprint2.ToString())));
            Assert.Contains("<p>No rows found to export.</p>", Site.Body(p.Site.Post("/SprintSum/ExportGridToExcel", "input", "0")));

            // A second user with no project, so nothing can be opened in this session.
            var noProject = new Site();
            noProject.SignIn("rpt-" + Guid.NewGuid().ToString("N") + "@example.com");
            Assert.Empty(Items(noProject.Post("/SprintSum/GetItems", "input", "0"))); // no sprints: no average to divide
            foreach (var report in new[] { "BLReport", "ProjRpt" })
            {
                // The two exports that take no sprint still answer 200 with the message when the
                // session holds no project.
                var response = noProject.Post("/" + report + "/ExportGridToExcel", "Columns[0].Name", "ProjectName");
                Assert.Equal(200, (int)response.StatusCode);
                Assert.Contains("<p>No rows found to export.</p>", Site.Body(response));
            }
        }
    }
}
