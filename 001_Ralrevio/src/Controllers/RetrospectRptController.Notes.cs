/*
 * Builds the retrospective report query for one sprint of the current project. It keeps only
 * active notes, left-joins users for the creator and modifier names, and maps each note to a
 * report row. Notes whose users are missing still appear, with a null name.
 */
using System.Linq;
using Ralrevio.Models.Partial;

namespace Ralrevio.Controllers
{
    public partial class RetrospectRptController
    {
        /// <summary>The project's active retrospective notes of the sprint whose id is input.</summary>
        private IQueryable<RetrospectiveDetailsRpt> Getretrodetails(string input)
        {
            int sprintId;
            // Empty or non-numeric input leaves sprintId at 0, so only notes with SprintID 0
            // match.
            int.TryParse(input, out sprintId);
            int projectId = ProjectId;
            // The query is returned unexecuted and runs only when the caller enumerates it.
            return from r in objEntity.tbl_Retrospect
                   where r.IsActive && r.ProjectID == projectId && r.SprintID == sprintId
                   join c in objEntity.tbl_User on r.CreatedBy equals c.UserID into creators
                   from c in creators.DefaultIfEmpty()
                   join m in objEntity.tbl_User on r.ModifiedBy equals (int?)m.UserID into modifiers
                   from m in modifiers.DefaultIfEmpty()
                   select new RetrospectiveDetailsRpt
                   {
                       RetrospectID = r.RetrospectID,
                       ProjectID = projectId,
                       ProjectName = projectId,
                       StatusID = r.StatusID,
                       StatusName = r.tbl_Master.MasterName,
                       SprintID = r.SprintID,
                       SprintName = r.tbl_Project_Sprints.SprintName,
                       Note = r.Note,
                       CreatedBy = c.UserName,
                       CreatedDT = r.CreatedOn,
                       ModifiedBy = m.UserName,
                       ModifiedDT = r.ModifiedOn,
                       Active = r.IsActive
                   };
        }
    }
}
