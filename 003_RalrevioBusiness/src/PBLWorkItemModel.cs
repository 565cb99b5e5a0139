/*
 * Holds one mapping row as a plain serializable data object. The row links an associated item to a
 * PBL record and keeps both their ids and display names, plus sync, mobile-origin and audit
 * values. Every value sits in a private field that is exposed through an underscore-prefixed
 * property with a pass-through getter and setter. No code keeps the ids and names consistent, so a
 * caller that changes an id must also update the matching name.
 */
using System;
using LantaTo;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Web;


namespace Ralrevio.Business
{
    /// <summary>
    /// Serializers that honor this attribute write the private fields directly, so renaming or
    /// retyping a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class PBLWorkItemModel
    {

        /// <summary>
        /// The mapping id is a non-nullable int and reads 0 until it is set.
        /// </summary>
        private int pblWorkItemMappingID;
        private Nullable<int> associatedWorkItemID;
        /// <summary>
        /// The names are stored next to their ids and are not looked up from them.
        /// </summary>
        private string associatedWorkItemName;
        private Nullable<int> pblID;
        private string pblName;
        private Nullable<Boolean> fromMobile;
        private Nullable<Boolean> hasSync;
        private Nullable<int> syncID;
        private int createdBy;
        private DateTime createdDate;
        private Nullable<int> modifiedBy;
        private Nullable<DateTime> modifiedDate;
        private bool isActive;

        /// <summary>
        /// Each property maps one-to-one to the field above. No setter validates or normalizes its
        /// value.
        /// </summary>
        public int _PBLWorkItemMappingID { get { return pblWorkItemMappingID; } set { pblWorkItemMappingID = value; } }
        public Nullable<int> _AssociatedWorkItemID { get { return associatedWorkItemID; } set { associatedWorkItemID = value; } }
        public string _AssociatedWorkItemName { get { return associatedWorkItemName; } set { associatedWorkItemName = value; } }
        public Nullable<int> _PBLID { get { return pblID; } set { pblID = value; } }
        public string _PBLName { get { return pblName; } set { pblName = value; } }
        public Nullable<bool> _FromMobile { get { return fromMobile; } set { fromMobile = value; } }
        public Nullable<bool> _HasSync { get { return hasSync; } set { hasSync = value; } }
        public Nullable<int> _SyncID { get { return syncID; } set { syncID = value; } }
        public int _CreatedBy { get { return createdBy; } set { createdBy = value; } }
        public DateTime _CreatedDate { get { return createdDate; } set { createdDate = value; } }
        public Nullable<int> _ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        public Nullable<DateTime> _ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        public bool _IsActive { get { return isActive; } set { isActive = value; } }

    }    

}
