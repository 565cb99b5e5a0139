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
                project.tbl_Project_Sprints.Add(new tbl_Project_Sprints { SprintName = "Sprint 1", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(14), CreatedOn = DateTime.Now, IsActive = true, InProgressCount = 3, QACount = 2 });
                db.tbl_Project.Add(project);
                db.SaveChanges();
                projectId = project.ProjectID;
            }
            using (var db = new RalrevioEntity())
            {
                var sprint = db.tbl_Project_Sprints.Single(s => s.ProjectID == projectId);
                Assert.Equal(name, sprint.tbl_Project.ProjectName);
                Assert.Equal(3, sprint.InProgressCount);
                Assert.Equal(2, sprint.QACount);
            }
        }

        [Fact]
        public void LookupRowsCarryTheIdsTheCodeNames()
        {
            using (var db = new RalrevioEntity())
            {
                Assert.Equal("Done", db.tbl_Master.Single(m => m.MasterID == 29 && m.MasterTypeID == 1).MasterName);
                foreach (int type in new[] { 1, 8, 9, 10, 13, 14, 15, 19, 20, 21, 25 })
                    Assert.True(db.tbl_Master.Any(m => m.MasterTypeID == type && m.IsActive), "no rows of master type " + type);
                Assert.All(db.tbl_Master.Where(m => m.MasterTypeID == 9).Select(m => m.MasterName).ToList(), n => Assert.True(char.IsDigit(n[0])));
                Assert.All(db.tbl_Master.Where(m => m.tbl_MasterType.MasterTypeName == "Fibonacci").Select(m => m.MasterName).ToList(), n => int.Parse(n));
            }
        }

        [Fact]
        public void IxranorDbContextRoundTripsAPayPalRow()
        {
            string payer = "payer-" + Guid.NewGuid();
            using (var db = new IxranorDbContext())
            {
                db.PayPal.Add(new Ralrevio.Models.Tables.PayPal { PayerID = payer, PayerName = "P", Amount = "10", Currency = "USD", CreatedDate = DateTime.Now, ProjectID = 1, UserID = 1 });
                db.SaveChanges();
            }
            using (var db = new IxranorDbContext())
                Assert.Equal("10", db.PayPal.Single(p => p.PayerID == payer).Amount);
        }
    }
}
