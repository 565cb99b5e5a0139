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
                ViewBag.WorkItems = SprintController.WorkItemsOfProject(projectID).Where(p => sprintID > 0 ? p.SprintId == sprintID : p.SprintId == null).ToList();
            }
        }
    }
}
