using System.Linq;
using Ralrevio.DataManager;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class SprintRptController
    {
        /// <summary>The project's backlog items in the sprint whose id is input.</summary>
        private IQueryable<ViewWorkItem> GetWorkItemPage(string input)
        {
            int sprintId;
            int.TryParse(input, out sprintId);
            return BLReportController.WorkItems(new RalrevioEntity(), ProjectId).Where(o => o.SprintId == sprintId).AsQueryable();
        }
    }
}
