using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralrevio.EntityModel
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_PBL")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tbl_PBL : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_PBL object.
        /// </summary>
        /// <param name="pBLID">Initial value of the PBLID property.</param>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        /// <param name="sprintID">Initial value of the SprintID property.</param>
        /// <param name="ownerID">Initial value of the OwnerID property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="noOfIteration">Initial value of the NoOfIteration property.</param>
        /// <param name="assignedTo">Initial value of the AssignedTo property.</param>
        /// <param name="tShirtSizeID">Initial value of the TShirtSizeID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="storyPointNo">Initial value of the StoryPointNo property.</param>
        /// <param name="statusID">Initial value of the StatusID property.</param>
        /// <param name="businessPriorityID">Initial value of the BusinessPriorityID property.</param>
        /// <param name="riskID">Initial value of the RiskID property.</param>
        /// <param name="relationShipTypeID">Initial value of the RelationShipTypeID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_PBL Createtbl_PBL(global::System.Int32 pBLID, global::System.Int32 projectID, global::System.Int32 sprintID, global::System.Int32 ownerID, global::System.String title, global::System.Int32 noOfIteration, global::System.Int32 assignedTo, global::System.Int32 tShirtSizeID, global::System.String description, global::System.Int32 storyPointNo, global::System.Int32 statusID, global::System.Int32 businessPriorityID, global::System.Int32 riskID, global::System.Int32 relationShipTypeID, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_PBL tbl_PBL = new tbl_PBL();
            tbl_PBL.PBLID = pBLID;
            tbl_PBL.ProjectID = projectID;
            tbl_PBL.SprintID = sprintID;
            tbl_PBL.OwnerID = ownerID;
            tbl_PBL.Title = title;
            tbl_PBL.NoOfIteration = noOfIteration;
            tbl_PBL.AssignedTo = assignedTo;
            tbl_PBL.TShirtSizeID = tShirtSizeID;
            tbl_PBL.Description = description;
            tbl_PBL.StoryPointNo = storyPointNo;
            tbl_PBL.StatusID = statusID;
            tbl_PBL.BusinessPriorityID = businessPriorityID;
            tbl_PBL.RiskID = riskID;
            tbl_PBL.RelationShipTypeID = relationShipTypeID;
            tbl_PBL.CreatedBy = createdBy;
            tbl_PBL.CreatedOn = createdOn;
            tbl_PBL.IsActive = isActive;
            return tbl_PBL;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PBLID
        {
            get
            {
                return _PBLID;
            }
            set
            {
                if (_PBLID != value)
                {
                    OnPBLIDChanging(value);
                    ReportPropertyChanging("PBLID");
                    _PBLID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PBLID");
                    OnPBLIDChanged();
                }
            }
        }
        private global::System.Int32 _PBLID;
        partial void OnPBLIDChanging(global::System.Int32 value);
        partial void OnPBLIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SprintID
        {
            get
            {
                return _SprintID;
            }
            set
            {
                OnSprintIDChanging(value);
                ReportPropertyChanging("SprintID");
                _SprintID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SprintID");
                OnSprintIDChanged();
            }
        }
        private global::System.Int32 _SprintID;
        partial void OnSprintIDChanging(global::System.Int32 value);
        partial void OnSprintIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OwnerID
        {
            get
            {
                return _OwnerID;
            }
            set
            {
                OnOwnerIDChanging(value);
                ReportPropertyChanging("OwnerID");
                _OwnerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OwnerID");
                OnOwnerIDChanged();
            }
        }
        private global::System.Int32 _OwnerID;
        partial void OnOwnerIDChanging(global::System.Int32 value);
        partial void OnOwnerIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                OnTitleChanging(value);
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
                OnTitleChanged();
            }
        }
        private global::System.String _Title;
        partial void OnTitleChanging(global::System.String value);
        partial void OnTitleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoOfIteration
        {
            get
            {
                return _NoOfIteration;
            }
            set
            {
                OnNoOfIterationChanging(value);
                ReportPropertyChanging("NoOfIteration");
                _NoOfIteration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoOfIteration");
                OnNoOfIterationChanged();
            }
        }
        private global::System.Int32 _NoOfIteration;
        partial void OnNoOfIterationChanging(global::System.Int32 value);
        partial void OnNoOfIterationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _AssignedTo = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TShirtSizeID
        {
            get
            {
                return _TShirtSizeID;
            }
            set
            {
                OnTShirtSizeIDChanging(value);
                ReportPropertyChanging("TShirtSizeID");
                _TShirtSizeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TShirtSizeID");
                OnTShirtSizeIDChanged();
            }
        }
        private global::System.Int32 _TShirtSizeID;
        partial void OnTShirtSizeIDChanging(global::System.Int32 value);
        partial void OnTShirtSizeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StoryPointNo
        {
            get
            {
                return _StoryPointNo;
            }
            set
            {
                OnStoryPointNoChanging(value);
                ReportPropertyChanging("StoryPointNo");
                _StoryPointNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StoryPointNo");
                OnStoryPointNoChanged();
            }
        }
        private global::System.Int32 _StoryPointNo;
        partial void OnStoryPointNoChanging(global::System.Int32 value);
        partial void OnStoryPointNoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _StatusID = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BusinessPriorityID
        {
            get
            {
                return _BusinessPriorityID;
            }
            set
            {
                OnBusinessPriorityIDChanging(value);
                ReportPropertyChanging("BusinessPriorityID");
                _BusinessPriorityID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BusinessPriorityID");
                OnBusinessPriorityIDChanged();
            }
        }
        private global::System.Int32 _BusinessPriorityID;
        partial void OnBusinessPriorityIDChanging(global::System.Int32 value);
        partial void OnBusinessPriorityIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RiskID
        {
            get
            {
                return _RiskID;
            }
            set
            {
                OnRiskIDChanging(value);
                ReportPropertyChanging("RiskID");
                _RiskID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RiskID");
                OnRiskIDChanged();
            }
        }
        private global::System.Int32 _RiskID;
        partial void OnRiskIDChanging(global::System.Int32 value);
        partial void OnRiskIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RelationShipTypeID
        {
            get
            {
                return _RelationShipTypeID;
            }
            set
            {
                OnRelationShipTypeIDChanging(value);
                ReportPropertyChanging("RelationShipTypeID");
                _RelationShipTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RelationShipTypeID");
                OnRelationShipTypeIDChanged();
            }
        }
        private global::System.Int32 _RelationShipTypeID;
        partial void OnRelationShipTypeIDChanging(global::System.Int32 value);
        partial void OnRelationShipTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> FromMobile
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _HasSync = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _SyncID = StructuralObject.SetValidValue(value);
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _ModifiedBy = StructuralObject.SetValidValue(value);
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master", "tbl_Master")]
        public tbl_Master tbl_Master
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_Master").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_Master").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Master> tbl_MasterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master1", "tbl_Master")]
        public tbl_Master tbl_Master1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_Master").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_Master").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Master> tbl_Master1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master2", "tbl_Master")]
        public tbl_Master tbl_Master2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_Master").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_Master").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Master> tbl_Master2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master3", "tbl_Master")]
        public tbl_Master tbl_Master3
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_Master").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_Master").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Master> tbl_Master3Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master4", "tbl_Master")]
        public tbl_Master tbl_Master4
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_Master").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_Master").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Master> tbl_Master4Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_Master");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Master>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_Master", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL_AcceptCriteria")]
        public EntityCollection<tbl_PBL_AcceptCriteria> tbl_PBL_AcceptCriteria
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_AcceptCriteria>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL_AcceptCriteria");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_AcceptCriteria>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL_AcceptCriteria", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Project", "tbl_Project")]
        public tbl_Project tbl_Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_PBL_tbl_Project", "tbl_Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_PBL_tbl_Project", "tbl_Project").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Project> tbl_ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project>("CogModel.FK_tbl_PBL_tbl_Project", "tbl_Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Project>("CogModel.FK_tbl_PBL_tbl_Project", "tbl_Project", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Project_Sprints", "tbl_Project_Sprints")]
        public tbl_Project_Sprints tbl_Project_Sprints
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project_Sprints>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_Project_Sprints").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project_Sprints>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_Project_Sprints").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_Project_Sprints> tbl_Project_SprintsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_Project_Sprints>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_Project_Sprints");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_Project_Sprints>("CogModel.FK_tbl_PBL_tbl_Project_Sprints", "tbl_Project_Sprints", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL_WorkItemMapping")]
        public EntityCollection<tbl_PBL_WorkItemMapping> tbl_PBL_WorkItemMapping
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_WorkItemMapping>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL_WorkItemMapping");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_WorkItemMapping>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL_WorkItemMapping", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL_WorkItemMapping")]
        public EntityCollection<tbl_PBL_WorkItemMapping> tbl_PBL_WorkItemMapping1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_WorkItemMapping>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL_WorkItemMapping");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_WorkItemMapping>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL_WorkItemMapping", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL_WorkItemTask")]
        public EntityCollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL_WorkItemTask");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_PBL", "tbl_PBL_WorkItemTask", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_User", "tbl_User")]
        public tbl_User tbl_User
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User", "tbl_User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User", "tbl_User").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_User> tbl_UserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User", "tbl_User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User", "tbl_User", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_User1", "tbl_User")]
        public tbl_User tbl_User1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_User").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_User").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_User> tbl_User1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_User");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_User>("CogModel.FK_tbl_PBL_tbl_User1", "tbl_User", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
