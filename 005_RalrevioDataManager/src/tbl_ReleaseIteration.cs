/*
 * A release plan with its exception, as the sync service builds it for a client (not a table).
 */
using System;

namespace Ralrevio.DataManager
{
    public class tbl_ReleaseIteration
    {
        public int ProjectID { get; set; }
        public string PlanDescription { get; set; }
        public string ExceptionStatus { get; set; }
        public string ExceptionDescription { get; set; }
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        public Nullable<int> SyncID { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
    }
}
