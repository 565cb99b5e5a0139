/*
 * Carries one backlog entry of a project as a plain data holder. Every property only reads or
 * writes its backing field or an auto-property, with no checks, defaults or derived values. Most
 * lookups come as an ID paired with display text (type, status, priority, risk, size, story point,
 * owner, assignee). The two halves of each pair are stored independently, so whatever fills the
 * object must set both. Work-item tasks and acceptance criteria travel along as child lists, next
 * to audit, active and sync fields.
 */
using System;
using System.Collections.Generic;

namespace Ralrevio.Business
{
    public class ProjectBacklogModel
    {
        /// <summary>
        /// Non-nullable, so an entry whose IDs were never set reports 0 for both rather than null.
        /// </summary>
        int pblID, projectID;
        /// <summary>
        /// Nullable, so an unset sprint reads as null, which callers can tell apart from an ID of
        /// 0.
        /// </summary>
        int? sprintID;
        int? noOfIteration, typeID, assignedTo, tShirtSize, storyPointID, statusID, businessPriorityID, riskID, relationShipTypeID, ownerID, syncID;
        /// <summary>
        /// These flags have three states (null, true and false), and a bool? cannot be used
        /// directly in an if, so read them with == true or GetValueOrDefault().
        /// </summary>
        Nullable<bool> fromMobile, hasSync;
        string title, ownerName, ownerEmailID, sprintName, typeName, description, storyPointType, storyPointNumber, statusName, businessPriorityName, riskName,
               assignedToEmailID, assignedToName, tShirtSizeName;

#region Declaration

        public int _PBLID
        {
            get { return pblID; }
            set { pblID = value; }
        }
        public int _ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }
        public int? _SprintID
        {
            get { return sprintID; }
            set { sprintID = value; }
        }
        /// <summary>
        /// Set independently of _SprintID, and nothing here keeps the two in step, so changing one
        /// without the other leaves them disagreeing.
        /// </summary>
        public string _SprintName
        {
            get { return sprintName; }
            set { sprintName = value; }
        }
        public string _OwnerName
        {
            get { return ownerName; }
            set { ownerName = value; }
        }
        public string _OwnerEmailID
        {
            get { return ownerEmailID; }
            set { ownerEmailID = value; }
        }
        public int? _OwnerID
        {
            get { return ownerID; }
            set { ownerID = value; }
        }
        public string _Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// Unlike its neighbours this property has no leading underscore, so code that binds to
        /// properties by name must use NoOfIteration exactly.
        /// </summary>
        public Nullable<int> NoOfIteration
        {
            get { return noOfIteration; }
            set { noOfIteration = value; }
        }
        public int? _TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }
        public string _TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }
        public int? _AssignedTo
        {
            get { return assignedTo; }
            set { assignedTo = value; }
        }
        public string _AssignedToEmailID
        {
            get { return assignedToEmailID; }
            set { assignedToEmailID = value; }
        }
        public string _AssignedToName
        {
            get { return assignedToName; }
            set { assignedToName = value; }
        }
        public Nullable<int> _TShirtSize
        {
            get { return tShirtSize; }
            set { tShirtSize = value; }
        }
        public string _TShirtSizeName
        {
            get { return tShirtSizeName; }
            set { tShirtSizeName = value; }
        }
        public string _Description
        {
            get { return description; }
            set { description = value; }
        }
        public Nullable<int> _StoryPointID
        {
            get { return storyPointID; }
            set { storyPointID = value; }
        }
        public string _StoryPointType
        {
            get { return storyPointType; }
            set { storyPointType = value; }
        }
        /// <summary>
        /// Held as a string, not a number, so summing story points needs a parse that can fail on
        /// non-numeric text.
        /// </summary>
        public string _StoryPointNumber
        {
            get { return storyPointNumber; }
            set { storyPointNumber = value; }
        }
        public Nullable<int> _StatusID
        {
            get { return statusID; }
            set { statusID = value; }
        }
        public string _StatusName
        {
            get { return statusName; }
            set { statusName = value; }
        }
        public Nullable<int> _BusinessPriorityID
        {
            get { return businessPriorityID; }
            set { businessPriorityID = value; }
        }
        public string _BusinessPriorityName
        {
            get { return businessPriorityName; }
            set { businessPriorityName = value; }
        }
        public Nullable<int> _RiskID
        {
            get { return riskID; }
            set { riskID = value; }
        }
        public string _RiskName
        {
            get { return riskName; }
            set { riskName = value; }
        }
        public Nullable<int> _RelationShipTypeID
        {
            get { return relationShipTypeID; }
            set { relationShipTypeID = value; }
        }
        
        public Nullable<bool> _FromMobile
        {
            get { return fromMobile; }
            set { fromMobile = value; }
        }
        public Nullable<bool> _HasSync
        {
            get { return hasSync; }
            set { hasSync = value; }
        }       
        
        public Nullable<int> _SyncID
        {
            get { return syncID; }
            set { syncID = value; }
        }
        /// <summary>
        /// If never set, _CreatedBy is 0 and _CreatedDate is DateTime.MinValue, while the nullable
        /// modified fields below stay null until assigned.
        /// </summary>
        public int _CreatedBy { get; set; }
        public DateTime _CreatedDate { get; set; }
        public Nullable<int> _ModifiedBy { get; set; }
        public Nullable<System.DateTime> _ModifiedDate { get; set; }
        /// <summary>
        /// Defaults to false, so a freshly constructed entry reads as inactive until this is set to
        /// true.
        /// </summary>
        public bool _IsActive { get; set; }

        /// <summary>
        /// Both child lists start as null rather than empty, so callers must assign a list before
        /// calling Add and check for null before iterating.
        /// </summary>
        public List<PBLWorkItemTaskModel> _WorkItemTaskListModel { get; set; }
        public List<PBLAcceptCriteriaModel> _AcceptCriteriaListModel { get; set; }

        /// <summary>
        /// The sprint of the client the entry belongs to; 0 for the entries the service files
        /// under each synced sprint.
        /// </summary>
        public int _IterationID { get; set; }
        public string _Value { get; set; }
        public string _BusinessValueName { get; set; }
        public bool _RoN { get; set; }
        public string _BusinessReasonName { get; set; }
        public string _PriorityName { get; set; }
        public string _CreatedByEmailID { get; set; }
        public string _CreatedByName { get; set; }
        public string _ModifiedByEmailID { get; set; }
        public string _ModifiedByName { get; set; }

        /// <summary>
        /// A project's whole backlog as the service answers it in JSON: the project, its entries,
        /// tasks, links and acceptance criteria. Typed object so that the model stays readable by
        /// the SOAP serializer.
        /// </summary>
        public object Project { get; set; }
        public object BackLog { get; set; }
        public object WorkItemTask { get; set; }
        public object WorkItem { get; set; }
        public object acceptcriteria { get; set; }
#endregion
    }
}
