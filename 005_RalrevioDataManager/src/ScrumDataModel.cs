/*
 * Plain entity classes that Entity Framework can map to tables of a Scrum project tracker: backlog
 * work-item links and tasks, projects, milestones and personas. Every property is a private field
 * behind a getter and setter that store the value as given, with no checks and no side effects.
 * Records point to each other in two ways: by integer key properties such as ProjectID or PBLID,
 * and by navigation properties that hold the related object or collection. Every class repeats one
 * block of fields: mobile sync flags, who created and changed the record and when, and an active
 * flag.
 */
namespace Ralrevio.DataManager
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    
    /// <summary>
    /// Link row that ties a backlog item to a work item, with an optional associated work item and
    /// relationship type. Besides its navigation to tbl_PBL, it holds two navigations that point at
    /// other rows of this same type.
    /// </summary>
    public class tbl_PBL_WorkItemMapping
    {
        /// <summary>
        /// Integer key of the link row. It defaults to 0 on a new instance until a value is set or
        /// the store assigns one.
        /// </summary>
        private int _relationShipID;
        public int RelationShipID
        {
            get { return _relationShipID; }
            set { _relationShipID = value; }
        }
    
        /// <summary>
        /// Nullable, so a link can exist with no associated work item. WorkitemID below is a plain
        /// int and always holds a value, which is 0 if it was never set.
        /// </summary>
        private Nullable<int> _associatedWorkItemID;
        public Nullable<int> AssociatedWorkItemID
        {
            get { return _associatedWorkItemID; }
            set { _associatedWorkItemID = value; }
        }
    
        private Nullable<int> _relationshipTypeID;
        public Nullable<int> RelationshipTypeID
        {
            get { return _relationshipTypeID; }
            set { _relationshipTypeID = value; }
        }
    
        /// <summary>
        /// Required integer, unlike AssociatedWorkItemID. The class does not say which navigation
        /// property this key pairs with; that pairing comes from the model mapping.
        /// </summary>
        private int _workitemID;
        public int WorkitemID
        {
            get { return _workitemID; }
            set { _workitemID = value; }
        }
    
        /// <summary>
        /// FromMobile and HasSync are nullable, so each has three states: true, false, or null for
        /// a record that never had the flag set. Code that reads them has to handle null as well as
        /// false.
        /// </summary>
        private Nullable<bool> _fromMobile;
        public Nullable<bool> FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
    
        /// <summary>
        /// Sync state for the mobile app, kept together with SyncID below; nothing in this class
        /// keeps the two consistent with each other.
        /// </summary>
        private Nullable<bool> _hasSync;
        public Nullable<bool> HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
    
        private Nullable<int> _syncID;
        public Nullable<int> SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
    
        /// <summary>
        /// CreatedBy and CreatedOn are non-nullable, so a new instance starts at 0 and
        /// DateTime.MinValue until they are filled in. ModifiedBy and ModifiedOn are nullable, so a
        /// record that was never changed can leave them null.
        /// </summary>
        private int _createdBy;
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    
        private System.DateTime _createdOn;
        public System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
    
        /// <summary>
        /// Nullable audit pair for the last change; null means no change has been recorded.
        /// </summary>
        private Nullable<int> _modifiedBy;
        public Nullable<int> ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
    
        private Nullable<System.DateTime> _modifiedOn;
        public Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
    
        /// <summary>
        /// A plain bool defaults to false, so a newly constructed record counts as inactive until
        /// IsActive is set to true.
        /// </summary>
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    
        /// <summary>
        /// Navigation to the backlog item. Marking it virtual lets Entity Framework override it in
        /// a proxy for lazy loading; the setter only writes the field and does not update any key
        /// property.
        /// </summary>
        private tbl_PBL _pbl;
        public virtual tbl_PBL tbl_PBL
        {
            get { return _pbl; }
            set { _pbl = value; }
        }
    
        /// <summary>
        /// Reference to another row of this same class. With tbl_PBL_WorkItemMapping2 below, it
        /// lets one mapping point at other mappings; neither setter checks for cycles or for a row
        /// that points at itself.
        /// </summary>
        private tbl_PBL_WorkItemMapping _workItemMapping1;
        public virtual tbl_PBL_WorkItemMapping tbl_PBL_WorkItemMapping1
        {
            get { return _workItemMapping1; }
            set { _workItemMapping1 = value; }
        }
    
        /// <summary>
        /// Second reference to this same class. It is kept apart from tbl_PBL_WorkItemMapping1, so
        /// the two may be set independently.
        /// </summary>
        private tbl_PBL_WorkItemMapping _workItemMapping2;
        public virtual tbl_PBL_WorkItemMapping tbl_PBL_WorkItemMapping2
        {
            get { return _workItemMapping2; }
            set { _workItemMapping2 = value; }
        }
    
    }

    /// <summary>
    /// Task under a backlog item, with an assignee, a status, a description and three hour values
    /// stored as IDs. It links back to its backlog item through PBLID and the tbl_PBL navigation,
    /// and to a user through tbl_User.
    /// </summary>
    public class tbl_PBL_WorkItemTask
    {
        private int _workItemTaskID;
        public int WorkItemTaskID
        {
            get { return _workItemTaskID; }
            set { _workItemTaskID = value; }
        }
    
        private int _pblID;
        public int PBLID
        {
            get { return _pblID; }
            set { _pblID = value; }
        }
    
        private string _taskName;
        public string TaskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }
    
        /// <summary>
        /// Non-nullable, so every task carries an assignee value, which is 0 if it was never set.
        /// The tbl_User navigation below is a separate field, and setting one does not change the
        /// other.
        /// </summary>
        private int _assignedTo;
        public int AssignedTo
        {
            get { return _assignedTo; }
            set { _assignedTo = value; }
        }
    
        /// <summary>
        /// Nullable, so a task may have no status at all, while the hour IDs below always hold an
        /// integer.
        /// </summary>
        private Nullable<int> _statusID;
        public Nullable<int> StatusID
        {
            get { return _statusID; }
            set { _statusID = value; }
        }
    
        private string _taskDescription;
        public string TaskDescription
        {
            get { return _taskDescription; }
            set { _taskDescription = value; }
        }
    
        private int _estimatedHrsID;
        public int EstimatedHrsID
        {
            get { return _estimatedHrsID; }
            set { _estimatedHrsID = value; }
        }
    
        private int _actualHrsID;
        public int ActualHrsID
        {
            get { return _actualHrsID; }
            set { _actualHrsID = value; }
        }
    
        private int _toDoHrsID;
        public int ToDoHrsID
        {
            get { return _toDoHrsID; }
            set { _toDoHrsID = value; }
        }
    
        private Nullable<bool> _fromMobile;
        public Nullable<bool> FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
    
        private Nullable<bool> _hasSync;
        public Nullable<bool> HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
    
        private Nullable<int> _syncID;
        public Nullable<int> SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
    
        private int _createdBy;
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    
        private System.DateTime _createdOn;
        public System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
    
        private Nullable<int> _modifiedBy;
        public Nullable<int> ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
    
        private Nullable<System.DateTime> _modifiedOn;
        public Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
    
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    
        /// <summary>
        /// Navigation to the owning backlog item, kept apart from PBLID. Assigning here leaves
        /// PBLID unchanged until Entity Framework reconciles the two.
        /// </summary>
        private tbl_PBL _pbl;
        public virtual tbl_PBL tbl_PBL
        {
            get { return _pbl; }
            set { _pbl = value; }
        }
    
        /// <summary>
        /// Navigation to a user record; the class itself does not tie it to AssignedTo or
        /// CreatedBy.
        /// </summary>
        private tbl_User _user;
        public virtual tbl_User tbl_User
        {
            get { return _user; }
            set { _user = value; }
        }
    
    }

    /// <summary>
    /// Root record of the tracker. It holds schedule and vision fields, two navigations to
    /// tbl_Master, and the collections of backlog items, milestones, personas, sprints,
    /// stakeholders, team members, release burndown items and retrospects that belong to the
    /// project.
    /// </summary>
    public class tbl_Project
    {
        private int _projectID;
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
    
        private string _projectName;
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }
    
        /// <summary>
        /// Iteration count stored as an int that defaults to 0. IterationDuration beside it is free
        /// text, and nothing here computes one from the other or from the dates.
        /// </summary>
        private int _noOfIteration;
        public int NoOfIteration
        {
            get { return _noOfIteration; }
            set { _noOfIteration = value; }
        }
    
        /// <summary>
        /// Stored as a string, so any format it takes is set by the code that writes it.
        /// </summary>
        private string _iterationDuration;
        public string IterationDuration
        {
            get { return _iterationDuration; }
            set { _iterationDuration = value; }
        }
    
        private Nullable<int> _scaleID;
        public Nullable<int> ScaleID
        {
            get { return _scaleID; }
            set { _scaleID = value; }
        }
    
        /// <summary>
        /// StartDate and EndDate are non-nullable and default to DateTime.MinValue. The setters
        /// store any pair, including an end date before the start date.
        /// </summary>
        private System.DateTime _startDate;
        public System.DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
    
        private System.DateTime _endDate;
        public System.DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
    
        private string _productVision;
        public string ProductVision
        {
            get { return _productVision; }
            set { _productVision = value; }
        }
    
        private string _definitionOfDone;
        public string DefinitionOfDone
        {
            get { return _definitionOfDone; }
            set { _definitionOfDone = value; }
        }
    
        /// <summary>
        /// Nullable like ScaleID, so a project can be saved without either value.
        /// </summary>
        private Nullable<int> _tShirtSizeID;
        public Nullable<int> TShirtSizeID
        {
            get { return _tShirtSizeID; }
            set { _tShirtSizeID = value; }
        }
    
        private Nullable<bool> _fromMobile;
        public Nullable<bool> FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
    
        private Nullable<bool> _hasSync;
        public Nullable<bool> HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
    
        private Nullable<int> _syncID;
        public Nullable<int> SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
    
        private int _createdBy;
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    
        private System.DateTime _createdOn;
        public System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
    
        private Nullable<int> _modifiedBy;
        public Nullable<int> ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
    
        private Nullable<System.DateTime> _modifiedOn;
        public Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
    
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    
        /// <summary>
        /// The project manager's address, name and one-time passcode, which the sync service checks.
        /// </summary>
        public string ProjectMangerMailID { get; set; }
        public string ProjectMangerName { get; set; }
        public Nullable<decimal> OTPPassCode { get; set; }
    
        /// <summary>
        /// Two separate navigations to tbl_Master; the class does not tie either one to ScaleID or
        /// TShirtSizeID.
        /// </summary>
        private tbl_Master _master;
        public virtual tbl_Master tbl_Master
        {
            get { return _master; }
            set { _master = value; }
        }
    
        private tbl_Master _master1;
        public virtual tbl_Master tbl_Master1
        {
            get { return _master1; }
            set { _master1 = value; }
        }
    
        /// <summary>
        /// Collection navigations are created by the constructor, but their public setters can
        /// replace them with null. Code that enumerates them can only count on a non-null value for
        /// objects built through that constructor.
        /// </summary>
        private ICollection<tbl_PBL> _pbls;
        public virtual ICollection<tbl_PBL> tbl_PBL
        {
            get { return _pbls; }
            set { _pbls = value; }
        }
    
        private ICollection<tbl_Project_MileStone> _mileStones;
        public virtual ICollection<tbl_Project_MileStone> tbl_Project_MileStone
        {
            get { return _mileStones; }
            set { _mileStones = value; }
        }
    
        private ICollection<tbl_Project_Persona> _personas;
        public virtual ICollection<tbl_Project_Persona> tbl_Project_Persona
        {
            get { return _personas; }
            set { _personas = value; }
        }
    
        private ICollection<tbl_Project_Sprints> _sprints;
        public virtual ICollection<tbl_Project_Sprints> tbl_Project_Sprints
        {
            get { return _sprints; }
            set { _sprints = value; }
        }
    
        private ICollection<tbl_Project_StakeHolders> _stakeHolders;
        public virtual ICollection<tbl_Project_StakeHolders> tbl_Project_StakeHolders
        {
            get { return _stakeHolders; }
            set { _stakeHolders = value; }
        }
    
        private ICollection<tbl_Project_TeamMembers> _teamMembers;
        public virtual ICollection<tbl_Project_TeamMembers> tbl_Project_TeamMembers
        {
            get { return _teamMembers; }
            set { _teamMembers = value; }
        }
    
        private ICollection<Tbl_ReleaseBurnDownChartItems> _releaseBurnDownChartItems;
        public virtual ICollection<Tbl_ReleaseBurnDownChartItems> Tbl_ReleaseBurnDownChartItems
        {
            get { return _releaseBurnDownChartItems; }
            set { _releaseBurnDownChartItems = value; }
        }
    
        private ICollection<tbl_Retrospect> _retrospects;
        public virtual ICollection<tbl_Retrospect> tbl_Retrospect
        {
            get { return _retrospects; }
            set { _retrospects = value; }
        }

        /// <summary>
        /// Creates every collection as an empty HashSet, so a new project can take children through
        /// Add without a null check. tbl_Project_MileStone and tbl_Project_Persona do not override
        /// Equals, so adding the same milestone instance twice keeps one entry, while two different
        /// instances with equal fields are both kept.
        /// </summary>
        public tbl_Project()
        {
            // The order of these assignments does not matter, because each one fills a separate,
            // independent collection.
            this.tbl_PBL = new HashSet<tbl_PBL>();
            this.tbl_Project_MileStone = new HashSet<tbl_Project_MileStone>();
            this.tbl_Project_Persona = new HashSet<tbl_Project_Persona>();
            this.tbl_Project_Sprints = new HashSet<tbl_Project_Sprints>();
            this.tbl_Project_StakeHolders = new HashSet<tbl_Project_StakeHolders>();
            this.tbl_Project_TeamMembers = new HashSet<tbl_Project_TeamMembers>();
            this.Tbl_ReleaseBurnDownChartItems = new HashSet<Tbl_ReleaseBurnDownChartItems>();
            this.tbl_Retrospect = new HashSet<tbl_Retrospect>();
        }
    }

    /// <summary>
    /// Named, optionally dated milestone of a project. It links to its project both by ProjectID
    /// and by the tbl_Project navigation.
    /// </summary>
    public class tbl_Project_MileStone
    {
        private int _mileStoneID;
        public int MileStoneID
        {
            get { return _mileStoneID; }
            set { _mileStoneID = value; }
        }
    
        private int _projectID;
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
    
        private string _mileStoneName;
        public string MileStoneName
        {
            get { return _mileStoneName; }
            set { _mileStoneName = value; }
        }
    
        /// <summary>
        /// Nullable, so a milestone can be recorded without a date.
        /// </summary>
        private Nullable<System.DateTime> _mileStoneDate;
        public Nullable<System.DateTime> MileStoneDate
        {
            get { return _mileStoneDate; }
            set { _mileStoneDate = value; }
        }
    
        private Nullable<bool> _fromMobile;
        public Nullable<bool> FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
    
        private Nullable<bool> _hasSync;
        public Nullable<bool> HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
    
        private Nullable<int> _syncID;
        public Nullable<int> SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
    
        private int _createdBy;
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    
        private System.DateTime _createdOn;
        public System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
    
        private Nullable<int> _modifiedBy;
        public Nullable<int> ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
    
        private Nullable<System.DateTime> _modifiedOn;
        public Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
    
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    
        /// <summary>
        /// Navigation back to the owning project. It is the single-object side of the project's
        /// milestone collection, and the setter does not add this milestone to that collection or
        /// change ProjectID.
        /// </summary>
        private tbl_Project _project;
        public virtual tbl_Project tbl_Project
        {
            get { return _project; }
            set { _project = value; }
        }
    
    }

    /// <summary>
    /// Named persona of a project. It follows the same pattern as the milestone, with a required
    /// ProjectID, the shared sync and audit fields, and a navigation to the project.
    /// </summary>
    public class tbl_Project_Persona
    {
        private int _personaID;
        public int PersonaID
        {
            get { return _personaID; }
            set { _personaID = value; }
        }
    
        /// <summary>
        /// Required key of the owning project, 0 until it is set. A persona built without it and
        /// without tbl_Project has no project link.
        /// </summary>
        private int _projectID;
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
    
        private string _personaName;
        public string PersonaName
        {
            get { return _personaName; }
            set { _personaName = value; }
        }
    
        private Nullable<bool> _fromMobile;
        public Nullable<bool> FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
    
        private Nullable<bool> _hasSync;
        public Nullable<bool> HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
    
        private Nullable<int> _syncID;
        public Nullable<int> SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
    
        private int _createdBy;
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
    
        private System.DateTime _createdOn;
        public System.DateTime CreatedOn
        {
            get { return _createdOn; }
            set { _createdOn = value; }
        }
    
        private Nullable<int> _modifiedBy;
        public Nullable<int> ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
    
        private Nullable<System.DateTime> _modifiedOn;
        public Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedOn; }
            set { _modifiedOn = value; }
        }
    
        /// <summary>
        /// Defaults to false on a new persona, like every IsActive here, so a record is inactive
        /// unless it is set explicitly.
        /// </summary>
        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    
        /// <summary>
        /// Navigation back to the project that is the single-object side of its persona collection.
        /// Setting it does not update ProjectID or the project's collection.
        /// </summary>
        private tbl_Project _project;
        public virtual tbl_Project tbl_Project
        {
            get { return _project; }
            set { _project = value; }
        }
    
    }
}
