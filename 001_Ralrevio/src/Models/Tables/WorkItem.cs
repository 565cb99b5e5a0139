/*
 * Maps one row of the WorkItem table through data annotation attributes. Most lookup and
 * assignment columns are nullable ids. The create audit fields and the active flag are required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace Ralrevio.Models.Tables
{
    [Table("WorkItem")]
    public class WorkItem
    {
        /// <summary>
        /// WorkItemID is the primary key, and WorkItemTask rows refer back to it.
        /// </summary>
        [Key]
        public int WorkItemID { get; set; }
        public int ProjectID { get; set; }
        public Nullable<int> SprintID { get; set; }
        public Nullable<int> OwnerID { get; set; }
        public string Title { get; set; }
        public Nullable<int> TypeID { get; set; }
        public Nullable<int> AssignedTo { get; set; }
        public Nullable<int> TShirtSize { get; set; }
        public string Description { get; set; }
        public Nullable<int> StoryPointID { get; set; }
        public Nullable<int> StatusID { get; set; }
        public Nullable<int> BusinessPriorityID { get; set; }
        public Nullable<int> RiskID { get; set; }
        /// <summary>
        /// Unlike the other lookup ids, RelationshipTypeID is a plain int. It is stored as 0 when
        /// never set.
        /// </summary>
        public int RelationshipTypeID { get; set; }
        public Nullable<int> AssociateWithID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// CreatedDT is non-nullable, so a row built without it keeps DateTime.MinValue.
        /// </summary>
        public DateTime CreatedDT { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<DateTime> ModifiedDT {get;set;}
        /// <summary>
        /// StartedDT and FinishDT stay null until set, so a missing date shows up as null and not
        /// as a default date.
        /// </summary>
        public Nullable<DateTime> StartedDT { get; set; }
        public Nullable<DateTime> FinishDT { get; set; }
    }
}
