/*
 * Records one file attachment of a tbl_PBL row as an Entity Framework entity. It stores the parent
 * key PBLID and the tbl_PBL navigation, the path of the file, mobile-sync flags and audit fields.
 * Only the path string is kept, so the file's bytes live wherever that path points, and the class
 * never reads or checks that path.
 */
namespace Ralrevio.DataManager
{
    public class Tbl_PBL_Attachment
    {
        /// <summary>
        /// Key of the attachment, which holds 0 on a new instance until it is assigned.
        /// </summary>
        private int attachmentID;
        /// <summary>
        /// Required parent key; it and tbl_PBL are set separately, so changing one in code leaves
        /// the other as it was until Entity Framework reconciles them.
        /// </summary>
        private int pblID;
        /// <summary>
        /// Stored verbatim, so null, empty or relative paths are accepted as given.
        /// </summary>
        private string attachmentPath;
        private System.Nullable<bool> fromMobile;
        /// <summary>
        /// HasSync and SyncID are nullable, so a record created outside mobile sync can leave both
        /// null.
        /// </summary>
        private System.Nullable<bool> hasSync;
        private System.Nullable<int> syncID;
        private int createdBy;
        private System.DateTime createdOn;
        private System.Nullable<int> modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// Starts false on a new instance, like IsActive on the other entities.
        /// </summary>
        private bool isActive;
        private tbl_PBL pbl;

        public int AttachmentID
        {
            get
            {
                return attachmentID;
            }

            set
            {
                attachmentID = value;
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

        public string AttachmentPath
        {
            get
            {
                return attachmentPath;
            }

            set
            {
                attachmentPath = value;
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
        /// Virtual navigation to the parent, which is null until it is loaded or assigned.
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
