/*
 * Holds one retrospective note for a sprint of a project, with a status, sync and audit fields,
 * and navigation to tbl_Master, the project and the sprint.
 */
using System;

namespace Ralrevio.DataManager
{
    public class tbl_Retrospect
    {
        public int RetrospectID { get; set; }
        public Nullable<int> ProjectID { get; set; }
        public Nullable<int> SprintID { get; set; }
        public Nullable<int> StatusID { get; set; }
        public string Note { get; set; }
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        /// <summary>
        /// SyncID is a plain int here, unlike the nullable SyncID on the other entities.
        /// </summary>
        public int SyncID { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
        public bool IsActive { get; set; }
    
        public virtual tbl_Master tbl_Master { get; set; }
        public virtual tbl_Project tbl_Project { get; set; }
        public virtual tbl_Project_Sprints tbl_Project_Sprints { get; set; }
    }
}
