/*
 * Maps three entity types of the CogModel conceptual model onto classes that derive from
 * EntityObject, so an ObjectContext learns of changes from notifications sent by the property
 * setters rather than by comparing snapshots. Every scalar setter runs the same sequence: a
 * partial hook, ReportPropertyChanging, assignment through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a second hook. Only the key setters skip that sequence when the
 * value is unchanged. Static factories fill the non-nullable columns and leave the nullable sync
 * and modification fields null. Navigation properties keep no fields and read and write through
 * the RelationshipManager, keyed by association name and target role.
 */
namespace Ralrevio.EntityModel
{
    using System;
    using System.Data.Common;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Project_Persona")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tbl_Project_Persona : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_Project_Persona object.
        /// </summary>
        /// <param name="personaID">Initial value of the PersonaID property.</param>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        /// <param name="personaName">Initial value of the PersonaName property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_Project_Persona Createtbl_Project_Persona(global::System.Int32 personaID, global::System.Int32 projectID, global::System.String personaName, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            // The new object belongs to no context, so each assignment below only raises the
            // property events and nothing is tracked yet. A null personaName throws
            // ConstraintException at the PersonaName assignment, so CreatedBy, CreatedOn and
            // IsActive are never set on that failed object. For example,
            // Createtbl_Project_Persona(0, 7, "Lead", 3, now, true) returns a persona whose
            // FromMobile, HasSync, SyncID, ModifiedBy and ModifiedOn are all still null.
            tbl_Project_Persona tbl_Project_Persona = new tbl_Project_Persona();
            tbl_Project_Persona.PersonaID = personaID;
            tbl_Project_Persona.ProjectID = projectID;
            tbl_Project_Persona.PersonaName = personaName;
            tbl_Project_Persona.CreatedBy = createdBy;
            tbl_Project_Persona.CreatedOn = createdOn;
            tbl_Project_Persona.IsActive = isActive;
            return tbl_Project_Persona;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes PersonaID the whole EntityKey of this type, so the context
        /// identifies a persona by this value alone, and two attached personas may not share it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PersonaID
        {
            get
            {
                return _PersonaID;
            }
            set
            {
                // Once the entity is attached, the state manager rejects a change to a key
                // property with an InvalidOperationException raised from ReportPropertyChanging.
                // Comparing first means that assigning the current value again, for instance
                // during deserialization or when copying values over, does nothing and does not
                // throw.
                if (_PersonaID != value)
                {
                    OnPersonaIDChanging(value);
                    // Must run before the field changes so the tracker can capture the original
                    // value and PropertyChanging listeners still see the old one; reversing the
                    // order would record the new value as the original.
                    ReportPropertyChanging("PersonaID");
                    // For a non-nullable value type SetValidValue returns its argument unchanged,
                    // so this call is a plain assignment kept for uniformity with the validated
                    // string setters.
                    _PersonaID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PersonaID");
                    // Runs only after ReportPropertyChanged, so a partial implementation of the
                    // hook already sees the new value and the entity already marked as changed.
                    OnPersonaIDChanged();
                }
            }
        }
        private global::System.Int32 _PersonaID;
        /// <summary>
        /// A partial method declaration that no other part of the class implements is removed by
        /// the C# compiler together with every call to it, so these hooks cost nothing unless
        /// implemented; they must return void and cannot change the incoming value.
        /// </summary>
        partial void OnPersonaIDChanging(global::System.Int32 value);
        partial void OnPersonaIDChanged();
    
        /// <summary>
        /// ProjectID holds the owning project's key as a plain column; it is required but not part
        /// of this entity's key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                // Unlike the key setter there is no equality check, so every assignment, even of
                // the same number, raises both change notifications.
                OnProjectIDChanging(value);
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectID");
                OnProjectIDChanged();
            }
        }
        private global::System.Int32 _ProjectID;
        partial void OnProjectIDChanging(global::System.Int32 value);
        partial void OnProjectIDChanged();
    
        /// <summary>
        /// Required text column: IsNullable=false on the attribute is enforced by the setter, not
        /// only by the database.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PersonaName
        {
            get
            {
                return _PersonaName;
            }
            set
            {
                OnPersonaNameChanging(value);
                ReportPropertyChanging("PersonaName");
                // The false argument tells SetValidValue that null is not allowed, so assigning
                // null throws ConstraintException before the field changes; an empty string passes
                // this check.
                _PersonaName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PersonaName");
                OnPersonaNameChanged();
            }
        }
        private global::System.String _PersonaName;
        partial void OnPersonaNameChanging(global::System.String value);
        partial void OnPersonaNameChanged();
    
        /// <summary>
        /// Three-state flag: null, true and false are all stored as given, and the setter adds no
        /// rule of its own about which of them is used.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                OnFromMobileChanging(value);
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
                OnFromMobileChanged();
            }
        }
        /// <summary>
        /// Stays null unless set, because neither the factory nor the constructor assigns it.
        /// </summary>
        private Nullable<global::System.Boolean> _FromMobile;
        partial void OnFromMobileChanging(Nullable<global::System.Boolean> value);
        partial void OnFromMobileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                OnHasSyncChanging(value);
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
                OnHasSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _HasSync;
        partial void OnHasSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnHasSyncChanged();
    
        /// <summary>
        /// Optional integer. SetValidValue passes nullable values through, so any Int32 or null is
        /// accepted without range checks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                OnSyncIDChanging(value);
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
                OnSyncIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SyncID;
        partial void OnSyncIDChanging(Nullable<global::System.Int32> value);
        partial void OnSyncIDChanged();
    
        /// <summary>
        /// CreatedBy is a required Int32 and CreatedOn is a required DateTime. Neither is filled
        /// automatically, so callers must supply both, normally through the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int32 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int32 value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// DateTime values are stored with whatever Kind they carry. The setter neither converts to
        /// UTC nor checks against the current time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// ModifiedBy and ModifiedOn are nullable and independent of each other. Nothing here sets
        /// one when the other changes, so keeping them consistent is the caller's job.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
        private Nullable<global::System.Int32> _ModifiedBy;
        partial void OnModifiedByChanging(Nullable<global::System.Int32> value);
        partial void OnModifiedByChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifiedOn;
        partial void OnModifiedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedOnChanged();
    
        /// <summary>
        /// Required boolean. Because it is a non-nullable value type, a fresh object made with new
        /// rather than the factory starts with false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IsActive = StructuralObject.SetValidValue(value);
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
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers from following the link, which
        /// would otherwise recurse from persona to project and back. DataMember keeps the link for
        /// DataContract serialization, where IsReference=true on the class lets shared and cyclic
        /// references survive.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_Persona_tbl_Project", "tbl_Project")]
        public tbl_Project tbl_Project
        {
            get
            {
                // Value returns the related project only once it has been loaded or attached.
                // Otherwise it is null, unless the owning context has lazy loading enabled and
                // loads it on this access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Persona_tbl_Project", "tbl_Project").Value;
            }
            // Assigning a project through Value changes the relationship itself. Assigning null
            // removes the link, and an attached context records that as a relationship change.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Persona_tbl_Project", "tbl_Project").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can call Load or check IsLoaded.
        /// BrowsableAttribute(false) hides it from property grids and designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                // The relationship manager hands out the reference for this association and role,
                // so this getter and the tbl_Project property work on the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Persona_tbl_Project", "tbl_Project");
            }
            set
            {
                // A null value is ignored, leaving the current reference in place. The setter
                // exists so DataContract deserialization can hand back a deserialized reference
                // and have InitializeRelatedReference attach it to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Persona_tbl_Project", "tbl_Project", value);
                }
            }
        }

        #endregion

    }
}
namespace Ralrevio.EntityModel
{
    using System;
    using System.Data.Common;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;

    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Project_Sprints")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tbl_Project_Sprints : EntityObject
    {
        /// <summary>
        /// Sets the eight non-nullable columns in parameter order and returns a detached sprint. A
        /// null sprintName throws ConstraintException when SprintName is assigned, before the dates
        /// or audit fields are set. No check relates startDate to endDate, so a sprint ending
        /// before it starts is accepted.
        /// </summary>
        public static tbl_Project_Sprints Createtbl_Project_Sprints(global::System.Int32 sprintID, global::System.Int32 projectID, global::System.String sprintName, global::System.DateTime startDate, global::System.DateTime endDate, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_Project_Sprints tbl_Project_Sprints = new tbl_Project_Sprints();
            tbl_Project_Sprints.SprintID = sprintID;
            tbl_Project_Sprints.ProjectID = projectID;
            tbl_Project_Sprints.SprintName = sprintName;
            tbl_Project_Sprints.StartDate = startDate;
            tbl_Project_Sprints.EndDate = endDate;
            tbl_Project_Sprints.CreatedBy = createdBy;
            tbl_Project_Sprints.CreatedOn = createdOn;
            tbl_Project_Sprints.IsActive = isActive;
            return tbl_Project_Sprints;
        }

        /// <summary>
        /// SprintID is the sole key of the sprint type. tbl_PBL and tbl_Retrospect rows refer to a
        /// sprint through the associations below, so changing it on an attached sprint is rejected
        /// rather than silently re-keyed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SprintID
        {
            get
            {
                return _SprintID;
            }
            set
            {
                // Same guard as the other key setters: writing the current value back is a no-op
                // and never reaches ReportPropertyChanging, where an attached entity would throw.
                if (_SprintID != value)
                {
                    OnSprintIDChanging(value);
                    ReportPropertyChanging("SprintID");
                    _SprintID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SprintID");
                    OnSprintIDChanged();
                }
            }
        }
        private global::System.Int32 _SprintID;
        partial void OnSprintIDChanging(global::System.Int32 value);
        partial void OnSprintIDChanged();
    
        /// <summary>
        /// Links the sprint to its project by key; the tbl_Project navigation below reaches the
        /// same project through the relationship manager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                OnProjectIDChanging(value);
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectID");
                OnProjectIDChanged();
            }
        }
        private global::System.Int32 _ProjectID;
        partial void OnProjectIDChanging(global::System.Int32 value);
        partial void OnProjectIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SprintName
        {
            get
            {
                return _SprintName;
            }
            set
            {
                OnSprintNameChanging(value);
                ReportPropertyChanging("SprintName");
                // Null is rejected with ConstraintException. Length and blank text are not checked
                // here; any limit would come from the store.
                _SprintName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SprintName");
                OnSprintNameChanged();
            }
        }
        private global::System.String _SprintName;
        partial void OnSprintNameChanging(global::System.String value);
        partial void OnSprintNameChanged();
    
        /// <summary>
        /// Required date. The value is stored as given, time of day and DateTimeKind included, so
        /// comparisons with EndDate see exactly what the caller passed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        private global::System.DateTime _StartDate;
        partial void OnStartDateChanging(global::System.DateTime value);
        partial void OnStartDateChanged();
    
        /// <summary>
        /// Independent of StartDate in this setter. Assigning EndDate earlier than StartDate raises
        /// the usual notifications and is stored without complaint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private global::System.DateTime _EndDate;
        partial void OnEndDateChanging(global::System.DateTime value);
        partial void OnEndDateChanged();
    
        /// <summary>
        /// FromMobile, HasSync and SyncID repeat the persona's optional trio with the same
        /// three-state semantics and no cross-checks between them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                OnFromMobileChanging(value);
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
                OnFromMobileChanged();
            }
        }
        private Nullable<global::System.Boolean> _FromMobile;
        partial void OnFromMobileChanging(Nullable<global::System.Boolean> value);
        partial void OnFromMobileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                OnHasSyncChanging(value);
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
                OnHasSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _HasSync;
        partial void OnHasSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnHasSyncChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                OnSyncIDChanging(value);
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
                OnSyncIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SyncID;
        partial void OnSyncIDChanging(Nullable<global::System.Int32> value);
        partial void OnSyncIDChanged();
    
        /// <summary>
        /// CreatedBy and CreatedOn are required but have no default here; a sprint built with new
        /// instead of the factory keeps 0 and DateTime.MinValue until they are assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int32 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int32 value);
        partial void OnCreatedByChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// Optional audit pair. Setting either does not stamp the other, so a caller updating a
        /// sprint sets ModifiedBy and ModifiedOn together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
        private Nullable<global::System.Int32> _ModifiedBy;
        partial void OnModifiedByChanging(Nullable<global::System.Int32> value);
        partial void OnModifiedByChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifiedOn;
        partial void OnModifiedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedOnChanged();
    
        /// <summary>
        /// Like every non-key setter, assigning the same boolean still reports a change to the
        /// tracker and to PropertyChanged listeners.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

    
        #region Navigation Properties
    
        /// <summary>
        /// One sprint to many tbl_PBL rows. The getter always returns a collection object for this
        /// association, empty until related rows are loaded or added, so callers need not check for
        /// null.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Project_Sprints", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL
        {
            get
            {
                // Adding or removing items in the returned collection changes the relationship.
                // Once attached, the context records these as relationship changes when saving.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_PBL");
            }
            set
            {
                // Null is ignored. A non-null collection, typically produced by DataContract
                // deserialization, is handed to InitializeRelatedCollection to become this
                // sprint's collection for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_PBL", value);
                }
            }
        }
        /// <summary>
        /// Many-to-one link back to the project, ignored by XML and SOAP serializers to break the
        /// project-to-sprint-to-project cycle, but kept for DataContract.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_Sprints_tbl_Project", "tbl_Project")]
        public tbl_Project tbl_Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Sprints_tbl_Project", "tbl_Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Sprints_tbl_Project", "tbl_Project").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the EntityReference for Load and IsLoaded. Hidden from designers, and
        /// serialized by DataContract so the reference can be rebuilt on the receiving side.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Sprints_tbl_Project", "tbl_Project");
            }
            set
            {
                // The null guard keeps deserialization from wiping an existing reference when the
                // incoming data carried none.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_Sprints_tbl_Project", "tbl_Project", value);
                }
            }
        }
        /// <summary>
        /// One sprint to many tbl_Retrospect rows, using the same collection pattern as tbl_PBL but
        /// a separate association name, so the two collections never share items.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Retrospect")]
        public EntityCollection<tbl_Retrospect> tbl_Retrospect
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_Retrospect>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Retrospect");
            }
            set
            {
                // Only non-null collections are passed to InitializeRelatedCollection; assigning
                // null leaves the current collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_Retrospect>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Retrospect", value);
                }
            }
        }

        #endregion

    }
}
namespace Ralrevio.EntityModel
{
    using System;
    using System.Data.Common;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;

    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Project_StakeHolders")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tbl_Project_StakeHolders : EntityObject
    {
        /// <summary>
        /// Builds a detached stakeholder with its six required values. Nullable columns stay null,
        /// and a null stakeHolderName throws ConstraintException partway through, leaving the later
        /// fields unset on the discarded object.
        /// </summary>
        public static tbl_Project_StakeHolders Createtbl_Project_StakeHolders(global::System.Int32 stakeHolderID, global::System.Int32 projectID, global::System.String stakeHolderName, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_Project_StakeHolders tbl_Project_StakeHolders = new tbl_Project_StakeHolders();
            tbl_Project_StakeHolders.StakeHolderID = stakeHolderID;
            tbl_Project_StakeHolders.ProjectID = projectID;
            tbl_Project_StakeHolders.StakeHolderName = stakeHolderName;
            tbl_Project_StakeHolders.CreatedBy = createdBy;
            tbl_Project_StakeHolders.CreatedOn = createdOn;
            tbl_Project_StakeHolders.IsActive = isActive;
            return tbl_Project_StakeHolders;
        }

        /// <summary>
        /// StakeHolderID alone forms the EntityKey, so the context merges a stakeholder from two
        /// queries into one tracked instance when the IDs match.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StakeHolderID
        {
            get
            {
                return _StakeHolderID;
            }
            set
            {
                // Skipping equal values avoids ReportPropertyChanging, which throws for key
                // properties of attached entities; only a detached stakeholder can take a
                // different ID.
                if (_StakeHolderID != value)
                {
                    OnStakeHolderIDChanging(value);
                    ReportPropertyChanging("StakeHolderID");
                    _StakeHolderID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StakeHolderID");
                    OnStakeHolderIDChanged();
                }
            }
        }
        private global::System.Int32 _StakeHolderID;
        partial void OnStakeHolderIDChanging(global::System.Int32 value);
        partial void OnStakeHolderIDChanged();
    
        /// <summary>
        /// Required owner key. No equality guard, so every assignment is reported even when the
        /// value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                OnProjectIDChanging(value);
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectID");
                OnProjectIDChanged();
            }
        }
        private global::System.Int32 _ProjectID;
        partial void OnProjectIDChanging(global::System.Int32 value);
        partial void OnProjectIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StakeHolderName
        {
            get
            {
                return _StakeHolderName;
            }
            set
            {
                OnStakeHolderNameChanging(value);
                ReportPropertyChanging("StakeHolderName");
                // Passing false marks the name as non-nullable. SetValidValue throws
                // ConstraintException on null and returns any other string, empty included,
                // unchanged.
                _StakeHolderName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StakeHolderName");
                OnStakeHolderNameChanged();
            }
        }
        private global::System.String _StakeHolderName;
        partial void OnStakeHolderNameChanging(global::System.String value);
        partial void OnStakeHolderNameChanged();
    
        /// <summary>
        /// Optional flags and ID for mobile sync, stored as given with null meaning not set; the
        /// three are not validated against each other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                OnFromMobileChanging(value);
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
                OnFromMobileChanged();
            }
        }
        private Nullable<global::System.Boolean> _FromMobile;
        partial void OnFromMobileChanging(Nullable<global::System.Boolean> value);
        partial void OnFromMobileChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                OnHasSyncChanging(value);
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
                OnHasSyncChanged();
            }
        }
        private Nullable<global::System.Boolean> _HasSync;
        partial void OnHasSyncChanging(Nullable<global::System.Boolean> value);
        partial void OnHasSyncChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                OnSyncIDChanging(value);
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
                OnSyncIDChanged();
            }
        }
        private Nullable<global::System.Int32> _SyncID;
        partial void OnSyncIDChanging(Nullable<global::System.Int32> value);
        partial void OnSyncIDChanged();
    
        /// <summary>
        /// CreatedBy and CreatedOn are required, but the setters accept any Int32 and any DateTime,
        /// including 0 and DateTime.MinValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int32 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int32 value);
        partial void OnCreatedByChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// ModifiedBy and ModifiedOn accept null at any time, so clearing them is allowed and
        /// reported like any other change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
        private Nullable<global::System.Int32> _ModifiedBy;
        partial void OnModifiedByChanging(Nullable<global::System.Int32> value);
        partial void OnModifiedByChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifiedOn;
        partial void OnModifiedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedOnChanged();
    
        /// <summary>
        /// Every IsActive assignment runs the full notification sequence, so toggling it on an
        /// attached stakeholder marks the entity modified.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

    
        #region Navigation Properties
    
        /// <summary>
        /// Navigation to the owning project. It is skipped by XML and SOAP serializers and kept for
        /// DataContract, where reference tracking handles the back-link to the project.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_StakeHolders_tbl_Project", "tbl_Project")]
        public tbl_Project tbl_Project
        {
            get
            {
                // Reads the related end through the relationship manager each time. The result is
                // null until the project is loaded or attached, unless lazy loading on the context
                // fetches it here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_StakeHolders_tbl_Project", "tbl_Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_StakeHolders_tbl_Project", "tbl_Project").Value = value;
            }
        }
        /// <summary>
        /// The reference object itself, for explicit Load calls and IsLoaded checks;
        /// BrowsableAttribute(false) keeps it out of property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_StakeHolders_tbl_Project", "tbl_Project");
            }
            set
            {
                // Only a non-null reference is initialized onto this stakeholder, so a
                // deserialized object with no project reference keeps the one it already has.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Project>("CogModel.FK_tbl_Project_StakeHolders_tbl_Project", "tbl_Project", value);
                }
            }
        }

        #endregion

    }
}
