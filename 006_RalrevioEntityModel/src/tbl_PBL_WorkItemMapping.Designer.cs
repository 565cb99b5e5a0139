using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralrevio.EntityModel
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_PBL_WorkItemMapping")]
    public class tbl_PBL_WorkItemMapping : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_PBL_WorkItemMapping object.
        /// </summary>
        /// <param name="relationShipID">Initial value of the RelationShipID property.</param>
        /// <param name="associatedWorkItemID">Initial value of the AssociatedWorkItemID property.</param>
        /// <param name="pBLID">Initial value of the PBLID property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_PBL_WorkItemMapping Createtbl_PBL_WorkItemMapping(global::System.Int32 relationShipID, global::System.Int32 associatedWorkItemID, global::System.Int32 pBLID, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_PBL_WorkItemMapping tbl_PBL_WorkItemMapping = new tbl_PBL_WorkItemMapping();
            tbl_PBL_WorkItemMapping.RelationShipID = relationShipID;
            tbl_PBL_WorkItemMapping.AssociatedWorkItemID = associatedWorkItemID;
            tbl_PBL_WorkItemMapping.PBLID = pBLID;
            tbl_PBL_WorkItemMapping.CreatedBy = createdBy;
            tbl_PBL_WorkItemMapping.CreatedOn = createdOn;
            tbl_PBL_WorkItemMapping.IsActive = isActive;
            return tbl_PBL_WorkItemMapping;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RelationShipID
        {
            get
            {
                return _RelationShipID;
            }
            set
            {
                if (_RelationShipID != value)
                {
                    ReportPropertyChanging("RelationShipID");
                    _RelationShipID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RelationShipID");
                }
            }
        }
        private global::System.Int32 _RelationShipID;
        private global::System.Int32 _AssociatedWorkItemID;
        private global::System.Int32 _PBLID;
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AssociatedWorkItemID
        {
            get
            {
                return _AssociatedWorkItemID;
            }
            set
            {
                ReportPropertyChanging("AssociatedWorkItemID");
                _AssociatedWorkItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssociatedWorkItemID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PBLID
        {
            get
            {
                return _PBLID;
            }
            set
            {
                ReportPropertyChanging("PBLID");
                _PBLID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PBLID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("FromMobile");
                _FromMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FromMobile");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                ReportPropertyChanging("HasSync");
                _HasSync = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasSync");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("SyncID");
                _SyncID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncID");
            }
        }
    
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
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
            }
        }
    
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
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL")]
        public tbl_PBL tbl_PBL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_PBL> tbl_PBLReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL", "tbl_PBL", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL")]
        public tbl_PBL tbl_PBL1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_PBL> tbl_PBL1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_WorkItemMapping_tbl_PBL1", "tbl_PBL", value);
                }
            }
        }

        #endregion

    }
}
