/*
 * A scheduled Quartz job that records release burndown figures for each sprint whose Status is 70
 * and whose start and end dates enclose the current time. It joins the sprint's project managers
 * to their work items and writes one ReleaseBurndown row per iteration number. If that join yields
 * nothing, it writes a single iteration-0 row whose proposed effort totals the sprint's feature
 * summaries. Stored rows for the same sprint and iteration are updated, not duplicated, and every
 * change is saved in one SaveChanges call at the end.
 */
using Ralrevio.Models;
using Ralrevio.Models.Tables;
using Quartz;
using System;
using System.Linq;
using System.Web;

namespace Ralrevio.Jobs
{
    public class RecordReleaseBurndownJob : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            using (IxranorDbContext Db = new IxranorDbContext())
            {
                foreach (Sprint spr in Db.Sprint)
                {
                    if (spr.Status == 70 && DateTime.Now >= spr.StartDate && DateTime.Now <= spr.EndDate)
                    {
                        // Projects only the fields used below; if no row matches, the sprint is
                        // skipped.
                        var spnt = Db.Sprint.Where(sp => sp.Status == 70 && sp.SprintID == spr.SprintID).Select(sp => new { sp.Name, sp.Status, sp.EncryptedSprint, sp.StartDate, sp.EndDate, sp.SprintID }).FirstOrDefault();

                        if (spnt != null)
                        {
                            // Groups the sprint's work items by IterationNumber; the completed sum
                            // counts only items whose Internalstatus is 66, and a null sum, as
                            // when no item matches, becomes 0. Example: efforts 5 (status 66) and
                            // 3 (other status) in one iteration give CompletedEffort 5 and
                            // ProposedEffort 8.
                            var Result = (from pro in Db.ProjectManager
                                          join w in Db.WorkItem on pro.ProjectManagerId equals w.ProjectManagerId
                                          where pro.SprintID == spnt.SprintID
                                          group w by w.IterationNumber into g
                                          select new
                                          {
                                              IterationNo = g.Key,
                                              CompletedEffort = g.Where(x => x.Internalstatus == 66).Sum(x => x.Effort) == null ? 0 : g.Where(x => x.Internalstatus == 66).Sum(x => x.Effort),
                                              ProposedEffort = g.Sum(x => x.Effort) == null ? 0 : g.Sum(x => x.Effort)
                                          }).OrderBy(x => x.IterationNo).ToList();
                            if (Result.Count > 0)
                            {
                                foreach (var r in Result)
                                {
                                    var rb = new ReleaseBurndown();
                                    rb.SprintID = spnt.SprintID;
                                    rb.SprintName = spnt.Name;
                                    rb.CompEffort = Convert.ToInt32(r.CompletedEffort);
                                    rb.ProposedEffort = Convert.ToInt32(r.ProposedEffort);
                                    // Remaining effort: with the example above, 8 - 5 = 3.
                                    rb.TotalEffort = rb.ProposedEffort - rb.CompEffort;
                                    rb.CreatedDT = System.DateTime.Now;
                                    rb.IterationNumber = (int)r.IterationNo;
                                    // Looks for a stored row with the same sprint and iteration,
                                    // so a later run overwrites it instead of adding another.
                                    var Result1 = Db.ReleaseBurndown.Where(x => x.SprintID == spnt.SprintID && x.IterationNumber == (int)r.IterationNo).FirstOrDefault();
                                    if (Result1 == null)
                                    {
                                        Db.ReleaseBurndown.Add(rb);
                                    }
                                    else
                                    {
                                        // Copies rb's property values onto the tracked row so it
                                        // is updated in place when SaveChanges runs.
                                        Db.Entry(Result1).CurrentValues.SetValues(rb);
                                    }
                                }
                            }
                            else
                            {
                                // Used when no work items join to the sprint: a baseline is built
                                // from feature summary effort instead.
                                int totalEffortHrs = 0;
                                var projects = Db.ProjectManager.Where(x => x.SprintID == spnt.SprintID).ToList();
                                foreach (var p in projects)
                                {
                                    var fsummaries = Db.FeatureSummary.Where(x => x.ProjectManagerId == p.ProjectManagerId).ToList();
                                    foreach (var fsumm in fsummaries)
                                    {
                                        if (fsumm.Effort != null)
                                        {
                                            // Feature summaries with a null Effort add nothing to
                                            // the total.
                                            totalEffortHrs = totalEffortHrs + (int)fsumm.Effort;
                                        }
                                    }
                                }
                                ReleaseBurndown rb = new ReleaseBurndown();
                                rb.SprintID = spnt.SprintID;
                                rb.SprintName = spnt.Name;
                                rb.ProposedEffort = totalEffortHrs;
                                rb.CompEffort = 0;
                                rb.TotalEffort = 0;
                                // Iteration 0 marks this baseline row; it carries no completed or
                                // remaining effort.
                                rb.IterationNumber = 0;
                                rb.CreatedDT = System.DateTime.Now;

                                var Result1 = Db.ReleaseBurndown.Where(x => x.SprintID == spnt.SprintID && x.IterationNumber == 0).FirstOrDefault();
                                if (Result1 == null)
                                {
                                    Db.ReleaseBurndown.Add(rb);
                                }
                                else
                                {
                                    // Only ProposedEffort is refreshed on an existing baseline
                                    // row; its other columns keep their stored values.
                                    Result1.ProposedEffort = rb.ProposedEffort;
                                }

                            }

                        }
                    }
                }
                // All rows added or changed for every sprint are written here together.
                Db.SaveChanges();
            }
        }
    }
}
