/*
 * Holds the text of one acceptance criterion for a tbl_PBL row as an Entity Framework entity. It
 * is linked to its parent both by the PBLID key and by the virtual tbl_PBL navigation property. It
 * carries the same mobile-sync flags and audit fields as its parent, and all members are plain
 * get/set wrappers with no validation.
 */
namespace Ralrevio.DataManager
{
    public class tbl_PBL_AcceptCriteria
    {
        private int acceptCriteriaID;
        /// <summary>
        /// Non-nullable, so each criterion belongs to exactly one tbl_PBL row; the setter only
        /// stores the number and does not update tbl_PBL.
        /// </summary>
        private int pblID;
        /// <summary>
        /// Free text; the property accepts null or empty strings as given.
        /// </summary>
        private string acceptCriteria;
        /// <summary>
        /// FromMobile and HasSync are nullable, so null is a third state distinct from false, and
        /// SyncID can likewise be left null.
        /// </summary>
        private System.Nullable<bool> fromMobile;
        private System.Nullable<bool> hasSync;
        private System.Nullable<int> syncID;
        private int createdBy;
        private System.DateTime createdOn;
        private System.Nullable<int> modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// False on a new instance, so a criterion added without setting IsActive starts inactive.
        /// </summary>
        private bool isActive;
        private tbl_PBL pbl;

        public int AcceptCriteriaID
        {
            get
            {
                return acceptCriteriaID;
            }

            set
            {
                acceptCriteriaID = value;
            }
        }

        public int PBLID
        {
            get
            {
                return pblID;
            }

            set
            {
                pblID = value;
            }
        }

        public string AcceptCriteria
        {
            get
            {
                return acceptCriteria;
            }

            set
            {
                acceptCriteria = value;
            }
        }

        public System.Nullable<bool> FromMobile
        {
            get
            {
                return fromMobile;
            }

            set
            {
                fromMobile = value;
            }
        }

        public System.Nullable<bool> HasSync
        {
            get
            {
                return hasSync;
            }

            set
            {
                hasSync = value;
            }
        }

        public System.Nullable<int> SyncID
        {
            get
            {
                return syncID;
            }

            set
            {
                syncID = value;
            }
        }

        public int CreatedBy
        {
            get
            {
                return createdBy;
            }

            set
            {
                createdBy = value;
            }
        }

        public System.DateTime CreatedOn
        {
            get
            {
                return createdOn;
            }

            set
            {
                createdOn = value;
            }
        }

        public System.Nullable<int> ModifiedBy
        {
            get
            {
                return modifiedBy;
            }

            set
            {
                modifiedBy = value;
            }
        }

        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                return modifiedOn;
            }

            set
            {
                modifiedOn = value;
            }
        }

        public System.Nullable<bool> IsDeleted { get; set; }
        public bool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                isActive = value;
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can lazy-load the parent; it is null until loaded or
        /// assigned, even when PBLID holds a value.
        /// </summary>
        public virtual tbl_PBL tbl_PBL
        {
            get
            {
                return pbl;
            }

            set
            {
                pbl = value;
            }
        }
    }
}
