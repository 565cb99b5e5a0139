/*
 * Builds the backlog report's rows for one project. It loads the project's active backlog items,
 * then reads each lookup source once into an id-to-name dictionary and resolves every item's ids
 * to display names in memory. This avoids a query per item. GetWorkItemPage exposes that list to
 * the page. Name does each lookup and yields null where an id is missing or unmatched.
 */
using System.Collections.Generic;
using System.Linq;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class BLReportController
    {
        private IQueryable<ViewWorkItem> GetWorkItemPage()
        {
            // The list is already materialised, so any later filtering or sorting on this
            // queryable runs in memory, not in the database.
            return WorkItems(objEntity, ProjectId).AsQueryable();
        }

        /// <summary>The project's active backlog items with the names of their lookup values, users and sprint.</summary>
        internal static List<ViewWorkItem> WorkItems(RalrevioEntity db, int projectId)
        {
            var rows = db.tbl_PBL.Where(p => p.IsActive && p.ProjectID == projectId).ToList();
            var pblIds = rows.Select(p => p.PBLID).ToList();
            // Owner and assignee ids are merged, nulls are dropped and repeats are removed, so a
            // single query fetches every user either field needs.
            var userIds = rows.Select(p => p.OwnerID).Concat(rows.Select(p => p.AssignedTo)).Where(id => id.HasValue).Select(id => id.Value).Distinct().ToList();
            // The whole master table is loaded because type, story point, size, priority, risk and
            // status all resolve against it.
            var masters = db.tbl_Master.ToDictionary(m => m.MasterID, m => m.MasterName);
            var users = db.tbl_User.Where(u => userIds.Contains(u.UserID)).ToDictionary(u => u.UserID, u => u.UserName);
            var sprints = db.tbl_Project_Sprints.Where(s => s.ProjectID == projectId).ToDictionary(s => s.SprintID, s => s.SprintName);
            var criteria = db.tbl_PBL_AcceptCriteria.Where(a => a.IsActive && pblIds.Contains(a.PBLID)).ToList();
            string projectName = db.tbl_Project.Where(p => p.ProjectID == projectId).Select(p => p.ProjectName).FirstOrDefault();

            // Each item's criteria are joined in memory, for example "A" and "B" become "A, B",
            // and an item with none gets an empty string.
            return rows.Select(p => new ViewWorkItem
            {
                WorkItemID = p.PBLID,
                ProjectName = projectName,
                Title = p.Title,
                Description = p.Description,
                WorkItemType = Name(masters, p.TypeID),
                Iteration = p.NoOfIteration.ToString(),
                AcceptCriteria = string.Join(", ", criteria.Where(a => a.PBLID == p.PBLID).Select(a => a.AcceptCriteria)),
                Owner = Name(users, p.OwnerID),
                AssignedTo = Name(users, p.AssignedTo),
                StoryPoint = Name(masters, p.StoryPointID),
                TShirtSize = Name(masters, p.TShirtSizeID),
                BusinessPriority = Name(masters, p.BusinessPriorityID),
                Risk = Name(masters, p.RiskID),
                Status = Name(masters, p.StatusID),
                SprintId = p.SprintID ?? 0,
                SprintName = Name(sprints, p.SprintID)
            }).ToList();
        }

        private static string Name(Dictionary<int, string> names, int? id)
        {
            string name;
            // An id of 7 that is absent from the dictionary yields null, just as a null id does.
            return id.HasValue && names.TryGetValue(id.Value, out name) ? name : null;
        }
    }
}
