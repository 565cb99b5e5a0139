/*
 * Links a work item task to optional hour ids, a creator and a date, with the task object
 * alongside.
 */
using System;

namespace Ralrevio.DataManager
{
    public partial class SprintHour
    {
        public int HoursID { get; set; }
        public int WorkItemTaskID { get; set; }
        public Nullable<int> EstimatedHrsID { get; set; }
        public Nullable<int> ActualHrsID { get; set; }
        public Nullable<int> ToDoHrsID { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        /// <summary>
        /// TaskDate may be null, so date filters must allow for it.
        /// </summary>
        public Nullable<System.DateTime> TaskDate { get; set; }
    
        public virtual tbl_PBL_WorkItemTask tbl_PBL_WorkItemTask { get; set; }
    }
}
