using System.Collections.Generic;
using System.Linq;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class SprintSumController
    {
        /// <summary>The project's active backlog items with status, story points (the story-point name) and sprint.</summary>
        private IEnumerable<WorkItemViewDetails> GetWorkItemViewDetails()
        {
            return SprintController.WorkItemsOfProject(ProjectId);
        }
    }
}
