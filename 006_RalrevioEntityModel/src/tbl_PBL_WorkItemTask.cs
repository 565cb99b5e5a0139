#pragma warning disable 1591

using System;

namespace Ralrevio.EntityModel
{
    #region Entities

    #region tbl_PBL_WorkItemTask

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_PBL_WorkItemTask")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tbl_PBL_WorkItemTask : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_PBL_WorkItemTask object.
        /// </summary>
        /// <param name="workItemTaskID">Initial value of the WorkItemTaskID property.</param>
        /// <param name="pBLID">Initial value of the PBLID property.</param>
        /// <param name="taskName">Initial value of the TaskName property.</param>
        /// <param name="assignedTo">Initial value of the AssignedTo property.</param>
        /// <param name="statusID">Initial value of the StatusID property.</param>
        /// <param name="taskDescription">Initial value of the TaskDescription property.</param>
        /// <param name="estimatedHrsID">Initial value of the EstimatedHrsID property.</param>
        /// <param name="actualHrsID">Initial value of the ActualHrsID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_PBL_WorkItemTask Createtbl_PBL_WorkItemTask(global::System.Int32 workItemTaskID, global::System.Int32 pBLID, global::System.String taskName, global::System.Int32 assignedTo, global::System.Int32 statusID, global::System.String taskDescription, global::System.Int32 estimatedHrsID, global::System.Int32 actualHrsID, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            // The factory builds the entity through its public setters rather than the backing
            // fields, so each assignment gets the same validation and change reporting as a later
            // edit. Only the non-nullable columns are parameters. FromMobile, HasSync, SyncID,
            // ModifiedBy and ModifiedOn stay null, and all navigation references stay empty until
            // the caller sets them.
            tbl_PBL_WorkItemTask tbl_PBL_WorkItemTask = new tbl_PBL_WorkItemTask();
            // A new object's _WorkItemTaskID is already 0. Passing 0 therefore makes the key
            // setter's equality check skip every hook and notification. Passing 5 compares 0 != 5,
            // reports the change and then stores 5.
            tbl_PBL_WorkItemTask.WorkItemTaskID = workItemTaskID;
            tbl_PBL_WorkItemTask.PBLID = pBLID;
            tbl_PBL_WorkItemTask.TaskName = taskName;
            tbl_PBL_WorkItemTask.AssignedTo = assignedTo;
            tbl_PBL_WorkItemTask.StatusID = statusID;
            tbl_PBL_WorkItemTask.TaskDescription = taskDescription;
            tbl_PBL_WorkItemTask.EstimatedHrsID = estimatedHrsID;
            tbl_PBL_WorkItemTask.ActualHrsID = actualHrsID;
            tbl_PBL_WorkItemTask.CreatedBy = createdBy;
            // CreatedOn is a non-nullable DateTime that the caller must supply; this method fills
            // in no default timestamp.
            tbl_PBL_WorkItemTask.CreatedOn = createdOn;
            tbl_PBL_WorkItemTask.IsActive = isActive;
            // The returned object is detached and new, so it is tracked only after the caller adds
            // or attaches it to an object context.
            return tbl_PBL_WorkItemTask;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WorkItemTaskID
        {
            get
            {
                return _WorkItemTaskID;
            }
            set
            {
                // Only the key setter compares before acting. Assigning the value already held is
                // a no-op, so neither the partial hooks nor the change notifications run. This
                // matters because Entity Framework rejects a reported change to a key property of
                // an entity attached to a context, while reassigning the same key stays harmless.
                if (_WorkItemTaskID != value)
                {
                    // Every scalar setter follows the same sequence. The Changing partial hook
                    // sees the proposed value first, then the base class is told the property is
                    // about to change. The validated value is stored, the change is reported, and
                    // the Changed hook runs last. Partial hooks with no implementation compile to
                    // nothing.
                    OnWorkItemTaskIDChanging(value);
                    ReportPropertyChanging("WorkItemTaskID");
                    // For an Int32, SetValidValue returns the value unchanged, because a value
                    // type has no null to reject.
                    _WorkItemTaskID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WorkItemTaskID");
                    OnWorkItemTaskIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key. It is 0 until the factory method, the setter or query
        /// materialization assigns it.
        /// </summary>
        private global::System.Int32 _WorkItemTaskID;
        /// <summary>
        /// A partial-class file can implement these hooks to inspect or react to a key change. An
        /// exception thrown from the Changing hook stops the assignment before anything is
        /// reported.
        /// </summary>
        partial void OnWorkItemTaskIDChanging(global::System.Int32 value);
        partial void OnWorkItemTaskIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PBLID
        {
            get
            {
                return _PBLID;
            }
            set
            {
                // Unlike the key setter, this setter and every later scalar setter have no
                // equality check. Assigning the current value still runs both hooks and both
                // change reports, so an attached entity records the property as modified.
                OnPBLIDChanging(value);
                ReportPropertyChanging("PBLID");
                // PBLID holds the parent backlog item's key as a plain integer. Nothing in this
                // setter updates the tbl_PBL navigation property, so here the two are set
                // independently.
                _PBLID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PBLID");
                OnPBLIDChanged();
            }
        }
        private global::System.Int32 _PBLID;
        partial void OnPBLIDChanging(global::System.Int32 value);
        partial void OnPBLIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TaskName
        {
            get
            {
                return _TaskName;
            }
            set
            {
                OnTaskNameChanging(value);
                ReportPropertyChanging("TaskName");
                // Passing false marks the string as non-nullable. SetValidValue throws a
                // ConstraintException for null, so the field keeps its previous value even though
                // the Changing hook and the changing report have already run.
                _TaskName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TaskName");
                OnTaskNameChanged();
            }
        }
        /// <summary>
        /// Backing field for TaskName. It is null on a fresh object until assigned, even though the
        /// setter refuses null.
        /// </summary>
        private global::System.String _TaskName;
        partial void OnTaskNameChanging(global::System.String value);
        partial void OnTaskNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AssignedTo
        {
            get
            {
                return _AssignedTo;
            }
            set
            {
                OnAssignedToChanging(value);
                ReportPropertyChanging("AssignedTo");
                // AssignedTo stores the assignee's key as an integer. Setting it does not change
                // the tbl_User navigation property, and setting tbl_User does not change this
                // field.
                _AssignedTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssignedTo");
                OnAssignedToChanged();
            }
        }
        private global::System.Int32 _AssignedTo;
        partial void OnAssignedToChanging(global::System.Int32 value);
        partial void OnAssignedToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 StatusID
        {
            get
            {
                return _StatusID;
            }
            set
            {
                OnStatusIDChanging(value);
                ReportPropertyChanging("StatusID");
                // Any Int32 is accepted, as with every integer column here. This setter does no
                // range or lookup check, so it does not reject an unknown status key.
                _StatusID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusID");
                OnStatusIDChanged();
            }
        }
        private global::System.Int32 _StatusID;
        partial void OnStatusIDChanging(global::System.Int32 value);
        partial void OnStatusIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TaskDescription
        {
            get
            {
                return _TaskDescription;
            }
            set
            {
                OnTaskDescriptionChanging(value);
                ReportPropertyChanging("TaskDescription");
                // Same non-null rule as TaskName: a null description throws before the field
                // changes.
                _TaskDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TaskDescription");
                OnTaskDescriptionChanged();
            }
        }
        private global::System.String _TaskDescription;
        partial void OnTaskDescriptionChanging(global::System.String value);
        partial void OnTaskDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 EstimatedHrsID
        {
            get
            {
                return _EstimatedHrsID;
            }
            set
            {
                OnEstimatedHrsIDChanging(value);
                ReportPropertyChanging("EstimatedHrsID");
                _EstimatedHrsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EstimatedHrsID");
                OnEstimatedHrsIDChanged();
            }
        }
        private global::System.Int32 _EstimatedHrsID;
        partial void OnEstimatedHrsIDChanging(global::System.Int32 value);
        partial void OnEstimatedHrsIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ActualHrsID
        {
            get
            {
                return _ActualHrsID;
            }
            set
            {
                OnActualHrsIDChanging(value);
                ReportPropertyChanging("ActualHrsID");
                _ActualHrsID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActualHrsID");
                OnActualHrsIDChanged();
            }
        }
        private global::System.Int32 _ActualHrsID;
        partial void OnActualHrsIDChanging(global::System.Int32 value);
        partial void OnActualHrsIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                // FromMobile is a nullable Boolean with three states: true, false, or null when
                // the flag was never set. SetValidValue accepts null here because this column is
                // nullable.
                OnFromMobileChanging(value);
                ReportPropertyChanging("FromMobile");
                _FromMobile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
                OnFromMobileChanged();
            }
        }
        /// <summary>
        /// Null by default, because the factory method does not set it.
        /// </summary>
        private Nullable<global::System.Boolean> _FromMobile;
        partial void OnFromMobileChanging(Nullable<global::System.Boolean> value);
        partial void OnFromMobileChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                OnHasSyncChanging(value);
                ReportPropertyChanging("HasSync");
                // HasSync follows the same three-state rule as FromMobile, so callers must treat
                // null separately from false.
                _HasSync = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
                OnHasSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _HasSync;
        partial void OnHasSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnHasSyncChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                OnSyncIDChanging(value);
                ReportPropertyChanging("SyncID");
                // SyncID is a nullable int, so null and 0 are distinct values. Code reading it
                // must check HasValue rather than compare it against 0.
                _SyncID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
                OnSyncIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SyncID;
        partial void OnSyncIDChanging(Nullable<global::System.Int32> value);
        partial void OnSyncIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                // No setter blocks later edits, so CreatedBy and CreatedOn can be reassigned after
                // creation like any other column.
                _CreatedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int32 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int32 value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                OnCreatedOnChanging(value);
                ReportPropertyChanging("CreatedOn");
                // The DateTime passes through unchanged; this setter does not adjust its Kind or
                // precision.
                _CreatedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                // ModifiedBy and ModifiedOn are nullable, and no setter here fills them
                // automatically. A caller editing a task has to assign them itself.
                _ModifiedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
        private Nullable<global::System.Int32> _ModifiedBy;
        partial void OnModifiedByChanging(Nullable<global::System.Int32> value);
        partial void OnModifiedByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                OnModifiedOnChanging(value);
                ReportPropertyChanging("ModifiedOn");
                _ModifiedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifiedOn;
        partial void OnModifiedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedOnChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                // Setting false changes only this field; this setter does not remove the row or
                // detach its relationships.
                _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_Master")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tbl_Master tbl_Master
        {
            get
            {
                // Reads the related tbl_Master by relationship name and target role through the
                // relationship manager. Value is whatever entity the reference currently holds,
                // which is null when none has been loaded or attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_Master").Value;
            }
            // Assigning an entity replaces the one on this end of the relationship, and assigning
            // null removes the association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_Master").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Master> tbl_MasterReference
        {
            get
            {
                // Returns the EntityReference itself rather than the entity. Callers can use it to
                // load the related row or read its EntityKey when the row is not in memory.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_Master");
            }
            set
            {
                // A null assignment is ignored, so the existing reference survives. A non-null
                // value goes to InitializeRelatedReference, which lets a serializer reattach a
                // reference after the entity is deserialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_Master")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tbl_Master tbl_Master1
        {
            get
            {
                // This is a second, separate relationship to the same tbl_Master type. The two are
                // told apart only by their relationship names, so code copied between them must
                // keep the trailing 1 in each string.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_Master").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_Master").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Master> tbl_Master1Reference
        {
            get
            {
                // Returns the reference object for the second tbl_Master relationship. Loading or
                // changing it leaves the first relationship's reference untouched.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_Master");
            }
            set
            {
                // Null is ignored here too, so deserialization cannot clear an existing
                // tbl_Master1 reference by passing null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tbl_PBL tbl_PBL
        {
            get
            {
                // Reads the parent backlog item through its own relationship. The result is null
                // until that entity is loaded or attached, whatever PBLID currently holds.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL").Value;
            }
            // Assigning a backlog item sets the relationship only; PBLID is not written by this
            // setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_PBL> tbl_PBLReference
        {
            get
            {
                // Callers can use this reference to load the parent backlog item on demand instead
                // of reading the Value above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL");
            }
            set
            {
                // Same null guard: only a non-null reference is handed to the relationship manager
                // for initialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tbl_User tbl_User
        {
            get
            {
                // Reads the assigned user through the user relationship. It returns null when that
                // user is not loaded, even if AssignedTo holds a key.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User").Value;
            }
            // Assigning a user changes only the relationship; this setter does not touch the
            // AssignedTo integer.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_User> tbl_UserReference
        {
            get
            {
                // Returns the user reference, which allows loading the assignee or inspecting its
                // key without touching the Value property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User");
            }
            set
            {
                // A null value is ignored, so an existing user reference survives; a non-null one
                // is initialized through the relationship manager, as with the other three
                // references.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User", value);
                }
            }
        }
        #endregion
    }

    #endregion

    #endregion

}

#pragma warning restore 1591
