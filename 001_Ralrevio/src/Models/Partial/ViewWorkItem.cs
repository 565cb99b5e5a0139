/*
 * View model for one work item. Lookup fields hold display text here, where the WorkItem table
 * holds numeric ids. Child lists carry acceptance criteria, attachments, relationships and tasks.
 */
using System.Collections.Generic;
using System.Web;
using Ralrevio.Models.Tables;

namespace Ralrevio.Models.Partial
{
    public class ViewWorkItem
    {
        public int WorkItemID { get; set; }
        public string ProjectName { get; set; }
        public string Owner { get; set; }
        public string WorkItemType { get; set; }
        public string Title { get; set; }
        public string Iteration { get; set; }
        public string StoryPoint { get; set; }
        public int InProgressdrop { get; set; }
        public int qadrop { get; set; }
        public string Result { get; set; }
        public string Scale { get; set; }
        public string BusinessPriority { get; set; }
        public string Risk { get; set; }
        public string Status { get; set; }
        public string Relationship { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// TaskCount is set on its own and is not computed from TaskDetails. Nothing here keeps the
        /// two in step.
        /// </summary>
        public int TaskCount { get; set; }
        public int SprintId { get; set; }
        public string SprintName { get; set; }
        public string AssignedTo { get; set; }
        public string TShirtSize { get; set; }
        public string RelationShipType { get; set; }
        public string AssociatedWith { get; set; }
        /// <summary>
        /// AcceptCriteria holds a single string next to the AcceptanceCriteria list below. Nothing
        /// shown links the two.
        /// </summary>
        public string AcceptCriteria { get; set; }
        /// <summary>
        /// These list properties are null until a caller assigns them, so check for null before
        /// iterating.
        /// </summary>
        public List<AcceptCriteriaDetails> AcceptanceCriteria { get; set; }
        public List<Attachment> Attachments { get; set; }
        public List<RelationShipDetails> RelationShipDetails { get; set; }
        public List<WorkItemTaskDetails> TaskDetails { get; set; }
    }
}
