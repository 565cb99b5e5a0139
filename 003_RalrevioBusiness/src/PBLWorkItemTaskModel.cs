/*
 * Holds one task row as a plain serializable data object. The row holds the task's PBL id, its
 * name and description, the assignee's id, email and name, a status, three hour counts, sync and
 * mobile flags, and audit values. Each field is exposed through an underscore-prefixed
 * pass-through property, and _StatusName is a separate auto-property. No property computes or
 * checks anything. The assignee's email and name and the status name are kept as copies next to
 * their ids, so callers must keep them in step.
 */
using System;
using LantaTo;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Web;

namespace Ralrevio.Business
{
    /// <summary>
    /// Serializers that honor this attribute write the private fields, so changing a field's name
    /// or type changes the stored form.
    /// </summary>
    [Serializable]
    public class PBLWorkItemTaskModel
    {

        private int workItemTaskID;
        /// <summary>
        /// Unlike the nullable PBL ids in the other models, this one is a non-nullable int, so an
        /// unset value reads as 0 rather than null.
        /// </summary>
        private int pblID;
        private string taskName;
        private int assignedTo;
        private string assignedToEmailID;
        private string assignedToName;
        private Nullable<int> statusID;
        private string taskDescription;
        /// <summary>
        /// The three hour counts are independent ints that default to 0. No rule ties them
        /// together, so estimated 8, actual 5 and to-do 1 are stored exactly as given.
        /// </summary>
        private int estimatedHrs;
        private int actualHrs;
        private int toDoHrs;
        private Nullable<Boolean> fromMobile;
        private Nullable<Boolean> hasSync;
        private Nullable<int> syncID;
        private int createdBy;
        private DateTime createdDate;
        private Nullable<int> modifiedBy;
        private Nullable<DateTime> modifiedDate;
        private bool isActive;

        public int _WorkItemTaskID { get { return workItemTaskID; } set { workItemTaskID = value; } }
        public int _PBLID { get { return pblID; } set { pblID = value; } }
        public string _TaskName { get { return taskName; } set { taskName = value; } }
        public int _AssignedTo { get { return assignedTo; } set { assignedTo = value; } }
        public string _AssignedToEmailID { get { return assignedToEmailID; } set { assignedToEmailID = value; } }
        public string _AssignedToName { get { return assignedToName; } set { assignedToName = value; } }
        /// <summary>
        /// _StatusID is nullable, but _StatusName is a plain string, and neither setter updates the
        /// other.
        /// </summary>
        public Nullable<int> _StatusID { get { return statusID; } set { statusID = value; } }
        public string _TaskDescription { get { return taskDescription; } set { taskDescription = value; } }
        public int _EstimatedHrs { get { return estimatedHrs; } set { estimatedHrs = value; } }
        public int _ActualHrs { get { return actualHrs; } set { actualHrs = value; } }
        public int _ToDoHrs { get { return toDoHrs; } set { toDoHrs = value; } }
        public Nullable<bool> _FromMobile { get { return fromMobile; } set { fromMobile = value; } }
        public Nullable<bool> _HasSync { get { return hasSync; } set { hasSync = value; } }
        public Nullable<int> _SyncID { get { return syncID; } set { syncID = value; } }
        public int _CreatedBy { get { return createdBy; } set { createdBy = value; } }
        public DateTime _CreatedDate { get { return createdDate; } set { createdDate = value; } }
        public Nullable<int> _ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        public Nullable<DateTime> _ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        public bool _IsActive { get { return isActive; } set { isActive = value; } }
        public string _StatusName { get; set; }

    }    
    
}
