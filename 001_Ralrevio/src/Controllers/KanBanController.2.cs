using System;
using System.Linq;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class KanBanController
    {
        /// <summary>
        /// Puts into ViewBag.WorkItems the project's active backlog items of a sprint (0: in no sprint) with type,
        /// status, owner, assignee and story points, and into ViewBag.Statuses the backlog item statuses (the board's columns).
        /// </summary>
        private void GetWorkItems(int sprintID)
        {
            int projectID = Session["ProjectID"] == null ? 0 : Convert.ToInt32(Session["ProjectID"]);
            using (var context = new RalrevioEntity())
            {
                ViewBag.Statuses = context.tbl_Master.Where(m => m.IsActive && m.MasterTypeID == 1).OrderBy(m => m.MasterID).ToList();
                ViewBag.WorkItems = (from p in context.tbl_PBL
                                     where p.IsActive && p.ProjectID == projectID && (sprintID > 0 ? p.SprintID == sprintID : p.SprintID == null)
                                     join t in context.tbl_Master on p.TypeID equals (int?)t.MasterID into types
                                     from t in types.DefaultIfEmpty()
                                     join s in context.tbl_Master on p.StoryPointID equals (int?)s.MasterID into points
                                     from s in points.DefaultIfEmpty()
                                     join o in context.tbl_User on p.OwnerID equals (int?)o.UserID into owners
                                     from o in owners.DefaultIfEmpty()
                                     join a in context.tbl_User on p.AssignedTo equals (int?)a.UserID into assignees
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
