/*
 * Holds one figure of to-do hours for a project on a given sprint day, as a plain class whose
 * private fields are read and written only through matching properties. Nothing here validates or
 * links the values, so whoever fills an instance must keep ProjectID, SprintID and SprntDayNum
 * consistent with each other.
 */
namespace Ralrevio.DataManager
{
    using System;

    public class Tbl_ToDoHistory
    {
        private int toDoHistoryIDField;
        private int projectIDField;
        /// <summary>
        /// Nullable, so a row can be stored with no sprint at all, and null is distinct from sprint
        /// 0.
        /// </summary>
        private Nullable<int> sprintIDField;
        private int sprntDayNumField;
        /// <summary>
        /// Whole hours only, so a value such as 2.5 must be rounded before it is stored.
        /// </summary>
        private int toDoHoursField;
        /// <summary>
        /// Not nullable, so an instance whose CreatedDT is never set carries DateTime.MinValue.
        /// </summary>
        private System.DateTime createdDTField;

        public int ToDoHistoryID
        {
            get
            {
                return this.toDoHistoryIDField;
            }
            set
            {
                this.toDoHistoryIDField = value;
            }
        }

        public int ProjectID
        {
            get
            {
                return this.projectIDField;
            }
            set
            {
                this.projectIDField = value;
            }
        }

        public Nullable<int> SprintID
        {
            get
            {
                return this.sprintIDField;
            }
            set
            {
                this.sprintIDField = value;
            }
        }

        public int SprntDayNum
        {
            get
            {
                return this.sprntDayNumField;
            }
            set
            {
                this.sprntDayNumField = value;
            }
        }

        public int ToDoHours
        {
            get
            {
                return this.toDoHoursField;
            }
            set
            {
                this.toDoHoursField = value;
            }
        }

        public System.DateTime CreatedDT
        {
            get
            {
                return this.createdDTField;
            }
            set
            {
                this.createdDTField = value;
            }
        }
    }
}
