/*
 * Checks the database mappings directly, without the site. RalrevioEntity saves a project with its
 * sprint and reads it back, relations load the right rows through their key columns, lookup rows
 * the code relies on exist, and IxranorDbContext stores a PayPal row. Each test writes in one
 * context and reads in a fresh one, so values come from the database rather than objects the first
 * context still tracks.
 */
using System;
using System.Linq;
using Ralrevio.DataManager;
using Ralrevio.Models;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        [Fact]
        public void RalrevioEntityRoundTripsAProjectWithItsSprintAndLoadsTheSprintsProject()
        {
            string name = "Data " + Guid.NewGuid();
            int projectId;
            using (var db = new RalrevioEntity())
            {
                var project = new tbl_Project { ProjectName = name, NoOfIteration = 1, IterationDuration = "2 Weeks", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(14), CreatedOn = DateTime.Now, IsActive = true };
                // The sprint is added through the project's collection with no ProjectID set;
                // SaveChanges fills in the new project's key.
                project.tbl_Project_Sprints.Add(new tbl_Project_Sprints { SprintName = "Sprint 1", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(14), CreatedOn = DateTime.Now, IsActive = true, InProgressCount = 3, QACount = 2 });
                db.tbl_Project.Add(project);
                db.SaveChanges();
                projectId = project.ProjectID;
            }
            using (var db = new RalrevioEntity())
            {
                var sprint = db.tbl_Project_Sprints.Single(s => s.ProjectID == projectId);
                // The project is reached from the sprint, so the relation must work in both
                // directions.
                Assert.Equal(name, sprint.tbl_Project.ProjectName);
                Assert.Equal(3, sprint.InProgressCount);
                Assert.Equal(2, sprint.QACount);
            }
        }

        [Fact]
        public void RelationsWhoseColumnTheNamesDoNotShowLoadByTheirColumn()
        {
            int mappingId, taskId, retroId;
            using (var db = new RalrevioEntity())
            {
                var project = new tbl_Project { ProjectName = "Map " + Guid.NewGuid(), StartDate = DateTime.Today, EndDate = DateTime.Today, CreatedOn = DateTime.Now, IsActive = true };
                var user = new tbl_User { UserMailID = "map" + Guid.NewGuid() + "@example.test" };
                // The PBL refers to the project only by navigation; adding the PBL adds the
                // project with it.
                var pbl = new tbl_PBL { tbl_Project = project, Title = "Story", CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_User.Add(user);
                db.tbl_PBL.Add(pbl);
                // Saved first so PBLID, UserID and ProjectID are assigned before the rows below
                // use them.
                db.SaveChanges();
                // Only WorkitemID holds the PBL's id; the read below expects tbl_PBL to load that
                // PBL, so the relation runs on this column.
                var mapping = new tbl_PBL_WorkItemMapping { WorkitemID = pbl.PBLID, CreatedOn = DateTime.Now, IsActive = true };
                // AssignedTo holds the user's id, and tbl_User must load that user.
                var task = new tbl_PBL_WorkItemTask { PBLID = pbl.PBLID, AssignedTo = user.UserID, TaskName = "Task", CreatedOn = DateTime.Now, IsActive = true };
                // StatusID is the first master row of type 14; tbl_Master must load exactly that
                // row.
                var retro = new tbl_Retrospect { ProjectID = project.ProjectID, StatusID = db.tbl_Master.First(m => m.MasterTypeID == 14).MasterID, Note = "n", IsActive = true };
                db.tbl_PBL_WorkItemMapping.Add(mapping);
                db.tbl_PBL_WorkItemTask.Add(task);
                db.tbl_Retrospect.Add(retro);
                db.SaveChanges();
                mappingId = mapping.RelationShipID; taskId = task.WorkItemTaskID; retroId = retro.RetrospectID;
            }
            using (var db = new RalrevioEntity())
            {
                var task = db.tbl_PBL_WorkItemTask.Find(taskId);
                Assert.Equal("Story", db.tbl_PBL_WorkItemMapping.Find(mappingId).tbl_PBL.Title);
                Assert.Equal(task.AssignedTo, task.tbl_User.UserID);
                var retro = db.tbl_Retrospect.Find(retroId);
                Assert.Equal(14, retro.tbl_Master.MasterTypeID);
                Assert.Equal(retro.StatusID, retro.tbl_Master.MasterID);
            }
        }

        [Fact]
        public void LookupRowsCarryTheIdsTheCodeNames()
        {
            using (var db = new RalrevioEntity())
            {
                // Master 29 of type 1 must be named "Done".
                Assert.Equal("Done", db.tbl_Master.Single(m => m.MasterID == 29 && m.MasterTypeID == 1).MasterName);
                foreach (int type in new[] { 1, 8, 9, 10, 13, 14, 15, 19, 20, 21, 25 })
                    Assert.True(db.tbl_Master.Any(m => m.MasterTypeID == type && m.IsActive), "no rows of master type " + type);
                // Every name of type 9 must start with a digit.
                Assert.All(db.tbl_Master.Where(m => m.MasterTypeID == 9).Select(m => m.MasterName).ToList(), n => Assert.True(char.IsDigit(n[0])));
                // Rows whose type is named "Fibonacci" are found by that name; int.Parse throws on
                // any name that is not a whole number, failing the test.
                Assert.All(db.tbl_Master.Where(m => m.tbl_MasterType.MasterTypeName == "Fibonacci").Select(m => m.MasterName).ToList(), n => int.Parse(n));
            }
        }

        [Fact]
        public void IxranorDbContextRoundTripsAPayPalRow()
        {
            string payer = "payer-" + Guid.NewGuid();
            using (var db = new IxranorDbContext())
            {
                // The Guid-based PayerID lets Single below find just this row; Amount is stored as
                // text.
                db.PayPal.Add(new Ralrevio.Models.Tables.PayPal { PayerID = payer, PayerName = "P", Amount = "10", Currency = "USD", CreatedDate = DateTime.Now, ProjectID = 1, UserID = 1 });
                db.SaveChanges();
            }
            using (var db = new IxranorDbContext())
                Assert.Equal("10", db.PayPal.Single(p => p.PayerID == payer).Amount);
        }
    }
}
