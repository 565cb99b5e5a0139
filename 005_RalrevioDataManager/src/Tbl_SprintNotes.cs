/*
 * Records the outcome of one sprint for a project: story counts, velocity figures, free-text
 * milestone and reason notes, and who created or last changed the record. Each private field backs
 * one property with no logic, so no figure here is computed or cross-checked, and the caller must
 * derive the values and keep them consistent.
 */
namespace Ralrevio.DataManager
{
    using System;

    public class Tbl_SprintNotes
    {
        private int sprintNotesIDField;
        private int projectIDField;
        /// <summary>
        /// Plain int with no range check, and StoriesCompleted and StoriesNotCompleted are never
        /// compared against any total.
        /// </summary>
        private int storiesCompletedField;
        private int storiesNotCompletedField;
        private int sprintVelocityField;
        /// <summary>
        /// Stored rather than derived from SprintVelocity, so setting SprintVelocity to 20 leaves
        /// this unchanged. Being an int, it cannot hold a fractional mean: the average of 20 and 25
        /// is 22.5, so the caller must round it to 22 or 23 before storing.
        /// </summary>
        private int averageVelocityField;
        private string milestoneAccomplishedField;
        private string reasonField;
        /// <summary>
        /// Not nullable here, unlike SprintID on Tbl_ToDoHistory, so every note carries a sprint
        /// value, and an unset instance reads 0.
        /// </summary>
        private int sprintIDField;
        /// <summary>
        /// Defaults to false, so a new instance is inactive until IsActive is set.
        /// </summary>
        private bool isActiveField;
        /// <summary>
        /// CreatedBy and CreatedDT are required values that default to 0 and DateTime.MinValue when
        /// never set.
        /// </summary>
        private int createdByField;
        private DateTime createdDTField;
        /// <summary>
        /// ModifiedBy and ModifiedDT stay null until a change is recorded. The two are set
        /// independently, so one may be null while the other has a value.
        /// </summary>
        private Nullable<int> modifiedByField;
        private Nullable<DateTime> modifiedDTField;

        public int SprintNotesID
        {
            get
            {
                return this.sprintNotesIDField;
            }
            set
            {
                this.sprintNotesIDField = value;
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

        public int StoriesCompleted
        {
            get
            {
                return this.storiesCompletedField;
            }
            set
            {
                this.storiesCompletedField = value;
            }
        }

        public int StoriesNotCompleted
        {
            get
            {
                return this.storiesNotCompletedField;
            }
            set
            {
                this.storiesNotCompletedField = value;
            }
        }

        public int SprintVelocity
        {
            get
            {
                return this.sprintVelocityField;
            }
            set
            {
                this.sprintVelocityField = value;
            }
        }

        public int AverageVelocity
        {
            get
            {
                return this.averageVelocityField;
            }
            set
            {
                this.averageVelocityField = value;
            }
        }

        public string MilestoneAccomplished
        {
            get
            {
                return this.milestoneAccomplishedField;
            }
            set
            {
                this.milestoneAccomplishedField = value;
            }
        }

        public string Reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }

        public int SprintID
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

        public bool IsActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        public int CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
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

        public Nullable<int> ModifiedBy
        {
            get
            {
                return this.modifiedByField;
            }
            set
            {
                this.modifiedByField = value;
            }
        }

        public Nullable<System.DateTime> ModifiedDT
        {
            get
            {
                return this.modifiedDTField;
            }
            set
            {
                this.modifiedDTField = value;
            }
        }
    }
}
