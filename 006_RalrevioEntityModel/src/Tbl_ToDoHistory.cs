/*
 * A data carrier with only settable properties; each instance is one row of to-do history.
 */
using System;

namespace Ralrevio.EntityModel
{
    public class Tbl_ToDoHistory
    {
        public int ToDoHistoryID { get; set; }
        public int ProjectID { get; set; }
        /// <summary>
        /// This is nullable, so a row can exist without a sprint.
        /// </summary>
        public Nullable<int> SprintID { get; set; }
        public int SprntDayNum { get; set; }
        public int ToDoHours { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public string SprintDays { get; set; }
    }
}
