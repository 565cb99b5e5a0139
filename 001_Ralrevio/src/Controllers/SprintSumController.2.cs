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
            int projectId = ProjectId;
            return (from p in objEntity.tbl_PBL
                    where p.IsActive && p.ProjectID == projectId
                    join s in objEntity.tbl_Master on p.StoryPointID equals (int?)s.MasterID into points
                    from s in points.DefaultIfEmpty()
                    select new WorkItemViewDetails
                    {
                        WorkItemID = p.PBLID,
                        Title = p.Title,
                        TypeID = p.TypeID,
                        Status = p.StatusID,
                        StoryPoints = s.MasterName,
                        SprintId = p.SprintID
                    }).ToList();
        }
    }
}
