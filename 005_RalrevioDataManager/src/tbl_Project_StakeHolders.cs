/*
 * Holds one named stakeholder of a project, with mobile sync and audit fields and a link to its
 * project.
 */
using System;

namespace Ralrevio.DataManager
{
    public class tbl_Project_StakeHolders
    {
        public int StakeHolderID { get; set; }
        public int ProjectID { get; set; }
        public string StakeHolderName { get; set; }
        public string Designation { get; set; }
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        public Nullable<int> SyncID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Only the modifier fields can be null, so a row can carry creation data with no change.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
    
        public virtual tbl_Project tbl_Project { get; set; }
    }
}
