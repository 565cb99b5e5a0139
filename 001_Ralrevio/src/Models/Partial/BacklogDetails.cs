/*
 * View models for forms, pages and reports about backlog work items, projects, sprints and
 * retrospectives. None of them has methods, so every rule here lives in the data-annotation
 * attributes that validation reads. Many of them pair a nullable ID with a display string, such as
 * StatusID with Status, so one object can hold a chosen value and also show its text.
 * BacklogDetails and ProjectDetails nest entity classes from Models.Tables (Attachment,
 * AcceptCriteriaDetails, Milestone, KeyStakeholder, Persona), so editing those classes changes
 * these shapes too. SprintReview, Sprintsumm, SprintPlanningDetails and PagedWorkItemModel all
 * wrap rows of WorkItemViewDetails.
 */
using Ralrevio.Models.Tables;
using Ralrevio.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Ralrevio.Models.Partial
{
    /// <summary>
    /// Gathers one work item with its child lists (tasks, acceptance criteria, relationships,
    /// attachments, chart hours) and its ID-and-text lists. The nullable IDs stay null until a
    /// value is set, so null means unset rather than an ID of 0.
    /// </summary>
    public class BacklogDetails
    {
        public int ProjectID { get; set; }
        public int WorkItemID { get; set; }
        /// <summary>
        /// Required rejects a null, empty or whitespace-only title with this message. StringLength
        /// then allows up to 255 characters, so 255 passes and 256 fails.
        /// </summary>
        [Required(ErrorMessage = "Title required.")]
        [StringLength(255, ErrorMessage = "Maximum 255 characters")]
        public string Title { get; set; }
        /// <summary>
        /// None of these nullable IDs has a Required attribute, so a work item validates with any
        /// of them left null.
        /// </summary>
        public int? OwnerID { get; set; }
        public int? TypeID { get; set; }
        public int? SprintID { get; set; }       
        public int? ScaleID { get; set; }
        public int? StoryPointID { get; set; }
        public int? StatusID { get; set; }
        public int? BusinessPriorityID { get; set; }
        public int? RiskID { get; set; }
        /// <summary>
        /// The property is a non-nullable int, so Required never sees null on the object itself,
        /// and a value of 0 satisfies the attribute.
        /// </summary>
        [Required]
        public int RelationshipTypeID { get; set; }
        public int? AssociateWithID { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public string Iteration { get; set; }
        public int? AssignedTo { get; set; }
        public int? TShirtSize { get; set; }
        /// <summary>
        /// Holds Attachment entity rows directly, so each item carries its own WorkItemID and audit
        /// fields.
        /// </summary>
        public List<Attachment> AttachmentDetails { get; set; }
        /// <summary>
        /// Description is optional: StringLength lets null and empty text pass and caps the length
        /// at 1000 characters. AcceptanceCriteria, the next property, has no limit in this class.
        /// </summary>
        [StringLength(1000, ErrorMessage = " Description cannot be longer than 1000 characters.")]
        public string Description { get; set; }
        public string AcceptanceCriteria { get; set; }
        public string Scale { get; set; }
        public string StoryPoints { get; set; }
        public string Status { get; set; }
        public string BusinessPriority { get; set; }
        public string Risk { get; set; }
        public string RelationshipType { get; set; }
        public string Associatedwith { get; set; }
        /// <summary>
        /// These child lists have no initializer and start as null, not empty, so code must set
        /// them or check for null before looping over them.
        /// </summary>
        public List<WorkItemTaskDetails> WorkItemTaskDetails { get; set; }
        public List<AcceptCriteriaDetails> AcceptCriteriaDetails { get; set; }
        public List<RelationShipDetails> RelationShipDetails { get; set; }
        public List<ChartHours> ChartSprintHours { get; set; }
        public List<RelationShipTypeDetails> RelationShipTypeDetails { get; set; }
        public List<AssociatedWorkItemDetails> AssociatedWorkItemDetails { get; set; }
    }
    /// <summary>
    /// AcceptanceCriteriaAdd and EditTeamMemberDetails have the same shape, a single list of
    /// Common.Login entries, and differ only by type name.
    /// </summary>
    public class AcceptanceCriteriaAdd 
    {
        public List<Common.Login> TeamMemberDetails { get; set; }
    }
    /// <summary>
    /// Mirrors the KeyStakeholder table field for field, including the long ID. MilestoneDetails
    /// below does the same for Milestone but leaves out MilestoneDate.
    /// </summary>
    public class KeyStakeholderDetails
    {
        public long KeyStakeholderID { get; set; }
        public int ProjectID { get; set; }
        public string Name { get; set; }        
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
    }
    public class MessageBoxDetails
    {
        public string Message { get; set; }
    }
    public class MilestoneDetails
    {
        public long MilestoneID { get; set; }
        public int ProjectID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
    }
    /// <summary>
    /// OwnerDetails and AssignedToDetails share the mail and name fields. They differ in the name
    /// of their ID, and only OwnerDetails carries Avatar.
    /// </summary>
    public class OwnerDetails
    {
        public int OwnerID { get; set; }
        public string UserMailID { get; set; }
        public string UserName { get; set; }
        public string Avatar { get; set; }
    }
    public class AssignedToDetails
    {
        public int AssignedTo { get; set; }
        public string UserMailID { get; set; }
        public string UserName { get; set; }
    }
    /// <summary>
    /// EstimatedHrsDetails, RelationShipTypeDetails, AssociatedWorkItemDetails and SprintDetails
    /// are each a single ID paired with a single text.
    /// </summary>
    public class EstimatedHrsDetails
    {
        public int EstimatedHoursID { get; set; }
        public string Description { get; set; }
    }
    public class RelationShipTypeDetails
    {
        public int RelationshipTypeID { get; set; }
        public string Description { get; set; }
    }
    public class AssociatedWorkItemDetails
    {
        public int AssociatedWorkItemID { get; set; }
        public string Title { get; set; }
    }
    /// <summary>
    /// A flattened form of the same-ID record in Models.Tables, with ProjectName added and the
    /// payer ID and email left out. Amount stays text, so any sum must parse it first.
    /// </summary>
    public class PayPalDetails
    {
        public long PayPalID { get; set; }
        public int UserID { get; set; }
        public string PayerName { get; set; }
        public string Address { get; set; }
        public string Amount { get; set; }
        public string Currency { get; set; }
        public DateTime CreatedDate { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
    }
    /// <summary>
    /// Validated project model. Unlike the Project table, it keeps Iteration as text, makes
    /// ModifiedBy non-nullable, and carries Milestones, KeyStakeholder and Persona as entity lists
    /// instead of single strings.
    /// </summary>
    public class ProjectDetails
    {
        [Required(ErrorMessage = "Project Name required.")]
        public string ProjectName { get; set; }
        public string Iteration { get; set; }
        public string IterationDuration { get; set; }
        /// <summary>
        /// StartDate is nullable, so an empty value stays null and fails Required with this
        /// message. EndDate has no such check.
        /// </summary>
        [Required(ErrorMessage = "The field must be a Date.")]
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// ScaleID is a non-nullable int, so, as with RelationshipTypeID above, a value of 0
        /// satisfies Required.
        /// </summary>
        [Required(ErrorMessage = "Scale required.")]
        public int ScaleID { get; set; }       
        public string UserMailID { get; set; }
        public string UserName { get; set; }
        public int UserID { get; set; }
        public virtual List<Common.Login> Login { get; set; }
        public int ProjectID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public string ProductVision { get; set; }        
        public virtual List<Milestone> Milestones { get; set; }
        public virtual List<KeyStakeholder> KeyStakeholder { get; set; }
        public virtual List<Persona> Persona { get; set; }
        public string DefinitionOfDone { get; set; }
        public int? TShirtSize { get; set; }
        public int? PayPalID { get; set; }
    }
    public class EditTeamMemberDetails  
    {       
        public List<Common.Login> TeamMemberDetails { get; set; }
    }
    /// <summary>
    /// Counterpart of ProjectDetails with no validation attributes. ModifiedBy is nullable here,
    /// and text fields such as Scale, SprintName, TeamMembers, Milestone, Milestonedt, PersonName
    /// and Stakeholders sit beside the entity lists.
    /// </summary>
    public class ProjectDetailsRpt
    {        
        public string ProjectName { get; set; }
        /// <summary>
        /// Iteration is an int here, unlike the string in ProjectDetails, so copying a value
        /// between the two needs a conversion; an unset value reads 0.
        /// </summary>
        public int Iteration { get; set; }
        public string IterationDuration { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? ScaleID { get; set; }
        public string Scale { get; set; }
        public string ProductVision { get; set; }
        public string DefinitionOfDone { get; set; }
        public string SprintName { get; set; }        
        public string UserMailID { get; set; }
        public string UserName { get; set; }
        public int UserID { get; set; }
        public virtual List<Common.Login> Login { get; set; }
        public int ProjectID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public string TeamMembers { get; set; }
        public string Milestone { get; set; }
        public string Milestonedt { get; set; }
        public virtual List<Milestone> Milestones { get; set; }
        public virtual List<KeyStakeholder> KeyStakeholder { get; set; }
        public virtual List<Persona> Persona { get; set; }
        public string PersonName { get; set; }
        public string Stakeholders { get; set; }
        public int? TShirtSize { get; set; }
        public int? PayPalID { get; set; }
    }
    /// <summary>
    /// Repeats every field of the RelationShip table, with [Key] on RelationShipID as there, then
    /// adds the display texts AssociatedWith and RelationShiptype and the two ID-and-text lists.
    /// </summary>
    public class RelationShipDetails
    {
        [Key]
        public int RelationShipID { get; set; }
        public int? RelationshipTypeID { get; set; }
        public int? AssociatedWorkItemID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public int WorkitemID { get; set; }
        public string AssociatedWith { get; set; }
        public string RelationShiptype { get; set; }
        public List<RelationShipTypeDetails> RelationShipTypeDetails { get; set; }     
        public List<AssociatedWorkItemDetails> AssociatedWorkItemDetails { get; set; }
    }
    /// <summary>
    /// Model for a retrospective page: Sprints and Status are ready-built System.Web.Mvc SelectList
    /// objects, and RetrospectiveDetails holds the notes shown alongside them.
    /// </summary>
    public class Retrospective
    {
        public System.Web.Mvc.SelectList Sprints { get; set; }
        public string project { get; set; }
        public int RetrospectiveNoteID { get; set; }
        /// <summary>
        /// StatusID is int?, so unlike the non-nullable IDs above, a missing status stays null and
        /// Required reports this message. Note likewise rejects null, empty or whitespace-only
        /// text.
        /// </summary>
        [Required(ErrorMessage = "Status field is required.")]
        public int? StatusID { get; set; }
        [Required(ErrorMessage = "Message field is required.")]
        public string Note { get; set; }
        public int SprintID { get; set; }
        public string EncryptedSprint { get; set; }
        public string SprintName { get; set; }
        public IEnumerable<RetrospectiveDetails> RetrospectiveDetails { get; set; }
        public System.Web.Mvc.SelectList Status { get; set; }
    }
    /// <summary>
    /// A single retrospective note. The creator, the modifier and both dates are strings, so any
    /// formatting happens before they are set, and ordering by them compares text, not times.
    /// </summary>
    public class RetrospectiveDetails
    {
        public int ID { get; set; }
        public string Note { get; set; }
        public int StatusID { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDT { get; set; }
        public int? SprintID { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedDT { get; set; }        
    }
    /// <summary>
    /// A retrospective row with names and status text beside their IDs and an Active flag in place
    /// of IsActive. As in RetrospectiveDetails, users and dates are text.
    /// </summary>
    public class RetrospectiveDetailsRpt
    {
        public int RetrospectID { get; set; }
        public int ProjectID { get; set; }
        public int ProjectName { get; set; }
        public int? StatusID { get; set; }
        public string StatusName { get; set; }
        public int? SprintID { get; set; }
        public string SprintName { get; set; }
        public string Note { get; set; }
        public string Status { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedDT { get; set; }
        public string ModifiedBy { get; set; }
        public string ModifiedDT { get; set; }        
        public bool Active { get; set; }
    }
    /// <summary>
    /// Has the same fields as Sprintsumm below, but here the story counts and velocities are ints
    /// and the dates are strings. Sprintsumm keeps the counts as strings and the dates as DateTime,
    /// so moving data between the two needs conversion both ways.
    /// </summary>
    public class SprintReview
    {
        public List<System.Web.Mvc.SelectListItem> Sprints { get; set; }
        public string project { get; set; }
        public int SprintId { get; set; }
        public string EncryptedSprint { get; set; }
        public string SprintName { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string TeamMembers { get; set; }
        /// <summary>
        /// These counts and velocities are non-nullable ints, so a missing value shows as 0 rather
        /// than blank.
        /// </summary>
        public int StoriesCompleted { get; set; }
        public int StoriesNotCompleted { get; set; }
        public int SprintVelocity { get; set; }
        public int AverageVelocity { get; set; }
        public string MajorMileStones { get; set; }
        public string reasons { get; set; }
        public IEnumerable<WorkItemViewDetails> WorkItemViewDetails { get; set; }
        public Int32 WorkItemsCount { get; set; }
    }
    public class Sprintsumm
    {
        public string project { get; set; }
        public int SprintId { get; set; }
        public string EncryptedSprint { get; set; }
        public string SprintName { get; set; }
        /// <summary>
        /// These dates are non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string TeamMembers { get; set; }
        public string StoriesCompleted { get; set; }
        public string StoriesNotCompleted { get; set; }
        public string SprintVelocity { get; set; }
        public string AverageVelocity { get; set; }
        public string MajorMileStones { get; set; }
        public string reasons { get; set; }
        public IEnumerable<WorkItemViewDetails> WorkItemViewDetails { get; set; }
        public Int32 WorkItemsCount { get; set; }
    }
    public class WorkItemTaskDetails
    {
        public int WorkItemTaskID { get; set; }
        public int WorkItemID { get; set; }
        /// <summary>
        /// Same rule as Title in BacklogDetails: the name must not be blank and may have at most
        /// 255 characters.
        /// </summary>
        [Required(ErrorMessage = "Task name required.")]
        [StringLength(255, ErrorMessage = "Maximum 255 characters")]
        public string TaskName { get; set; }
        /// <summary>
        /// AssignedTo, like EstimatedHrsID below, is a non-nullable int, so 0 satisfies Required
        /// because 0 is not null.
        /// </summary>
        [Required(ErrorMessage = "Assigned To required.")]
        public int AssignedTo { get; set; }
        public string AssignedToName { get; set; }
        public string AssignedToPhoto { get; set; }
        public int? StatusID { get; set; }
        /// <summary>
        /// The description must not be blank and may have at most 1000 characters, so 1000 passes
        /// and 1001 fails.
        /// </summary>
        [Required(ErrorMessage = "Task Description required.")]
        [StringLength(1000, ErrorMessage = " ProductVision cannot be longer than 1000 characters.")]
        public string TaskDescription { get; set; }
        [Required(ErrorMessage = "Estimated Hours required.")]
        public int EstimatedHrsID { get; set; }
        public string EstimatedHrs { get; set; }
        public int ActualHrsID { get; set; }
        public string ActualHrs { get; set; }
        public int ToDoHrsID { get; set; }
        public string ToDoHrs { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        /// <summary>
        /// ModifiedBy is a string here, while CreatedBy is an int, so the two cannot be compared
        /// without a conversion.
        /// </summary>
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedDt { get; set; }
        /// <summary>
        /// WorkItemDetails holds AssignedToDetails entries, not work items, and EstimatedDetails
        /// holds EstimatedHrsDetails pairs.
        /// </summary>
        public List<AssignedToDetails> WorkItemDetails { get; set; }
        public List<EstimatedHrsDetails> EstimatedDetails { get; set; }
    }
    /// <summary>
    /// One row of a work-item list. It has both WorkItemID and ID, Status is an int? code rather
    /// than text, and CheckItem is a per-row flag.
    /// </summary>
    public class WorkItemViewDetails
    {
        public string Result { get; set; }
        public int WorkItemID { get; set; }
        public string Title { get; set; }
        public string Owner { get; set; }
        public string AssignedTo { get; set; }
        public string WorkItemType { get; set; }
        public bool CheckItem { get; set; }
        public int? TypeID { get; set; }
        public int ID { get; set; }
        public int? Status { get; set; }
        public string StoryPoints { get; set; }
        public int? SprintId { get; set; }
    }
    /// <summary>
    /// Work-item rows with TotalRows and PageSize beside them. If TotalRows counts every match,
    /// then 45 rows at 10 per page give ceil(45/10) = 5 pages, and the last page holds 5 rows.
    /// </summary>
    public class PagedWorkItemModel 
    {
        public string Result { get; set; }
        public int TotalRows { get; set; }
        public IEnumerable<WorkItemViewDetails> WorkItemViewDetails { get; set; }
        public int PageSize { get; set; }
        public int TypeID { get; set; }
        public System.Web.Mvc.SelectListItem[] FilterItems { get; set; }
    }
    /// <summary>
    /// SprintID may be null, while MoveSprintID is a non-nullable int that reads 0 when unset.
    /// SprintDetails supplies the ID-and-title list.
    /// </summary>
    public class SprintPlanningDetails
    {
        public int? SprintID { get; set; }
        public int MoveSprintID { get; set; }
        public int TypeID { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// DataType.Date asks templates for a date-only value. DisplayFormat with
        /// ApplyFormatInEditMode shows it in edit fields too, as month, then day, then a four-digit
        /// year, separated by slashes.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}", ApplyFormatInEditMode = true)]
        public DateTime StartDate { get; set; }
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime EndDate { get; set; }
        public string Status { get; set; }
        public IEnumerable<WorkItemViewDetails> WorkItemViewDetails { get; set; }
        public List<SprintDetails> SprintDetails { get; set; }
    }
    public class SprintDetails
    {
        public int SprintID { get; set; }
        public string Title { get; set; }
    }
}
