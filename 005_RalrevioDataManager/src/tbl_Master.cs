/*
 * Holds one lookup value as an Entity Framework entity: its key, the category it belongs to
 * (through both MasterTypeID and tbl_MasterType), a display name, audit fields and an active flag.
 * Other entities point back to it, and those links show up here as the reverse collections tbl_PBL
 * through tbl_PBL3, tbl_Project, tbl_Project1 and tbl_Retrospect. Every member is a plain get/set
 * wrapper over a private field with no validation. The navigation properties are virtual so Entity
 * Framework can override them for lazy loading and change tracking.
 */
namespace Ralrevio.DataManager
{
    public class tbl_Master
    {
        private int masterID;
        /// <summary>
        /// This key and tbl_MasterType describe the same link, but neither setter updates the
        /// other, so set both or let Entity Framework match them when the row is saved.
        /// </summary>
        private int masterTypeID;
        private string masterName;
        private int createdBy;
        /// <summary>
        /// CreatedOn is a non-nullable DateTime, so an instance that is never given a date holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime createdOn;
        /// <summary>
        /// ModifiedBy and ModifiedOn are nullable, so a row can exist with neither a modifier nor a
        /// modification time.
        /// </summary>
        private System.Nullable<int> modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// A new instance starts with IsActive false, because bool defaults to false, so callers
        /// must set it for the row to count as active.
        /// </summary>
        private bool isActive;
        private tbl_MasterType masterType;
        /// <summary>
        /// The four tbl_PBL collections differ only by their numeric suffix, and tbl_PBL has four
        /// tbl_Master references to match, so the suffix decides which link a collection follows.
        /// </summary>
        private System.Collections.Generic.ICollection<tbl_PBL> pbl;
        private System.Collections.Generic.ICollection<tbl_PBL> pbl1;
        private System.Collections.Generic.ICollection<tbl_PBL> pbl2;
        private System.Collections.Generic.ICollection<tbl_PBL> pbl3;
        private System.Collections.Generic.ICollection<tbl_Project> project;
        private System.Collections.Generic.ICollection<tbl_Project> project1;
        private System.Collections.Generic.ICollection<tbl_Retrospect> retrospect;

        /// <summary>
        /// Every collection is created as an empty HashSet so related rows can be added to a new,
        /// unsaved lookup without null checks; a setter that later assigns null removes that
        /// guarantee.
        /// </summary>
        public tbl_Master()
        {
            this.tbl_PBL = new System.Collections.Generic.HashSet<tbl_PBL>();
            tbl_PBL1 = new System.Collections.Generic.HashSet<tbl_PBL>();
            tbl_PBL2 = new System.Collections.Generic.HashSet<tbl_PBL>();
            tbl_PBL3 = new System.Collections.Generic.HashSet<tbl_PBL>();
            this.tbl_Project = new System.Collections.Generic.HashSet<tbl_Project>();
            tbl_Project1 = new System.Collections.Generic.HashSet<tbl_Project>();
            this.tbl_Retrospect = new System.Collections.Generic.HashSet<tbl_Retrospect>();
        }

        public int MasterID
        {
            get
            {
                return masterID;
            }

            set
            {
                masterID = value;
            }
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

        public string MasterName
        {
            get
            {
                return masterName;
            }

            set
            {
                masterName = value;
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
        /// This returns null when the category has not been loaded or assigned, even if
        /// MasterTypeID holds a value.
        /// </summary>
        public virtual tbl_MasterType tbl_MasterType
        {
            get
            {
                return masterType;
            }

            set
            {
                masterType = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_PBL> tbl_PBL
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

        public virtual System.Collections.Generic.ICollection<tbl_PBL> tbl_PBL1
        {
            get
            {
                return pbl1;
            }

            set
            {
                pbl1 = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_PBL> tbl_PBL2
        {
            get
            {
                return pbl2;
            }

            set
            {
                pbl2 = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_PBL> tbl_PBL3
        {
            get
            {
                return pbl3;
            }

            set
            {
                pbl3 = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_Project> tbl_Project
        {
            get
            {
                return project;
            }

            set
            {
                project = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_Project> tbl_Project1
        {
            get
            {
                return project1;
            }

            set
            {
                project1 = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_Retrospect> tbl_Retrospect
        {
            get
            {
                return retrospect;
            }

            set
            {
                retrospect = value;
            }
        }
    }
}
