/*
 * Carries hour figures for one work item task on a date, with the linked task object and optional
 * creator, story point and status ids.
 */
using System;

namespace Ralrevio.DataManager
{
    public partial class ChartSprintHour
    {
        public int HoursID { get; set; }
        public int WorkItemTaskReID { get; set; }
        /// <summary>
        /// Adding int? values yields null if either side is null.
        /// </summary>
        public Nullable<int> EstimatedHrsValue { get; set; }
        public Nullable<int> ActualHrsValue { get; set; }
        public Nullable<int> ToDoHrsValue { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> TaskDate { get; set; }
        public Nullable<int> StoryPointID { get; set; }
        public Nullable<int> StatusID { get; set; }
    
        public virtual tbl_PBL_WorkItemTask tbl_PBL_WorkItemTask { get; set; }
    }
}
