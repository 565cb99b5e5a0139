/*
 * Entity row of estimated, actual and to-do hours for a work item task on a date; every hour
 * figure and the date are nullable.
 */
using System;

namespace Ralrevio.EntityModel;

public class ChartSprintHour
{
    public int HoursID { get; set; }

    public int WorkItemTaskReID { get; set; }

    public int? EstimatedHrsValue { get; set; }

    public int? ActualHrsValue { get; set; }

    public int? ToDoHrsValue { get; set; }

    public int? CreatedBy { get; set; }

    public DateTime? TaskDate { get; set; }

    public virtual tbl_PBL_WorkItemTask? tbl_PBL_WorkItemTask { get; set; }

    /// <summary>
    /// A second navigation of the same task type; this class does not say which key binds each one.
    /// </summary>
    public virtual tbl_PBL_WorkItemTask? tbl_PBL_WorkItemTask1 { get; set; }
}
