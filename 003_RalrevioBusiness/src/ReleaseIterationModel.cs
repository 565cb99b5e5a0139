/*
 * A project's release plan and its exception as a client sends them, with the e-mail and name of
 * whoever made and changed it.
 */
using System;

namespace Ralrevio.Business
{
    public class ReleaseIterationModel
    {
        public int ProjectID { get; set; }
        public string PlanDescription { get; set; }
        public string ExceptionStatus { get; set; }
        public string ExceptionDescription { get; set; }
        public Nullable<bool> FromMobile { get; set; }
        public Nullable<bool> HasSync { get; set; }
        public Nullable<int> SyncID { get; set; }
        public string CreatedByEmailID { get; set; }
        public string CreatedByName { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ModifiedByEmailID { get; set; }
        public string ModifiedByName { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public bool IsActive { get; set; }
    }
}
