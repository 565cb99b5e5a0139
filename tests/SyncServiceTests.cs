/*
 * Integration tests that drive the sync web service over HTTP, either as SOAP 1.1 calls or as
 * form-encoded HTTP POSTs, then check its replies and the rows it leaves in the database through
 * RalrevioEntity. The helpers at the top seed users and projects straight into the database. They
 * also build the XML or JSON a mobile client would send, and pull server-assigned ids back out of
 * replies. Most tests follow one order: seed, sync with sync id 0 to create rows, read the ids the
 * server returns, then sync again with those ids and an Earlier or Later date. That second sync
 * tests updates, stale edits, deletions and unknown ids. Most tests make their own user and
 * uniquely named project, so they do not depend on each other's rows, but all need the running
 * service and its database.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Ralrevio.DataManager;
using Xunit;

namespace Tests
{
    /// <summary>The sync web service (run.sh sync) as a client calls it: SOAP, or HTTP POST for plain parameters.</summary>
    public class SyncServiceTests
    {
        /// <summary>
        /// Service namespace: it goes on the method element of each request and into the SOAPAction
        /// header, and every element the helpers read back from a reply is looked up in it.
        /// </summary>
        static readonly XNamespace Ns = "http://project-service.example/";
        /// <summary>
        /// One HttpClient shared by every test; each call blocks on .Result, so a request has
        /// finished before the test reads the database.
        /// </summary>
        static readonly HttpClient Client = new HttpClient();
        /// <summary>
        /// Modification dates the client claims for its changes. Later lies after any row written
        /// during a run and Earlier before it, which is how tests choose whether the server should
        /// take an edit or keep its own newer value.
        /// </summary>
        const string Later = "2030-01-01T00:00:00", Earlier = "2000-01-01T00:00:00";

        /// <summary>
        /// Sends one SOAP 1.1 call and gives back the &lt;method&gt;Result element. The body is
        /// pasted in raw, so callers pass ready-made XML with the element names the service reads.
        /// Single throws when the reply holds no such element, for instance on a SOAP fault, which
        /// fails the test.
        /// </summary>
        static XElement Soap(string method, string body)
        {
            // The method element declares the service namespace as its default, so the unprefixed
            // parameter elements inside the body fall into it too.
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + method + " xmlns=\"" + Ns + "\">" + body + "</" + method + "></soap:Body></soap:Envelope>";
            var request = new HttpRequestMessage(HttpMethod.Post, Site.Sync + "/cogService.asmx") { Content = new StringContent(envelope, Encoding.UTF8, "text/xml") };
            // SOAP 1.1 names the operation in a quoted SOAPAction header made of namespace plus
            // method name.
            request.Headers.Add("SOAPAction", "\"" + Ns + method + "\"");
            var text = Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            // Searching all descendants finds the result wherever it sits under Body; tests later
            // cast it to string to get its whole text, such as "Invalid data" or a JSON record.
            return XDocument.Parse(text).Descendants(Ns + method + "Result").Single();
        }

        /// <summary>
        /// Calls the HTTP POST binding of the service. nameValues is read as pairs (name, value,
        /// name, value…); an odd last item is dropped and a repeated name makes ToDictionary throw.
        /// Example: Post("UserExistsInCloud", "EmailID", m, "Passcode", "2468") posts
        /// EmailID=m&amp;Passcode=2468.
        /// </summary>
        static string Post(string method, params string[] nameValues)
        {
            var fields = Enumerable.Range(0, nameValues.Length / 2).ToDictionary(i => nameValues[2 * i], i => nameValues[2 * i + 1]);
            var text = Client.PostAsync(Site.Sync + "/cogService.asmx/" + method, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
            // The reply is one XML element wrapping the return value, so the root's text is the
            // answer: a number, "true", or a JSON document the tests parse.
            return XDocument.Parse(text).Root.Value;
        }

        /// <summary>
        /// Reads every descendant with the given local name, at any depth, as an int. On a backlog
        /// reply with "_SyncID" this also picks up the ids of nested criteria and tasks, so callers
        /// narrow to one element first when they want one kind.
        /// </summary>
        static int[] SyncIds(XElement result, string name) => result.Descendants(Ns + name).Select(e => (int)e).ToArray();

        /// <summary>
        /// Only direct ProjectBacklogModel children, in reply order, each giving its own _SyncID
        /// and not those of nested children; tests read [0] and [1] as the first and second entry
        /// they sent.
        /// </summary>
        static int[] EntryIds(XElement result) => result.Elements(Ns + "ProjectBacklogModel").Select(e => (int)e.Element(Ns + "_SyncID")).ToArray();

        /// <summary>
        /// Ten hex characters of a fresh GUID, so mail addresses and project names differ between
        /// tests and runs.
        /// </summary>
        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Writes a user straight to the database with passcode 2468 and origin "W". Later tests
        /// check that passcode through UserExistsInCloud and compare UserFrom with the "M" of users
        /// the service creates. The entity is returned after SaveChanges so its UserID is filled
        /// in.
        /// </summary>
        static tbl_User NewUser()
        {
            using (var db = new RalrevioEntity())
            {
                var user = db.tbl_User.Add(new tbl_User { UserMailID = Unique() + "@sync.example", UserName = "Sync User", UserFrom = "W", PassCode = 2468 });
                db.SaveChanges();
                return user;
            }
        }

        /// <summary>A project with one sprint of three days (2030-01-01 to 01-03); gives (project, sprint).</summary>
        static Tuple<int, int> NewProject(int userId, bool active = true)
        {
            // The project is saved first so its ProjectID exists before the sprint that refers to
            // it; the sprint spans three calendar days, which the chart-row assertions count on.
            using (var db = new RalrevioEntity())
            {
                var project = db.tbl_Project.Add(new tbl_Project { ProjectName = "Sync " + Unique(), NoOfIteration = 1, IterationDuration = "1 Week", StartDate = new DateTime(2030, 1, 1), EndDate = new DateTime(2030, 1, 31), CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = active });
                db.SaveChanges();
                var sprint = db.tbl_Project_Sprints.Add(new tbl_Project_Sprints { ProjectID = project.ProjectID, SprintName = "S1", StartDate = new DateTime(2030, 1, 1), EndDate = new DateTime(2030, 1, 3), CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true });
                db.SaveChanges();
                return Tuple.Create(project.ProjectID, sprint.SprintID);
            }
        }

        /// <summary>
        /// One backlog entry in the client's XML shape, typed Bug with status New. _PBLID 7 is a
        /// client-side id the server must not keep. Sync id 0 asks the server to insert; a server
        /// id asks it to update. children is pasted in raw, for criteria or task lists.
        /// </summary>
        static string Backlog(string title, int syncId, string modified, string children = "") =>
            "<ProjectBacklogModel><_PBLID>7</_PBLID><_Title>" + title + "</_Title><_TypeName>Bug</_TypeName><_StatusName>New</_StatusName><_SyncID>" + syncId +
            "</_SyncID><_ModifiedDate>" + modified + "</_ModifiedDate><_IsActive>true</_IsActive>" + children + "</ProjectBacklogModel>";

        /// <summary>
        /// One acceptance criterion inside its list wrapper, as it nests under a backlog entry;
        /// tests that call SyncAcceptCriteria directly rename or strip that wrapper.
        /// </summary>
        static string Criteria(string text, int syncId, string modified) =>
            "<_AcceptCriteriaListModel><PBLAcceptCriteriaModel><_AcceptCriteria>" + text + "</_AcceptCriteria><_SyncID>" + syncId +
            "</_SyncID><_ModifiedDate>" + modified + "</_ModifiedDate><_IsActive>true</_IsActive></PBLAcceptCriteriaModel></_AcceptCriteriaListModel>";

        /// <summary>
        /// One work item task, also inside its own list wrapper, with fixed hours of 8 estimated
        /// and 6 to do. Two of these placed side by side form two separate lists unless the
        /// boundary between them is removed.
        /// </summary>
        static string Task(string name, int userId, int syncId, string modified) =>
            "<_WorkItemTaskListModel><PBLWorkItemTaskModel><_PBLID>7</_PBLID><_TaskName>" + name + "</_TaskName><_AssignedTo>" + userId + "</_AssignedTo><_EstimatedHrs>8</_EstimatedHrs><_ToDoHrs>6</_ToDoHrs><_SyncID>" + syncId +
            "</_SyncID><_ModifiedDate>" + modified + "</_ModifiedDate><_IsActive>true</_IsActive></PBLWorkItemTaskModel></_WorkItemTaskListModel>";

        /// <summary>
        /// JObject.ToString writes dates as /Date(...)/ without escaping the slash. The replaces
        /// turn them into \/Date(...)\/, the escaped form of the ASP.NET JSON date format. The
        /// project is then posted as ProjectInJSON and the JSON reply parsed.
        /// </summary>
        static JObject SyncProject(JObject project) => JObject.Parse(Post("SyncProject", "ProjectInJSON", project.ToString().Replace("/Date(", "\\/Date(").Replace(")/", ")\\/")));

        /// <summary>
        /// Minimal new project for SyncProject: a fresh user, sync id 0 so the server creates it,
        /// dates in milliseconds since 1970, and one child in the list named by list. The
        /// retrospective, backlog and link lists go empty; one test removes them to check the
        /// server copes without them.
        /// </summary>
        static JObject NewSyncProject(string list, JObject child) => new JObject
        {
            ["_UserID"] = NewUser().UserID, ["_ProjectName"] = "Sync " + Unique(), ["_Scale"] = "Small", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1894665600000)/", ["_SyncID"] = 0, ["_IsActive"] = true,
            [list] = new JArray(child), ["_RetrospectiveModel"] = new JArray(), ["_PBLModel"] = new JArray(), ["_PBLMappingModel"] = new JArray()
        };

        /// <summary>
        /// A link from entry A to the entry named associated; tests send associated "0" to clear
        /// the association.
        /// </summary>
        static string Link(string associated, int syncId, string modified) => "<PBLWorkItemModel><_AssociatedWorkItemName>" + associated + "</_AssociatedWorkItemName><_PBLName>A</_PBLName><_SyncID>" + syncId +
            "</_SyncID><_ModifiedDate>" + modified + "</_ModifiedDate><_IsActive>true</_IsActive></PBLWorkItemModel>";

        /// <summary>A project with entries A and B; gives (project, [A, B], user, sprint).</summary>
        static Tuple<int, int[], tbl_User, int> NewBacklog(string criteria = "")
        {
            // Entries are created through the service itself, so the ids returned are server ids;
            // any criteria given nest under A only.
            var user = NewUser();
            var ids = NewProject(user.UserID);
            var backlog = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("A", 0, Earlier, criteria) + Backlog("B", 0, Earlier) + "</ProjectBackLog>");
            return Tuple.Create(ids.Item1, EntryIds(backlog), user, ids.Item2);
        }

        /// <summary>
        /// Both projects' entries are flagged as coming from mobile, so a reply filtered only on
        /// that flag would hold both. The test expects just the asked project's entries, compared
        /// as sorted id lists so reply order does not matter.
        /// </summary>
        [Fact]
        public void ModuleListFromMobileHoldsOnlyThatProjectsEntries()
        {
            var one = NewBacklog();
            var other = NewBacklog();
            using (var db = new RalrevioEntity())
            {
                foreach (var pbl in db.tbl_PBL.Where(p => p.ProjectID == one.Item1 || p.ProjectID == other.Item1)) pbl.FromMobile = true;
                db.SaveChanges();
            }
            var mobile = JObject.Parse(Post("GetAllModuleListFromMobile", "UserIdPro", one.Item1.ToString()));
            Assert.Equal(one.Item2.OrderBy(i => i), mobile["BackLog"].Select(p => (int)p["PBLID"]).OrderBy(i => i));
        }

        /// <summary>
        /// The reply text itself is compared, so an unknown status name has to come back as that
        /// string rather than a fault, which would make Soap throw.
        /// </summary>
        [Fact]
        public void SafetyRetrospectWithAnUnknownStatusIsRefused()
        {
            Assert.Equal("Invalid data", (string)Soap("InsertSafetyRetrospect", "<retro><RetrospectiveNoteID>0</RetrospectiveNoteID><StatusName>Nope</StatusName><SyncID>0</SyncID><CreatedBy>0</CreatedBy><IsActive>true</IsActive></retro>"));
        }

        [Fact]
        public void LinkBuilderWithAnUnknownTitleIsRefused()
        {
            // The project holds only A and B, so the associated name Nope cannot be resolved.
            var ids = NewBacklog();
            Assert.Equal("Invalid data", (string)Soap("InsertPBLWorkItemMapping", "<mapping><_PBLID>" + ids.Item2[0] + "</_PBLID><_AssociatedWorkItemName>Nope</_AssociatedWorkItemName><_PBLName>A</_PBLName><_IsActive>true</_IsActive></mapping>"));
        }

        [Fact]
        public void LinkSyncAddsTheOtherLinksWhenOneTitleIsUnknown()
        {
            // The first link names an unknown entry; the test expects the service to go on and
            // store the second one, A to B.
            var ids = NewBacklog();
            Soap("SyncWorkItemMapping", "<ProjectID>" + ids.Item1 + "</ProjectID><UserID>" + ids.Item3.UserID + "</UserID><model>" + Link("Nope", 0, Earlier) + Link("B", 0, Earlier) + "</model>");
            // Copied to a local so the query lambda refers to a plain int rather than an array
            // element.
            int a = ids.Item2[0];
            using (var db = new RalrevioEntity())
                Assert.Equal(ids.Item2[1], db.tbl_PBL_WorkItemMapping.Single(m => m.WorkitemID == a).AssociatedWorkItemID);
        }

        [Fact]
        public void LinkSyncUpdatesTheOtherLinksWhenOneSyncIdIsUnknown()
        {
            var ids = NewBacklog();
            string head = "<ProjectID>" + ids.Item1 + "</ProjectID><UserID>" + ids.Item3.UserID + "</UserID>";
            // First call creates the link A to B and returns its server id.
            int linkId = SyncIds(Soap("SyncWorkItemMapping", head + "<model>" + Link("B", 0, Earlier) + "</model>"), "_SyncID").Single();
            // int.MaxValue serves as an id the test assumes no row holds. The real link after it,
            // dated Later with associated "0", must still be updated, leaving its association
            // empty.
            Soap("SyncWorkItemMapping", head + "<model>" + Link("0", int.MaxValue, Later) + Link("0", linkId, Later) + "</model>");
            using (var db = new RalrevioEntity())
                Assert.Null(db.tbl_PBL_WorkItemMapping.Single(m => m.RelationShipID == linkId).AssociatedWorkItemID);
        }

        [Fact]
        public void CriteriaSyncUpdatesTheOthersWhenOneSyncIdIsUnknown()
        {
            var ids = NewBacklog(Criteria("ok", 0, Earlier));
            // Strips the list wrapper: the first replace turns <_AcceptCriteriaListModel> and
            // </_AcceptCriteriaListModel> into <x> and </x>, which the next two remove. Several
            // criteria can then sit side by side under one <model>.
            string Item(string text, int syncId) => Criteria(text, syncId, Later).Replace("_AcceptCriteriaListModel>", "x>").Replace("<x>", "").Replace("</x>", "");
            int a = ids.Item2[0], criteriaId;
            // Server id of the criterion "ok" created with entry A.
            using (var db = new RalrevioEntity())
                criteriaId = db.tbl_PBL_AcceptCriteria.Single(c => c.PBLID == a).AcceptCriteriaID;
            // The unknown id comes first, so the test passes only if processing continues past it
            // to the real criterion.
            Soap("SyncAcceptCriteria", "<PBLID>" + ids.Item2[0] + "</PBLID><PBLTitle>A</PBLTitle><UserID>" + ids.Item3.UserID + "</UserID><model>" + Item("gone", int.MaxValue) + Item("ok v2", criteriaId) + "</model>");
            using (var db = new RalrevioEntity())
                Assert.Equal("ok v2", db.tbl_PBL_AcceptCriteria.Single(c => c.AcceptCriteriaID == criteriaId).AcceptCriteria);
        }

        [Fact]
        public void CriteriaSyncStoresADeletion()
        {
            var ids = NewBacklog(Criteria("ok", 0, Earlier));
            int a = ids.Item2[0], criteriaId;
            using (var db = new RalrevioEntity())
                criteriaId = db.tbl_PBL_AcceptCriteria.Single(c => c.PBLID == a).AcceptCriteriaID;
            // The wrapper becomes <model> and an _IsDeleted flag is spliced in before _IsActive,
            // dated Later so the change is newer than the stored row.
            Soap("SyncAcceptCriteria", "<PBLID>" + ids.Item2[0] + "</PBLID><PBLTitle>A</PBLTitle><UserID>" + ids.Item3.UserID + "</UserID>" + Criteria("ok", criteriaId, Later).Replace("_AcceptCriteriaListModel", "model").Replace("<_IsActive>", "<_IsDeleted>true</_IsDeleted><_IsActive>"));
            using (var db = new RalrevioEntity())
                Assert.True(db.tbl_PBL_AcceptCriteria.Single(c => c.AcceptCriteriaID == criteriaId).IsDeleted);
        }

        [Fact]
        public void SyncProjectKeepsAMilestoneEditedOnTheWebAfterTheMobile()
        {
            var project = NewSyncProject("_MileStoneListModel", new JObject { ["_MileStoneName"] = "M1", ["_SyncID"] = 0, ["_IsActive"] = true });
            // The create reply carries the server's project with ids filled in for the milestone.
            var created = SyncProject(project)["ReturnProj"];
            int milestoneId = (int)created["_MileStoneListModel"][0]["_SyncID"];
            using (var db = new RalrevioEntity())
            {
                var milestone = db.tbl_Project_MileStone.Single(m => m.MileStoneID == milestoneId);
                milestone.MileStoneName = "Web";
                // Stamps the web edit with the current time, after the date the mobile copy sends
                // below.
                milestone.ModifiedOn = DateTime.Now;
                db.SaveChanges();
            }
            // Sending the server's project id makes this an update rather than a second create,
            // which the duplicate-name check would refuse.
            project["_SyncID"] = created["_SyncID"];
            // ModifiedOn is an epoch-milliseconds date long before now, so the web edit stamped
            // above is newer and should win.
            project["_MileStoneListModel"] = new JArray(new JObject { ["_MileStoneName"] = "M2", ["_SyncID"] = milestoneId, ["_IsActive"] = true, ["ModifiedOn"] = "/Date(946684800000)/" });
            SyncProject(project);
            using (var db = new RalrevioEntity())
                Assert.Equal("Web", db.tbl_Project_MileStone.Single(m => m.MileStoneID == milestoneId).MileStoneName);
        }

        [Fact]
        public void SyncProjectAddsANewSprintWithoutUpdatingItToo()
        {
            var answer = SyncProject(NewSyncProject("_SprintListModel", new JObject { ["_Title"] = "Sprint 1", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1893628800000)/", ["_SyncID"] = 0, ["_IsActive"] = true }));
            // ReturnEx holds one record per operation with its Function name; a new sprint should
            // show up only as an add, with no update record as well.
            Assert.Contains(answer["ReturnEx"], e => (string)e["Function"] == "Add Project Sprint");
            Assert.DoesNotContain(answer["ReturnEx"], e => (string)e["Function"] == "Update Project Sprints");
        }

        [Fact]
        public void SyncProjectTakesAnExistingSprintWithoutRetrospectiveBacklogOrLinkLists()
        {
            var project = NewSyncProject("_SprintListModel", new JObject { ["_Title"] = "Sprint 1", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1893628800000)/", ["_SyncID"] = 0, ["_IsActive"] = true });
            var created = SyncProject(project)["ReturnProj"];
            project["_SyncID"] = created["_SyncID"];
            // The sprint list goes back as the server returned it, carrying server ids.
            project["_SprintListModel"] = created["_SprintListModel"];
            // The three lists are removed entirely rather than sent empty; the assertion only
            // needs the call to succeed and return the same project.
            project.Remove("_RetrospectiveModel"); project.Remove("_PBLModel"); project.Remove("_PBLMappingModel");
            Assert.Equal((int)created["_SyncID"], (int)SyncProject(project)["ReturnProj"]["_SyncID"]);
        }

        [Fact]
        public void SyncProjectTakesAMilestoneTheServerNoLongerHolds()
        {
            var project = NewSyncProject("_MileStoneListModel", new JObject { ["_MileStoneName"] = "M1", ["_SyncID"] = 0, ["_IsActive"] = true });
            project["_SyncID"] = SyncProject(project)["ReturnProj"]["_SyncID"];
            // int.MaxValue serves as a milestone id the test assumes no row holds.
            project["_MileStoneListModel"] = new JArray(new JObject { ["_MileStoneName"] = "Gone", ["_SyncID"] = int.MaxValue, ["_IsActive"] = true });
            Assert.Equal((int)project["_SyncID"], (int)SyncProject(project)["ReturnProj"]["_SyncID"]);
        }

        [Fact]
        public void SyncProjectCreatesTheProjectWithItsChildrenAndRefusesItsNameAgain()
        {
            var user = NewUser();
            string name = "Sync " + Unique();
            // Full project JSON as a string with escaped dates. _ProjectId 5 and _PBLID 9 are
            // client ids. The backlog entry names its sprint as "Sprint 1", and the retrospective
            // note names its author by mail and name.
            var project = new JObject
            {
                ["_UserID"] = user.UserID, ["_ProjectId"] = 5, ["_ProjectName"] = name, ["_NumberOfIterations"] = 2, ["_IterationDuration"] = "2 Weeks", ["_Scale"] = "Small",
                ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1894665600000)/", ["_SyncID"] = 0, ["_IsActive"] = true,
                ["_MileStoneListModel"] = new JArray(new JObject { ["_MileStoneName"] = "M1", ["_SyncID"] = 0, ["_IsActive"] = true }),
                ["_PersonaListModel"] = new JArray(new JObject { ["_PersonaName"] = "P1", ["_SyncID"] = 0, ["_IsActive"] = true }),
                ["_StakeHoldersListModel"] = new JArray(new JObject { ["_StakeHolderName"] = "S1", ["_Designation"] = "CEO", ["_SyncID"] = 0, ["_IsActive"] = true }),
                ["_TeamMemberListModel"] = new JArray(new JObject { ["UserID"] = user.UserID, ["SyncID"] = 0, ["_IsActive"] = true }),
                // 2030-01-01 to 2030-01-03
                ["_SprintListModel"] = new JArray(new JObject { ["_Title"] = "Sprint 1", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1893628800000)/", ["_SyncID"] = 0, ["_IsActive"] = true }),
                ["_PBLModel"] = new JArray(new JObject
                {
                    ["_PBLID"] = 9, ["_Title"] = "Story", ["_SprintName"] = "Sprint 1", ["_StatusName"] = "New", ["_SyncID"] = 0, ["_IsActive"] = true,
                    ["_AcceptCriteriaListModel"] = new JArray(new JObject { ["_AcceptCriteria"] = "works", ["_SyncID"] = 0, ["_IsActive"] = true }),
                    ["_WorkItemTaskListModel"] = new JArray(new JObject { ["_TaskName"] = "Task", ["_AssignedTo"] = user.UserID, ["_EstimatedHrs"] = 5, ["_SyncID"] = 0, ["_IsActive"] = true })
                }),
                ["_PBLMappingModel"] = new JArray(),
                ["_RetrospectiveModel"] = new JArray(new JObject { ["RetrospectiveNoteID"] = 3, ["Note"] = "went well", ["StatusID"] = 30, ["SyncID"] = 0, ["IsActive"] = true, ["ModifiedByEmailID"] = user.UserMailID, ["ModifiedByName"] = user.UserName })
            }.ToString().Replace("/Date(", "\\/Date(").Replace(")/", ")\\/");

            var answer = JObject.Parse(Post("SyncProject", "ProjectInJSON", project));
            // The server's id of the new project.
            int projectId = (int)answer["ReturnProj"]["_SyncID"];
            Assert.Contains(answer["ReturnEx"], e => (string)e["Function"] == "Add Project" && (bool)e["Status"]);
            Assert.Contains(answer["ReturnEx"], e => (string)e["Function"] == "Add PBL" && (bool)e["Status"]);
            // Nested task ids are written back into the reply.
            Assert.True((int)answer["ReturnProj"]["_PBLModel"][0]["_WorkItemTaskListModel"][0]["_SyncID"] > 0);
            using (var db = new RalrevioEntity())
            {
                // What the web application reads when the user signs in: an active project the user is an active member of.
                Assert.True(db.tbl_Project_TeamMembers.Any(t => t.ProjectID == projectId && t.UserID == user.UserID && t.IsActive && t.tbl_Project.IsActive && t.tbl_Project.ProjectName == name));
                // The stored scale id the test expects for the scale sent as Small.
                Assert.Equal(9, db.tbl_Project.Single(p => p.ProjectID == projectId).ScaleID);
                Assert.Equal("CEO", db.tbl_Project_StakeHolders.Single(s => s.ProjectID == projectId).Designation);
                Assert.Equal("M1", db.tbl_Project_MileStone.Single(m => m.ProjectID == projectId).MileStoneName);
                Assert.Equal("P1", db.tbl_Project_Persona.Single(m => m.ProjectID == projectId).PersonaName);
                var sprint = db.tbl_Project_Sprints.Single(s => s.ProjectID == projectId);
                var pbl = db.tbl_PBL.Single(p => p.ProjectID == projectId);
                // The entry was tied to the sprint through the name "Sprint 1".
                Assert.Equal(sprint.SprintID, pbl.SprintID);
                var task = db.tbl_PBL_WorkItemTask.Single(t => t.PBLID == pbl.PBLID);
                // One chart row for each of the sprint's three days.
                Assert.Equal(3, db.ChartSprintHours.Count(c => c.WorkItemTaskReID == task.WorkItemTaskID));
                // The server gives a sprint a sync id equal to its own id.
                Assert.Equal(sprint.SprintID, sprint.SyncID);
                Assert.Equal("works", db.tbl_PBL_AcceptCriteria.Single(c => c.PBLID == pbl.PBLID).AcceptCriteria);
                Assert.Equal("went well", db.tbl_Retrospect.Single(r => r.ProjectID == projectId).Note);
            }

            // The same JSON again, still with _SyncID 0, is a second create under a name that now
            // exists. The reply holds a single ReturnEx record with this message and no second
            // project is made.
            var again = JObject.Parse(Post("SyncProject", "ProjectInJSON", project));
            Assert.Equal("Project Name " + name + " is Already Exist in Ralrevio Cloud", (string)again["ReturnEx"].Single()["Description"]);
            using (var db = new RalrevioEntity())
                Assert.Equal(1, db.tbl_Project.Count(p => p.ProjectName == name));
        }

        [Fact]
        public void SyncProjectAgainStoresAPersonaRenamedLater()
        {
            var project = new JObject
            {
                ["_UserID"] = NewUser().UserID, ["_ProjectName"] = "Sync " + Unique(), ["_Scale"] = "Small", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1894665600000)/", ["_SyncID"] = 0, ["_IsActive"] = true,
                ["_PersonaListModel"] = new JArray(new JObject { ["_PersonaName"] = "P1", ["_SyncID"] = 0, ["_IsActive"] = true }), ["_PBLModel"] = new JArray(), ["_PBLMappingModel"] = new JArray()
            };
            // Re-serializes the current JObject on each call, so changes made to project below are
            // what gets posted.
            string Json() => project.ToString().Replace("/Date(", "\\/Date(").Replace(")/", ")\\/");
            var created = JObject.Parse(Post("SyncProject", "ProjectInJSON", Json()))["ReturnProj"];
            int personaId = (int)created["_PersonaListModel"][0]["_SyncID"];
            project["_SyncID"] = created["_SyncID"];
            // ModifiedOn is 2030-01-01, later than the persona's creation during the run, so the
            // rename should be taken.
            project["_PersonaListModel"] = new JArray(new JObject { ["_PersonaName"] = "P2", ["_SyncID"] = personaId, ["_IsActive"] = true, ["ModifiedOn"] = "/Date(1893456000000)/" });
            Post("SyncProject", "ProjectInJSON", Json());
            using (var db = new RalrevioEntity())
                Assert.Equal("P2", db.tbl_Project_Persona.Single(p => p.PersonaID == personaId).PersonaName);
        }

        [Fact]
        public void BacklogSyncInsertsEntriesCriteriaAndTasksThenUpdatesThoseSentAgainLater()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            // Shared parameters; SprintName is sent here alongside SprintID.
            string head = "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><SprintName>S1</SprintName><UserID>" + user.UserID + "</UserID>";

            // One entry with one criterion and one task, each with sync id 0.
            var added = Soap("SyncProjectBackLogList", head + "<ProjectBackLog>" + Backlog("Story", 0, Earlier, Criteria("ok", 0, Earlier) + Task("Do", user.UserID, 0, Earlier)) + "</ProjectBackLog>");
            int pblId = EntryIds(added).Single();
            // Criteria and task ids are read from their own elements, since SyncIds on the whole
            // reply would mix them with the entry's id.
            int criteriaId = SyncIds(added.Descendants(Ns + "PBLAcceptCriteriaModel").Single(), "_SyncID").Single();
            int taskId = SyncIds(added.Descendants(Ns + "PBLWorkItemTaskModel").Single(), "_SyncID").Single();
            using (var db = new RalrevioEntity())
            {
                var pbl = db.tbl_PBL.Single(p => p.PBLID == pblId);
                // Project and sprint from the call, the type and status ids the test expects for
                // the names sent, and a sync id equal to the row id.
                Assert.Equal(new int?[] { ids.Item1, ids.Item2, 17, 26, pblId }, new int?[] { pbl.ProjectID, pbl.SprintID, pbl.TypeID, pbl.StatusID, pbl.SyncID });
                Assert.Equal(criteriaId, db.tbl_PBL_AcceptCriteria.Single(c => c.PBLID == pblId).AcceptCriteriaID);
                // The task belongs to the server's entry, not to the client's id 7.
                Assert.Equal(pblId, db.tbl_PBL_WorkItemTask.Single(t => t.WorkItemTaskID == taskId).PBLID);
            }

            // The same three objects sent again with their server ids and dated Later; each should
            // be updated in place, and the count below confirms no duplicate entry.
            Soap("SyncProjectBackLogList", head + "<ProjectBackLog>" + Backlog("Story v2", pblId, Later, Criteria("ok v2", criteriaId, Later) + Task("Do v2", user.UserID, taskId, Later)) + "</ProjectBackLog>");
            using (var db = new RalrevioEntity())
            {
                Assert.Equal("Story v2", db.tbl_PBL.Single(p => p.PBLID == pblId).Title);
                Assert.Equal("ok v2", db.tbl_PBL_AcceptCriteria.Single(c => c.AcceptCriteriaID == criteriaId).AcceptCriteria);
                Assert.Equal("Do v2", db.tbl_PBL_WorkItemTask.Single(t => t.WorkItemTaskID == taskId).TaskName);
                Assert.Equal(1, db.tbl_PBL.Count(p => p.ProjectID == ids.Item1));
            }

            // A change made before the server's last one is not applied.
            Soap("SyncAcceptCriteria", "<PBLID>" + pblId + "</PBLID><PBLTitle>Story v2</PBLTitle><UserID>" + user.UserID + "</UserID>" + Criteria("stale", criteriaId, Earlier).Replace("_AcceptCriteriaListModel", "model"));
            using (var db = new RalrevioEntity())
                Assert.Equal("ok v2", db.tbl_PBL_AcceptCriteria.Single(c => c.AcceptCriteriaID == criteriaId).AcceptCriteria);
        }

        [Fact]
        public void RetroAndLinkSyncInsertThenUpdateByTheServerIds()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            // SprintID 0 leaves the entries outside any sprint.
            var backlog = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>0</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("A", 0, Earlier) + Backlog("B", 0, Earlier) + "</ProjectBackLog>");
            int[] pbls = EntryIds(backlog);

            // RetrospectiveNoteID 42 is a client id; the note names its author by mail and name,
            // which the server resolves to a user id.
            string Note(string text, int syncId, string modified) => "<RetrospectiveModel><RetrospectiveNoteID>42</RetrospectiveNoteID><StatusID>30</StatusID><Note>" + text + "</Note><SyncID>" + syncId +
                "</SyncID><ModifiedByEmailID>" + user.UserMailID + "</ModifiedByEmailID><ModifiedByName>" + user.UserName + "</ModifiedByName><ModifiedDate>" + modified + "</ModifiedDate><IsActive>true</IsActive></RetrospectiveModel>";
            string retroHead = "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><SprintName>S1</SprintName><UserID>" + user.UserID + "</UserID>";
            // Created with an empty modified date; the SyncID element of the reply gives the
            // server id.
            int retroId = SyncIds(Soap("SyncRetro", retroHead + "<model>" + Note("first", 0, "") + "</model>"), "SyncID").Single();
            // Update through the server id, dated in 2030, after the stored row.
            Soap("SyncRetro", retroHead + "<model>" + Note("second", retroId, "2030-01-01 10:00") + "</model>");
            using (var db = new RalrevioEntity())
            {
                var retro = db.tbl_Retrospect.Single(r => r.ProjectID == ids.Item1);
                // Row id and sync id are the same value, and ModifiedBy is resolved from the mail
                // address.
                Assert.Equal(new object[] { retroId, retroId, "second", user.UserID }, new object[] { retro.RetrospectID, retro.SyncID, retro.Note, retro.ModifiedBy });
            }

            // Shadows the class-level Link and adds the <model> wrapper itself.
            string Link(string associated, int syncId, string modified) => "<model><PBLWorkItemModel><_AssociatedWorkItemName>" + associated + "</_AssociatedWorkItemName><_PBLName>A</_PBLName><_SyncID>" + syncId +
                "</_SyncID><_ModifiedDate>" + modified + "</_ModifiedDate><_IsActive>true</_IsActive></PBLWorkItemModel></model>";
            string linkHead = "<ProjectID>" + ids.Item1 + "</ProjectID><UserID>" + user.UserID + "</UserID>";
            int linkId = SyncIds(Soap("SyncWorkItemMapping", linkHead + Link("B", 0, Earlier)), "_SyncID").Single();
            using (var db = new RalrevioEntity())
            {
                var link = db.tbl_PBL_WorkItemMapping.Single(m => m.RelationShipID == linkId);
                // Target B, source A, and a sync id equal to the row id.
                Assert.Equal(new int?[] { pbls[1], pbls[0], linkId }, new int?[] { link.AssociatedWorkItemID, link.WorkitemID, link.SyncID });
            }
            // Associated name "0" dated Later clears the association.
            Soap("SyncWorkItemMapping", linkHead + Link("0", linkId, Later));
            using (var db = new RalrevioEntity())
                Assert.Null(db.tbl_PBL_WorkItemMapping.Single(m => m.RelationShipID == linkId).AssociatedWorkItemID);
        }

        [Fact]
        public void UserProjectAndVersionChecksAnswerByWhatTheDatabaseHolds()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            string member = Unique() + "@member.example", version = Unique();
            using (var db = new RalrevioEntity())
            {
                // The same address becomes a team member with one passcode and the project's
                // manager with another. This lets the OTP checks below tell which record answered.
                db.tbl_TeamMember.Add(new tbl_TeamMember { ProjectID = ids.Item1, TeamMemberMailID = member, UserName = "Member", OTPPassCode = 1357 });
                db.tbl_Project.Single(p => p.ProjectID == ids.Item1).ProjectMangerMailID = member;
                db.tbl_Project.Single(p => p.ProjectID == ids.Item1).OTPPassCode = 9753;
                db.tbl_Version.Add(new tbl_Version { VersionNum = version });
                db.SaveChanges();
            }
            // Leading space and upper case: the test expects the lookup to trim and ignore case.
            Assert.Equal(user.UserID.ToString(), Post("CheckUserInCloud", "EmailID", " " + user.UserMailID.ToUpper()));
            // An unknown address answers "0".
            Assert.Equal("0", Post("CheckUserInCloud", "EmailID", "nobody-" + member));
            Assert.Equal(user.UserID.ToString(), Post("UserExistsInCloud", "EmailID", user.UserMailID, "Passcode", "2468"));
            Assert.Equal("0", Post("UserExistsInCloud", "EmailID", user.UserMailID, "Passcode", "1111"));
            // An existing address under a lower-case name returns that user's id.
            Assert.Equal(user.UserID.ToString(), Post("VerifyTeamMemberMailID", "TeamMemberMailID", user.UserMailID, "UserName", "sync user"));
            // An address known only as a team member gets a new user, whose origin the next lines
            // expect to be "M".
            int made = int.Parse(Post("VerifyTeamMemberMailID", "TeamMemberMailID", member, "UserName", "Member"));
            using (var db = new RalrevioEntity())
                Assert.Equal("M", db.tbl_User.Single(u => u.UserID == made).UserFrom);
            // Three found/not-found pairs: member address known or not, member passcode right or
            // wrong, then manager passcode right or the member's passcode instead.
            Assert.Equal(new[] { "1", "0", "1", "0", "1", "0" }, new[] {
                Post("FindActor", "EmailID", member), Post("FindActor", "EmailID", "x" + member),
                Post("FindActorOTP", "EmailID", member, "Passcode", "1357"), Post("FindActorOTP", "EmailID", member, "Passcode", "1358"),
                Post("FindProjectManagerOTP", "EmailID", member, "Passcode", "9753"), Post("FindProjectManagerOTP", "EmailID", member, "Passcode", "1357") });
            Assert.Equal("1", Post("FindVersionData", "VersionNo", version));
            // "-1" for a version number the test assumes is not stored.
            Assert.Equal("-1", Post("FindVersionData", "VersionNo", "0.0"));
            string name;
            using (var db = new RalrevioEntity())
                name = db.tbl_Project.Single(p => p.ProjectID == ids.Item1).ProjectName;
            // An upper-case name with sync id 0 counts as taken; passing the project's own id lets
            // it keep its own name.
            Assert.Equal("true", Post("IsProjectExist", "projectName", name.ToUpper(), "SyncID", "0"));
            Assert.Equal("false", Post("IsProjectExist", "projectName", name, "SyncID", ids.Item1.ToString()));
        }

        [Fact]
        public void GetHelpersReturnsThePageOfEachChild()
        {
            // Relies on help content stored for child 4 and none for child 8, which answers an
            // empty string.
            Assert.Contains("Help 4", Post("GetHelpers", "ChildID", "4"));
            Assert.Equal("", Post("GetHelpers", "ChildID", "8"));
        }

        [Fact]
        public void JsonBuildersReturnTheRecordTheyBuiltWithoutSavingIt()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            // The calls below each return the JSON of a record they built; the database checks
            // further down show nothing new was saved.
            var backlog = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>0</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("A", 0, Earlier, Criteria("c", 0, Earlier)) + Backlog("B", 0, Earlier) + "</ProjectBackLog>");
            int[] pbls = EntryIds(backlog);
            string who = "<_CreatedByEmailID>" + user.UserMailID + "</_CreatedByEmailID><_CreatedByName>" + user.UserName + "</_CreatedByName>";

            // Status name and author address come back resolved to ids in the returned record.
            var retro = JObject.Parse((string)Soap("InsertSafetyRetrospect", "<retro><ProjectID>" + ids.Item1 + "</ProjectID><StatusName>To Improve</StatusName><Note>n</Note><CreatedByEmailID>" + user.UserMailID +
                "</CreatedByEmailID><CreatedByName>" + user.UserName + "</CreatedByName><ModifiedByEmailID>" + user.UserMailID + "</ModifiedByEmailID><ModifiedByName>" + user.UserName + "</ModifiedByName><IsActive>true</IsActive></retro>"));
            Assert.Equal(new[] { 31, user.UserID }, new[] { (int)retro["StatusID"], (int)retro["CreatedBy"] });

            // Names are resolved to ids; the business reason sent with spaces and in lower case is
            // expected back trimmed and capitalized.
            var entry = JObject.Parse((string)Soap("startProjectServiceInsert", "<projectBacklog><_ProjectID>" + ids.Item1 + "</_ProjectID><_Title>T</_Title><_StatusName>Completed</_StatusName><_Value>12</_Value><_BusinessValueName>Low</_BusinessValueName><_RoN>true</_RoN>" +
                "<_BusinessReasonName> compliance </_BusinessReasonName><_PriorityName>High</_PriorityName>" + who + "<_ModifiedByEmailID>" + user.UserMailID + "</_ModifiedByEmailID><_ModifiedByName>" + user.UserName + "</_ModifiedByName><_IsActive>true</_IsActive></projectBacklog>"));
            Assert.Equal(new object[] { 12, 40, true, "Compliance", 23, 43, user.UserID }, new object[] { (int)entry["Value"], (int)entry["BusinessValueID"], (bool)entry["RoN"], (string)entry["BusinessReasonName"], (int)entry["PriorityID"], (int)entry["StatusID"], (int)entry["CreatedBy"] });

            // Entry names A and B resolve to their server ids.
            var link = JObject.Parse((string)Soap("InsertPBLWorkItemMapping", "<mapping><_PBLID>" + pbls[0] + "</_PBLID><_AssociatedWorkItemName>B</_AssociatedWorkItemName><_PBLName>A</_PBLName><_IsActive>true</_IsActive></mapping>"));
            Assert.Equal(new[] { pbls[1], pbls[0] }, new[] { (int)link["AssociatedWorkItemID"], (int)link["WorkitemID"] });

            int criteriaId = SyncIds(backlog.Descendants(Ns + "PBLAcceptCriteriaModel").Single(), "_SyncID").Single();
            // The reply shows the new text while the stored criterion keeps "c", checked below.
            var criteria = JObject.Parse((string)Soap("UpdatePBLAcceptCriteria", "<Criteria><_AcceptCriteriaID>" + criteriaId + "</_AcceptCriteriaID><_PBLID>" + pbls[0] + "</_PBLID><_AcceptCriteria>new</_AcceptCriteria><_IsActive>true</_IsActive></Criteria>"));
            Assert.Equal("new", (string)criteria["AcceptCriteria"]);
            // Task id 0 is refused with the same reply string used elsewhere for bad input.
            Assert.Equal("Invalid data", (string)Soap("UpdatePBLWorkItemTask", "<WorkItem><_WorkItemTaskID>0</_WorkItemTaskID><_PBLID>" + pbls[0] + "</_PBLID></WorkItem>"));

            var plan = JObject.Parse((string)Soap("RelIterInsert", "<ReleaseIteration><ProjectID>" + ids.Item1 + "</ProjectID><PlanDescription>plan</PlanDescription><CreatedByEmailID>" + user.UserMailID + "</CreatedByEmailID><CreatedByName>" + user.UserName + "</CreatedByName><IsActive>true</IsActive></ReleaseIteration>"));
            Assert.Equal("plan", (string)plan["PlanDescription"]);
            using (var db = new RalrevioEntity())
            {
                Assert.Equal("c", db.tbl_PBL_AcceptCriteria.Single(c => c.AcceptCriteriaID == criteriaId).AcceptCriteria);
                // Still only A and B: the built entry was not stored.
                Assert.Equal(2, db.tbl_PBL.Count(p => p.ProjectID == ids.Item1));
            }

            // A backlog entry of a closed project is not built.
            var closed = NewProject(user.UserID, false);
            // An inactive project gives an empty reply instead of a record.
            Assert.Equal("", (string)Soap("startProjectServiceInsert", "<projectBacklog><_ProjectID>" + closed.Item1 + "</_ProjectID><_Title>T</_Title><_IsActive>true</_IsActive></projectBacklog>"));
        }

        [Fact]
        public void ModuleListsGiveAProjectsBacklogWithItsNames()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            // One entry in the sprint with one task.
            var backlog = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("A", 0, Earlier, Task("Do", user.UserID, 0, Earlier)) + "</ProjectBackLog>");
            int pblId = EntryIds(backlog).Single();
            using (var db = new RalrevioEntity())
            {
                // Ids set directly; the lists should return them as the names the test expects.
                db.tbl_PBL.Single(p => p.PBLID == pblId).PriorityID = 24;
                db.tbl_PBL_WorkItemTask.Single(t => t.PBLID == pblId).StatusID = 42;
                db.SaveChanges();
            }
            var list = JObject.Parse(Post("GetAllModuleList", "UserIdPro", ids.Item1.ToString()));
            Assert.Equal(ids.Item1, (int)list["Project"]["_ProjectId"]);
            Assert.Equal("Medium", (string)list["BackLog"].Single()["_PriorityName"]);
            Assert.Equal("In Progress", (string)list["WorkItemTask"].Single()["_StatusName"]);

            // The mobile variant, asked for the same project, answers with it too.
            var mobile = JObject.Parse(Post("GetAllModuleListFromMobile", "UserIdPro", ids.Item1.ToString()));
            Assert.Equal(ids.Item1, (int)mobile["Project"]["_ProjectId"]);
        }

        [Fact]
        public void RetroSyncUpdatesTheNotesAfterOneWhoseServerRowIsGone()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            string head = "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><SprintName>S1</SprintName><UserID>" + user.UserID + "</UserID>";
            // No client note id this time; the date is fixed in 2030, after the row's creation.
            string Note(string text, int syncId) => "<RetrospectiveModel><StatusID>30</StatusID><Note>" + text + "</Note><SyncID>" + syncId + "</SyncID><ModifiedByEmailID>" + user.UserMailID +
                "</ModifiedByEmailID><ModifiedByName>" + user.UserName + "</ModifiedByName><ModifiedDate>2030-01-01 10:00</ModifiedDate><IsActive>true</IsActive></RetrospectiveModel>";
            int retroId = SyncIds(Soap("SyncRetro", head + "<model>" + Note("first", 0) + "</model>"), "SyncID").Single();
            // Unknown id first, then the real note, which must still be updated.
            Soap("SyncRetro", head + "<model>" + Note("gone", int.MaxValue) + Note("second", retroId) + "</model>");
            using (var db = new RalrevioEntity())
                Assert.Equal("second", db.tbl_Retrospect.Single(r => r.RetrospectID == retroId).Note);
        }

        [Fact]
        public void BacklogSyncAddsTheEntriesAfterOneWhoseServerRowIsGone()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            // An entry with an id the test assumes no row holds, then a new one. The test expects
            // one reply element per sent entry, so index 1 is the new entry's server id.
            var answer = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>0</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("Gone", int.MaxValue, Later) + Backlog("New", 0, Earlier) + "</ProjectBackLog>");
            using (var db = new RalrevioEntity())
                Assert.Equal(EntryIds(answer)[1], db.tbl_PBL.Single(p => p.ProjectID == ids.Item1 && p.Title == "New").PBLID);
        }

        [Fact]
        public void SyncProjectReportsTheTaskOfAnEntryOutsideAnySprintAsAdded()
        {
            int userId = NewUser().UserID;
            // No sprint list and no sprint name on the entry, so it sits outside any sprint; the
            // task add must still be reported with Status true.
            var project = new JObject
            {
                ["_UserID"] = userId, ["_ProjectName"] = "Sync " + Unique(), ["_Scale"] = "Small", ["_StartDate"] = "/Date(1893456000000)/", ["_EndDate"] = "/Date(1894665600000)/", ["_SyncID"] = 0, ["_IsActive"] = true,
                ["_PBLModel"] = new JArray(new JObject { ["_Title"] = "Story", ["_StatusName"] = "New", ["_SyncID"] = 0, ["_IsActive"] = true,
                    ["_WorkItemTaskListModel"] = new JArray(new JObject { ["_TaskName"] = "Task", ["_AssignedTo"] = userId, ["_SyncID"] = 0, ["_IsActive"] = true }) }),
                ["_PBLMappingModel"] = new JArray()
            };
            var answer = JObject.Parse(Post("SyncProject", "ProjectInJSON", project.ToString().Replace("/Date(", "\\/Date(").Replace(")/", ")\\/")));
            Assert.Contains(answer["ReturnEx"], e => (string)e["Function"] == "Add TaskName" && (bool)e["Status"]);
        }

        [Fact]
        public void TaskInASprintEndingAtATimeOfDayGetsOneChartRowADay()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            using (var db = new RalrevioEntity())
            {
                // The end moves to 17:00 on the third day; the test still expects three rows, one
                // a day, and no extra row for the part day.
                db.tbl_Project_Sprints.Single(s => s.SprintID == ids.Item2).EndDate = new DateTime(2030, 1, 3, 17, 0, 0);
                db.SaveChanges();
            }
            var answer = Soap("SyncProjectBackLogList", "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>" + Backlog("A", 0, Earlier, Task("Do", user.UserID, 0, Earlier)) + "</ProjectBackLog>");
            int taskId = SyncIds(answer.Descendants(Ns + "PBLWorkItemTaskModel").Single(), "_SyncID").Single();
            using (var db = new RalrevioEntity())
                Assert.Equal(3, db.ChartSprintHours.Count(c => c.WorkItemTaskReID == taskId));
        }

        [Fact]
        public void VerifyTeamMemberMailIDFindsTheUserByEmailUnderAnotherName()
        {
            var user = NewUser();
            // A differing user name returns the existing id and creates no second user for the
            // same address.
            Assert.Equal(user.UserID.ToString(), Post("VerifyTeamMemberMailID", "TeamMemberMailID", user.UserMailID, "UserName", "Another Name"));
            using (var db = new RalrevioEntity())
                Assert.Equal(1, db.tbl_User.Count(u => u.UserMailID == user.UserMailID));
        }

        [Fact]
        public void TaskSyncUpdatesTheTasksAfterOneWhoseServerRowIsGone()
        {
            var user = NewUser();
            var ids = NewProject(user.UserID);
            string head = "<ProjectID>" + ids.Item1 + "</ProjectID><SprintID>" + ids.Item2 + "</SprintID><UserID>" + user.UserID + "</UserID><ProjectBackLog>";
            var added = Soap("SyncProjectBackLogList", head + Backlog("A", 0, Earlier, Task("Do", user.UserID, 0, Earlier)) + "</ProjectBackLog>");
            int taskId = SyncIds(added.Descendants(Ns + "PBLWorkItemTaskModel").Single(), "_SyncID").Single();
            // Removing the boundary between the two task snippets puts both tasks inside one list
            // wrapper, with the unknown id first.
            string tasks = (Task("Gone", user.UserID, int.MaxValue, Later) + Task("Do v2", user.UserID, taskId, Later)).Replace("</_WorkItemTaskListModel><_WorkItemTaskListModel>", "");
            // The entry keeps its server id but is dated Earlier; the test only checks that its
            // task, dated Later, is updated.
            Soap("SyncProjectBackLogList", head + Backlog("A", EntryIds(added).Single(), Earlier, tasks) + "</ProjectBackLog>");
            using (var db = new RalrevioEntity())
                Assert.Equal("Do v2", db.tbl_PBL_WorkItemTask.Single(t => t.WorkItemTaskID == taskId).TaskName);
        }
    }
}
