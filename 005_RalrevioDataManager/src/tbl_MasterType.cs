/*
 * Holds one lookup category as an Entity Framework entity: a key, a name, the same audit and
 * active fields as tbl_Master, and the tbl_Master values filed under it. That collection is the
 * reverse side of tbl_Master.MasterTypeID, and all members are plain get/set wrappers with no
 * checks.
 */
namespace Ralrevio.DataManager
{
    public class tbl_MasterType
    {
        private int masterTypeID;
        private string masterTypeName;
        private int createdBy;
        private System.DateTime createdOn;
        private System.Nullable<int> modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// A new instance holds false here until it is set, as with every bool field.
        /// </summary>
        private bool isActive;
        private System.Collections.Generic.ICollection<tbl_Master> masters;

        /// <summary>
        /// Creating an empty HashSet lets values be added to a new category before it is saved.
        /// </summary>
        public tbl_MasterType()
        {
            this.tbl_Master = new System.Collections.Generic.HashSet<tbl_Master>();
        }

        public int MasterTypeID
        {
            get
            {
                return masterTypeID;
            }

            set
            {
                masterTypeID = value;
            }
        }

        public string MasterTypeName
        {
            get
            {
                return masterTypeName;
            }

            set
            {
                masterTypeName = value;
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
        /// Virtual so Entity Framework can lazy-load the values; assigning this replaces the whole
        /// collection rather than merging into it.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tbl_Master> tbl_Master
        {
            get
            {
                return masters;
            }

            set
            {
                masters = value;
            }
        }
    }
}
