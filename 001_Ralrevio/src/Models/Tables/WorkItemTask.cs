/*
 * Maps one row of the WorkItemTask table. It links each task to its parent work item only by the
 * WorkItemID value, with no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Ralrevio.Models.Tables
{
    [Table("WorkItemTask")]
    public class WorkItemTask
    {
        [Key]
        public int WorkItemTaskID { get; set; }
        public int WorkItemID { get; set; }
        public string TaskName { get; set; }
        /// <summary>
        /// AssignedTo is a required int here, while WorkItem.AssignedTo is nullable.
        /// </summary>
        public int AssignedTo { get; set; }
        public Nullable<int> StatusID { get; set; }
        public string TaskDescription { get; set; }
        /// <summary>
        /// The three hour columns are non-nullable ints, so each defaults to 0 when not set.
        /// </summary>
        public int EstimatedHrsID { get; set; }
        public int ActualHrsID { get; set; }
        public int ToDoHrsID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedDT { get; set; }
    }
}
