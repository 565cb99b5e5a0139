/*
 * Describes a user account together with the collections of records linked to it. The scalar
 * properties are auto-implemented and carry no checks. The virtual collection and Tbl_Register
 * properties are navigation members that Entity Framework can override to load related rows.
 */
namespace Ralrevio.DataManager
{
    using System;
    using System.Collections.Generic;
    
    
    public class tbl_User
    {
        /// <summary>
        /// Starts every collection empty so callers can Add at once without a null check, though a
        /// setter can still replace one with null.
        /// </summary>
        public tbl_User()
        {
            this.tbl_PBL = new HashSet<tbl_PBL>();
            // A second set of tbl_PBL, kept separate from the first and not interchangeable with
            // it.
            this.tbl_PBL1 = new HashSet<tbl_PBL>();
            this.tbl_PBL_WorkItemTask = new HashSet<tbl_PBL_WorkItemTask>();
            this.tbl_Project_TeamMembers = new HashSet<tbl_Project_TeamMembers>();
        }

        public int UserID
        {
            get;
            set;
        } 
        public Nullable<int> RegisterID
        {
            get;
            set;
        }
        public string UserMailID
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
        public Nullable<decimal> PassCode
        {
            get;
            set;
        } 
        public string Avatar
        {
            get;
            set;
        }
        public string UserFrom
        {
            get;
            set;
        }
    
        public virtual ICollection<tbl_PBL> tbl_PBL
        {
            get;
            set;
        }
        public virtual ICollection<tbl_PBL> tbl_PBL1
        {
            get;
            set;
        }
        public virtual ICollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get;
            set;
        }
        public virtual ICollection<tbl_Project_TeamMembers> tbl_Project_TeamMembers
        {
            get;
            set;
        }
        public virtual Tbl_Register Tbl_Register
        {
            get;
            set;
        }
    }
}
