/*
 * Links a user to a project as a team member by their ids, with mobile sync and audit fields and
 * navigation to both.
 */
using System;

namespace Ralrevio.DataManager
{
    public class tbl_Project_TeamMembers
    {
        public int TeamMemberID { get; set; }
        public int ProjectID { get; set; }
        /// <summary>
        /// The id pairs with the tbl_User property, as ProjectID pairs with tbl_Project.
        /// </summary>
        public int UserID { get; set; }
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        public Nullable<int> SyncID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
    
        public virtual tbl_Project tbl_Project { get; set; }
        public virtual tbl_User tbl_User { get; set; }
    }
}
