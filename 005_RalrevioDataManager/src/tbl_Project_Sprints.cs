/*
 * Holds one sprint of a project with its dates, audit and sync fields, and links to its project,
 * its tbl_PBL items and its retrospect entries.
 */
using System;
using System.Collections.Generic;

namespace Ralrevio.DataManager
{
    public class tbl_Project_Sprints
    {
        public int SprintID { get; set; }
        public int ProjectID { get; set; }
        public string SprintName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Nullable, so a row can leave unset whether it came from mobile.
        /// </summary>
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        public Nullable<int> SyncID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InProgressCount { get; set; }
        public Nullable<int> QACount { get; set; }
    
        public virtual ICollection<tbl_PBL> tbl_PBL { get; set; }
        public virtual tbl_Project tbl_Project { get; set; }
        public virtual ICollection<tbl_Retrospect> tbl_Retrospect { get; set; }

        public tbl_Project_Sprints()
        {
            // Both collections start as empty sets, so adding to a new sprint needs no null check.
            this.tbl_PBL = new HashSet<tbl_PBL>();
            this.tbl_Retrospect = new HashSet<tbl_Retrospect>();
        }
    }
}
