/*
 * Holds one project team member as plain settable properties with no logic, tying a user to a
 * project and carrying sync markers and audit fields.
 */
namespace Ralrevio.Business
{   
    #region static usings
    using System;
    #endregion

    #region Dependent Types
    public class ProjectTeamMembersModel
    {
        public int TeamMemberID { get; set; }
        public int ProjectID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// These are nullable, so null is kept apart from false or zero and means the value was
        /// never set.
        /// </summary>
        public bool? FromMobile { get; set; }
        public bool? HasSync { get; set; }
        public int? SyncID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public bool _IsActive { get; set; }
        public string TeamMemberMailID { get; set; }      
        public string TeamMember { get; set; }
    }
    #endregion
}
