using System.Collections.Generic;
using System.Linq;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class SprintController
    {
        /// <summary>The project's backlog items of a sprint (0: in no sprint) and of a work item type (0: all types).</summary>
        private IEnumerable<WorkItemViewDetails> GetWorkItemViewDetails(int sprintID, int typeID)
        {
            return GetWorkItemViewDetails().Where(item => (sprintID > 0 ? item.SprintId == sprintID : item.SprintId == null)
                && (typeID == 0 || item.TypeID == typeID)).ToList();
        }

        /// <summary>The project's active backlog items with type, status, owner, assignee, story points (the story-point name) and sprint.</summary>
        private IEnumerable<WorkItemViewDetails> GetWorkItemViewDetails()
        {
            return WorkItemsOfProject(ProjectId);
        }

        /// <summary>A project's active backlog items, read into memory; the Kanban board and the sprint summary read them too.</summary>
        internal static List<WorkItemViewDetails> WorkItemsOfProject(int projectId)
        {
            using (var db = new RalrevioEntity())
            {
                return (from p in db.tbl_PBL
                        where p.IsActive && p.ProjectID == projectId
                        join t in db.tbl_Master on p.TypeID equals (int?)t.MasterID into types
                        from t in types.DefaultIfEmpty()
                        join s in db.tbl_Master on p.StoryPointID equals (int?)s.MasterID into points
                        from s in points.DefaultIfEmpty()
                        join o in db.tbl_User on p.OwnerID equals (int?)o.UserID into owners
                        from o in owners.DefaultIfEmpty()
                        join a in db.tbl_User on p.AssignedTo equals (int?)a.UserID into assignees
                        from a in assignees.DefaultIfEmpty()
                        select new WorkItemViewDetails
                        {
                            WorkItemID = p.PBLID,
                            ID = p.PBLID,
                            Title = p.Title,
                            TypeID = p.TypeID,
                            WorkItemType = t.MasterName,
                            Owner = o.UserName,
                            AssignedTo = a.UserName,
                            Status = p.StatusID,
                            StoryPoints = s.MasterName,
                            SprintId = p.SprintID
                        }).ToList();
            }
        }
    }
}
