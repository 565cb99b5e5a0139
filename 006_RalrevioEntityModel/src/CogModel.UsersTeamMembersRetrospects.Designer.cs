using System.Data.Objects.DataClasses;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_PBL_tbl_User", "tbl_User", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_User), "tbl_PBL", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_PBL), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_PBL_tbl_User1", "tbl_User", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_User), "tbl_PBL", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_PBL), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_User", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_User), "tbl_PBL_WorkItemTask", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_PBL_WorkItemTask), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_Project_TeamMembers_tbl_User", "tbl_User", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_User), "tbl_Project_TeamMembers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_Project_TeamMembers), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_Project), "tbl_Project_TeamMembers", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_Project_TeamMembers), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_Retrospect_tbl_Master", "tbl_Master", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_Master), "tbl_Retrospect", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_Retrospect), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_Retrospect_tbl_Project", "tbl_Project", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_Project), "tbl_Retrospect", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_Retrospect), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CogModel", "FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(global::Ralrevio.EntityModel.tbl_Project_Sprints), "tbl_Retrospect", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Ralrevio.EntityModel.tbl_Retrospect), true)]

#endregion

namespace Ralrevio.EntityModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Project_TeamMembers")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tbl_Project_TeamMembers : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tbl_Project_TeamMembers object.
        /// </summary>
        /// <param name="teamMemberID">Initial value of the TeamMemberID property.</param>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        public static tbl_Project_TeamMembers Createtbl_Project_TeamMembers(global::System.Int32 teamMemberID, global::System.Int32 projectID, global::System.Int32 userID, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_Project_TeamMembers tbl_project_TeamMembers = new tbl_Project_TeamMembers();
            tbl_project_TeamMembers.TeamMemberID = teamMemberID;
            tbl_project_TeamMembers.ProjectID = projectID;
            tbl_project_TeamMembers.UserID = userID;
            tbl_project_TeamMembers.CreatedBy = createdBy;
            tbl_project_TeamMembers.CreatedOn = createdOn;
            tbl_project_TeamMembers.IsActive = isActive;
            return tbl_project_TeamMembers;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TeamMemberID
        {
            get
            {
                return _TeamMemberID;
            }
            set
            {
                if (_TeamMemberID != value)
                {
                    ReportPropertyChanging("TeamMemberID");
                    _TeamMemberID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TeamMemberID");
                }
            }
        }
        private global::System.Int32 _TeamMemberID;
        private global::System.Int32 _ProjectID;
        private global::System.Int32 _UserID;
        private global::System.Nullable<global::System.Boolean> _FromMobile;
        private global::System.Nullable<global::System.Boolean> _HasSync;
        private global::System.Nullable<global::System.Int32> _SyncID;
        private global::System.Int32 _CreatedBy;
        private global::System.DateTime _CreatedOn;
        private global::System.Nullable<global::System.Int32> _ModifiedBy;
        private global::System.Nullable<global::System.DateTime> _ModifiedOn;
        private global::System.Boolean _IsActive;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
            }
        }
    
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
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
    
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
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                ReportPropertyChanging("ModifiedOn");
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
            }
        }
    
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
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tbl_Project tbl_Project
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Project_TeamMembers_tbl_Project", "tbl_Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_TeamMembers_tbl_User", "tbl_User")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tbl_User tbl_User
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_User>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_User").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_User>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_User> tbl_UserReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_User>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_User");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralrevio.EntityModel.tbl_User>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_User", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Retrospect")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tbl_Retrospect : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tbl_Retrospect object.
        /// </summary>
        /// <param name="retrospectID">Initial value of the RetrospectID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="syncID">Initial value of the SyncID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        public static tbl_Retrospect Createtbl_Retrospect(global::System.Int32 retrospectID, global::System.String note, global::System.Int32 syncID, global::System.Int32 createdBy, global::System.String createdOn, global::System.Boolean isActive)
        {
            tbl_Retrospect tbl_retrospect = new tbl_Retrospect();
            tbl_retrospect.RetrospectID = retrospectID;
            tbl_retrospect.Note = note;
            tbl_retrospect.SyncID = syncID;
            tbl_retrospect.CreatedBy = createdBy;
            tbl_retrospect.CreatedOn = createdOn;
            tbl_retrospect.IsActive = isActive;
            return tbl_retrospect;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RetrospectID
        {
            get
            {
                return _RetrospectID;
            }
            set
            {
                if (_RetrospectID != value)
                {
                    ReportPropertyChanging("RetrospectID");
                    _RetrospectID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RetrospectID");
                }
            }
        }
        private global::System.Int32 _RetrospectID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectID");
            }
        }
        private global::System.Nullable<global::System.Int32> _ProjectID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SprintID
        {
            get
            {
                return _SprintID;
            }
            set
            {
                ReportPropertyChanging("SprintID");
                _SprintID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SprintID");
            }
        }
        private global::System.Nullable<global::System.Int32> _SprintID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StatusID
        {
            get
            {
                return _StatusID;
            }
            set
            {
                ReportPropertyChanging("StatusID");
                _StatusID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatusID");
            }
        }
        private global::System.Nullable<global::System.Int32> _StatusID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> FromMobile
        {
            get
            {
                return _FromMobile;
            }
            set
            {
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
            }
        }
        private global::System.Nullable<global::System.Boolean> _FromMobile;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> HasSync
        {
            get
            {
                return _HasSync;
            }
            set
            {
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
            }
        }
        private global::System.Nullable<global::System.Boolean> _HasSync;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SyncID
        {
            get
            {
                return _SyncID;
            }
            set
            {
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
            }
        }
        private global::System.Int32 _SyncID;
    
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
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Int32 _CreatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedOn");
            }
        }
        private global::System.String _CreatedOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.Nullable<global::System.Int32> _ModifiedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                ReportPropertyChanging("ModifiedOn");
                _ModifiedOn = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModifiedOn");
            }
        }
        private global::System.String _ModifiedOn;
    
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
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        private global::System.Boolean _IsActive;
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Retrospect_tbl_Master", "tbl_Master")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tbl_Master tbl_Master
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Master>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Master").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Master>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Master").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Master> tbl_MasterReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Master>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralrevio.EntityModel.tbl_Master>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Master", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Retrospect_tbl_Project", "tbl_Project")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tbl_Project tbl_Project
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Retrospect_tbl_Project", "tbl_Project").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Retrospect_tbl_Project", "tbl_Project").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Retrospect_tbl_Project", "tbl_Project");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralrevio.EntityModel.tbl_Project>("CogModel.FK_tbl_Retrospect_tbl_Project", "tbl_Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tbl_Project_Sprints tbl_Project_Sprints
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project_Sprints>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project_Sprints>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tbl_Project_Sprints> tbl_Project_SprintsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralrevio.EntityModel.tbl_Project_Sprints>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralrevio.EntityModel.tbl_Project_Sprints>("CogModel.FK_tbl_Retrospect_tbl_Project_Sprints", "tbl_Project_Sprints", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_User")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tbl_User : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new tbl_User object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="userMailID">Initial value of the UserMailID property.</param>
        /// <param name="userName">Initial value of the UserName property.</param>
        public static tbl_User Createtbl_User(global::System.Int32 userID, global::System.String userMailID, global::System.String userName)
        {
            tbl_User tbl_user = new tbl_User();
            tbl_user.UserID = userID;
            tbl_user.UserMailID = userMailID;
            tbl_user.UserName = userName;
            return tbl_user;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        private global::System.Int32 _UserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserMailID
        {
            get
            {
                return _UserMailID;
            }
            set
            {
                ReportPropertyChanging("UserMailID");
                _UserMailID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserMailID");
            }
        }
        private global::System.String _UserMailID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                ReportPropertyChanging("UserName");
                _UserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserName");
            }
        }
        private global::System.String _UserName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Avatar
        {
            get
            {
                return _Avatar;
            }
            set
            {
                ReportPropertyChanging("Avatar");
                _Avatar = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Avatar");
            }
        }
        private global::System.String _Avatar;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserFrom
        {
            get
            {
                return _UserFrom;
            }
            set
            {
                ReportPropertyChanging("UserFrom");
                _UserFrom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserFrom");
            }
        }
        private global::System.String _UserFrom;
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_User", "tbl_PBL")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tbl_PBL> tbl_PBL
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ralrevio.EntityModel.tbl_PBL>("CogModel.FK_tbl_PBL_tbl_User", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ralrevio.EntityModel.tbl_PBL>("CogModel.FK_tbl_PBL_tbl_User", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_User1", "tbl_PBL")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tbl_PBL> tbl_PBL1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ralrevio.EntityModel.tbl_PBL>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ralrevio.EntityModel.tbl_PBL>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_PBL_WorkItemTask")]
        public global::System.Data.Objects.DataClasses.EntityCollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ralrevio.EntityModel.tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_PBL_WorkItemTask");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ralrevio.EntityModel.tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_User", "tbl_PBL_WorkItemTask", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_TeamMembers_tbl_User", "tbl_Project_TeamMembers")]
        public global::System.Data.Objects.DataClasses.EntityCollection<tbl_Project_TeamMembers> tbl_Project_TeamMembers
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Ralrevio.EntityModel.tbl_Project_TeamMembers>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_Project_TeamMembers");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Ralrevio.EntityModel.tbl_Project_TeamMembers>("CogModel.FK_tbl_Project_TeamMembers_tbl_User", "tbl_Project_TeamMembers", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
