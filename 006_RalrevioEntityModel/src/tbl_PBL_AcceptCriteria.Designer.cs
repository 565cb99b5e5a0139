using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralrevio.EntityModel
{
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_PBL_AcceptCriteria")]
    public class tbl_PBL_AcceptCriteria : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_PBL_AcceptCriteria object.
        /// </summary>
        /// <param name="acceptCriteriaID">Initial value of the AcceptCriteriaID property.</param>
        /// <param name="pBLID">Initial value of the PBLID property.</param>
        /// <param name="acceptCriteria">Initial value of the AcceptCriteria property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_PBL_AcceptCriteria Createtbl_PBL_AcceptCriteria(global::System.Int32 acceptCriteriaID, global::System.Int32 pBLID, global::System.String acceptCriteria, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            tbl_PBL_AcceptCriteria tbl_PBL_AcceptCriteria = new tbl_PBL_AcceptCriteria();
            tbl_PBL_AcceptCriteria.AcceptCriteriaID = acceptCriteriaID;
            tbl_PBL_AcceptCriteria.PBLID = pBLID;
            tbl_PBL_AcceptCriteria.AcceptCriteria = acceptCriteria;
            tbl_PBL_AcceptCriteria.CreatedBy = createdBy;
            tbl_PBL_AcceptCriteria.CreatedOn = createdOn;
            tbl_PBL_AcceptCriteria.IsActive = isActive;
            return tbl_PBL_AcceptCriteria;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 AcceptCriteriaID
        {
            get
            {
                return _AcceptCriteriaID;
            }
            set
            {
                if (_AcceptCriteriaID != value)
                {
                    ReportPropertyChanging("AcceptCriteriaID");
                    _AcceptCriteriaID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AcceptCriteriaID");
                }
            }
        }
        private global::System.Int32 _AcceptCriteriaID;
        private global::System.Int32 _PBLID;
        private global::System.String _AcceptCriteria;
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AcceptCriteria
        {
            get
            {
                return _AcceptCriteria;
            }
            set
            {
                ReportPropertyChanging("AcceptCriteria");
                _AcceptCriteria = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AcceptCriteria");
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
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL")]
        public tbl_PBL tbl_PBL
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_PBL>("CogModel.FK_tbl_PBL_AcceptCriteria_tbl_PBL", "tbl_PBL", value);
                }
            }
        }

        #endregion

    }
}
