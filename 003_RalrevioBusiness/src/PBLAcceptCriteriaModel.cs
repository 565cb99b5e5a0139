/*
 * Holds one record's values as a plain data class with no logic. Each underscore-prefixed property
 * reads and writes its own private field, except _IsDeleted, which is an auto-property. Nothing is
 * validated or derived, so callers must fill every value they need.
 */
using System;
using LantaTo;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Transactions;
using System.Web;
using System.Net.Mail;

namespace Ralrevio.Business
{
    public class PBLAcceptCriteriaModel
    {
        /// <summary>
        /// The fields start at C# defaults until set. Nullable ones start as null, ints as 0, bools
        /// as false, and createdDate as DateTime.MinValue.
        /// </summary>
        private int acceptCriteriaID;
        private Nullable<int> pblID;
        private string acceptCriteria;
        private Nullable<Boolean> fromMobile;
        private Nullable<Boolean> hasSync;
        private Nullable<int> syncID;
        private int createdBy;
        private DateTime createdDate;
        private Nullable<int> modifiedBy;
        private Nullable<DateTime> modifiedDate;
        private bool isActive;

        /// <summary>
        /// The getters and setters pass values through unchanged, so empty strings, nulls and
        /// negative ids are all stored as given.
        /// </summary>
        public int _AcceptCriteriaID { get { return acceptCriteriaID; } set { acceptCriteriaID = value; } }
        public Nullable<int> _PBLID { get { return pblID; } set { pblID = value; } }
        public string _AcceptCriteria { get { return acceptCriteria; } set { acceptCriteria = value; } }
        public Nullable<bool> _FromMobile { get { return fromMobile; } set { fromMobile = value; } }
        public Nullable<bool> _HasSync { get { return hasSync; } set { hasSync = value; } }
        public Nullable<int> _SyncID { get { return syncID; } set { syncID = value; } }
        public int _CreatedBy { get { return createdBy; } set { createdBy = value; } }
        public DateTime _CreatedDate { get { return createdDate; } set { createdDate = value; } }
        public Nullable<int> _ModifiedBy { get { return modifiedBy; } set { modifiedBy = value; } }
        public Nullable<DateTime> _ModifiedDate { get { return modifiedDate; } set { modifiedDate = value; } }
        public bool _IsActive { get { return isActive; } set { isActive = value; } }
        /// <summary>
        /// _IsDeleted is separate from _IsActive, and setting one never changes the other.
        /// </summary>
        public Nullable<bool> _IsDeleted { get; set; }
    }
}
