using Ralrevio.Models;
using Quartz;
using log4net;
using log4net.Appender;
using System;
using System.Linq;
using System.Web;
using Ralrevio.Models.Tables;

namespace Ralrevio.Jobs
{
    public class RecordToDoHoursJob : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            var log = LogManager.GetLogger("FileAppender");
            using (IxranorDbContext Db = new IxranorDbContext())
            {
                foreach (Sprint s in Db.Sprint)
                {
                    if (DateTime.Now > s.StartDate && DateTime.Now < s.EndDate)
                    {
                        int estimatedHours = 0;
                        foreach (WorkItem wi in Db.WorkItem.Where(wi => wi.SprintID == s.SprintID))
                        {
                            foreach (WorkItemTask wit in Db.WorkItemTask.Where(wit => wit.WorkItemID == wi.WorkItemID))
                            {
                                // Remaining hours are EstimatedHrsID minus ActualHrsID, e.g. 8 - 3
                                // adds 5; a task with more actual than estimated hours lowers the
                                // total.
                                estimatedHours += (wit.EstimatedHrsID - wit.ActualHrsID);
                            }
                        }
                        var todo = new ToDoHistory();
                        todo.SprintID = s.SprintID;
                        todo.CreatedDT = DateTime.Now;
                        // Convert.ToInt32 rounds elapsed days to the nearest whole number, so 2.6
                        // days after the start becomes day 3.
                        todo.SprntDayNum = Convert.ToInt32((DateTime.Now - s.StartDate).TotalDays);
                        todo.ToDoHours = estimatedHours;
                        todo.ProjectID = s.ProjectID;
                        log.Info("Recorded ToDo hours for project-" + todo.ProjectID + ", sprint-" + todo.SprintID + ",day-" + todo.SprntDayNum + ",hours-" + todo.ToDoHours);
                        // A new row is added on each run, with no check for an existing row for
                        // that sprint and day.
                        Db.ToDoHistoryItems.Add(todo);
                    }
                }
                Db.SaveChanges();
            }
        }
    }
}
