/*
 * Holds one backlog row as an Entity Framework entity. It stores the project and optional sprint
 * the row belongs to, its title and description, several nullable lookup IDs, start and finish
 * dates, mobile-sync flags and audit fields. Most scalar IDs sit beside a virtual navigation
 * property for the same link, and the plain setters never copy one into the other, so either set
 * both or rely on Entity Framework to match them on save. Child records hang off the row through
 * the acceptance-criteria, attachment, work-item mapping and work-item task collections, which the
 * constructor creates empty.
 */
namespace Ralrevio.DataManager
{
    public class tbl_PBL
    {
        /// <summary>
        /// Key of the row; the child records refer back to it through their own PBLID fields.
        /// </summary>
        private int pblID;
        /// <summary>
        /// ProjectID is non-nullable while SprintID is nullable, so a row always names a project
        /// but can sit outside any sprint.
        /// </summary>
        private int projectID;
        private System.Nullable<int> sprintID;
        /// <summary>
        /// OwnerID and AssignedTo are both nullable ints beside the two tbl_User references, and
        /// which reference follows which field is set by the model, not by these names.
        /// </summary>
        private System.Nullable<int> ownerID;
        private string title;
        /// <summary>
        /// TypeID, TShirtSizeID, StoryPointID, StatusID, BusinessPriorityID, RiskID and
        /// RelationShipTypeID are nullable, so null means no value was chosen; the class stores any
        /// int without regard to its lookup category.
        /// </summary>
        private System.Nullable<int> typeID;
        /// <summary>
        /// A plain nullable count with no range check, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        private System.Nullable<int> noOfIteration;
        private System.Nullable<int> assignedTo;
        private System.Nullable<int> tShirtSizeID;
        private string description;
        private System.Nullable<int> storyPointID;
        private System.Nullable<int> statusID;
        private System.Nullable<int> businessPriorityID;
        private System.Nullable<int> riskID;
        /// <summary>
        /// RelationShipTypeID and AssociateWithID are stored independently, so either can be null
        /// while the other holds a value.
        /// </summary>
        private System.Nullable<int> relationShipTypeID;
        private System.Nullable<int> associateWithID;
        /// <summary>
        /// StartedDT and FinishDT are independent nullable dates, and the setters accept a finish
        /// before the start or a finish with no start.
        /// </summary>
        private System.Nullable<System.DateTime> startedDT;
        private System.Nullable<System.DateTime> finishDT;
        /// <summary>
        /// FromMobile and HasSync are three-state flags (true, false or null), so code that tests
        /// them must handle null separately rather than treat it as false.
        /// </summary>
        private System.Nullable<bool> fromMobile;
        private System.Nullable<bool> hasSync;
        private System.Nullable<int> syncID;
        private int createdBy;
        private System.DateTime createdOn;
        private System.Nullable<int> modifiedBy;
        private System.Nullable<System.DateTime> modifiedOn;
        /// <summary>
        /// A new instance starts inactive because bool defaults to false.
        /// </summary>
        private bool isActive;
        /// <summary>
        /// These four tbl_Master references are separate from the nullable lookup ID fields above;
        /// tbl_Master holds four tbl_PBL collections to match, and the suffix is the only thing
        /// that tells them apart.
        /// </summary>
        private tbl_Master master;
        private tbl_Master master1;
        private tbl_Master master2;
        private tbl_Master master3;
        private System.Collections.Generic.ICollection<tbl_PBL_AcceptCriteria> acceptCriteria;
        private System.Collections.Generic.ICollection<Tbl_PBL_Attachment> attachments;
        private tbl_Project project;
        /// <summary>
        /// Mirrors SprintID and is null when the row has no sprint or the sprint has not been
        /// loaded.
        /// </summary>
        private tbl_Project_Sprints projectSprint;
        private tbl_User user;
        private tbl_User user1;
        private System.Collections.Generic.ICollection<tbl_PBL_WorkItemMapping> workItemMappings;
        private System.Collections.Generic.ICollection<tbl_PBL_WorkItemTask> workItemTasks;

        /// <summary>
        /// Creating the four child collections up front lets code add criteria, attachments and
        /// work-item records to a new row and have Entity Framework insert them together with it.
        /// </summary>
        public tbl_PBL()
        {
            this.tbl_PBL_AcceptCriteria = new System.Collections.Generic.HashSet<tbl_PBL_AcceptCriteria>();
            this.Tbl_PBL_Attachment = new System.Collections.Generic.HashSet<Tbl_PBL_Attachment>();
            this.tbl_PBL_WorkItemMapping = new System.Collections.Generic.HashSet<tbl_PBL_WorkItemMapping>();
            this.tbl_PBL_WorkItemTask = new System.Collections.Generic.HashSet<tbl_PBL_WorkItemTask>();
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

        public int ProjectID
        {
            get
            {
                return projectID;
            }

            set
            {
                projectID = value;
            }
        }

        public System.Nullable<int> SprintID
        {
            get
            {
                return sprintID;
            }

            set
            {
                sprintID = value;
            }
        }

        public System.Nullable<int> OwnerID
        {
            get
            {
                return ownerID;
            }

            set
            {
                ownerID = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        public System.Nullable<int> TypeID
        {
            get
            {
                return typeID;
            }

            set
            {
                typeID = value;
            }
        }

        public System.Nullable<int> NoOfIteration
        {
            get
            {
                return noOfIteration;
            }

            set
            {
                noOfIteration = value;
            }
        }

        public System.Nullable<int> AssignedTo
        {
            get
            {
                return assignedTo;
            }

            set
            {
                assignedTo = value;
            }
        }

        public System.Nullable<int> TShirtSizeID
        {
            get
            {
                return tShirtSizeID;
            }

            set
            {
                tShirtSizeID = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public System.Nullable<int> StoryPointID
        {
            get
            {
                return storyPointID;
            }

            set
            {
                storyPointID = value;
            }
        }

        public System.Nullable<int> StatusID
        {
            get
            {
                return statusID;
            }

            set
            {
                statusID = value;
            }
        }

        public System.Nullable<int> BusinessPriorityID
        {
            get
            {
                return businessPriorityID;
            }

            set
            {
                businessPriorityID = value;
            }
        }

        public System.Nullable<int> RiskID
        {
            get
            {
                return riskID;
            }

            set
            {
                riskID = value;
            }
        }

        public System.Nullable<int> RelationShipTypeID
        {
            get
            {
                return relationShipTypeID;
            }

            set
            {
                relationShipTypeID = value;
            }
        }

        public System.Nullable<int> AssociateWithID
        {
            get
            {
                return associateWithID;
            }

            set
            {
                associateWithID = value;
            }
        }

        public System.Nullable<System.DateTime> StartedDT
        {
            get
            {
                return startedDT;
            }

            set
            {
                startedDT = value;
            }
        }

        /// <summary>
        /// Value, business value, reason-or-need flag, business reason and priority, which the
        /// sync service's backlog builders fill.
        /// </summary>
        public System.Nullable<int> Value { get; set; }
        public System.Nullable<int> BusinessValueID { get; set; }
        public System.Nullable<bool> RoN { get; set; }
        public string BusinessReasonName { get; set; }
        public System.Nullable<int> PriorityID { get; set; }
        public System.Nullable<System.DateTime> FinishDT
        {
            get
            {
                return finishDT;
            }

            set
            {
                finishDT = value;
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

        /// <summary>
        /// CreatedOn is non-nullable, so an instance that was never given a date holds
        /// DateTime.MinValue.
        /// </summary>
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

        /// <summary>
        /// ModifiedBy and ModifiedOn are nullable, so a row can exist with no modifier and no
        /// modification time.
        /// </summary>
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

        public virtual tbl_Master tbl_Master
        {
            get
            {
                return master;
            }

            set
            {
                master = value;
            }
        }

        public virtual tbl_Master tbl_Master1
        {
            get
            {
                return master1;
            }

            set
            {
                master1 = value;
            }
        }

        public virtual tbl_Master tbl_Master2
        {
            get
            {
                return master2;
            }

            set
            {
                master2 = value;
            }
        }

        public virtual tbl_Master tbl_Master3
        {
            get
            {
                return master3;
            }

            set
            {
                master3 = value;
            }
        }

        /// <summary>
        /// Assigning this replaces the collection object only; the setter does not touch the PBLID
        /// or tbl_PBL fields of the child rows.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tbl_PBL_AcceptCriteria> tbl_PBL_AcceptCriteria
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

        public virtual System.Collections.Generic.ICollection<Tbl_PBL_Attachment> Tbl_PBL_Attachment
        {
            get
            {
                return attachments;
            }

            set
            {
                attachments = value;
            }
        }

        /// <summary>
        /// Virtual for lazy loading, so this can be null until it is loaded even though ProjectID
        /// always holds a number.
        /// </summary>
        public virtual tbl_Project tbl_Project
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

        public virtual tbl_Project_Sprints tbl_Project_Sprints
        {
            get
            {
                return projectSprint;
            }

            set
            {
                projectSprint = value;
            }
        }

        public virtual tbl_User tbl_User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }

        public virtual tbl_User tbl_User1
        {
            get
            {
                return user1;
            }

            set
            {
                user1 = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_PBL_WorkItemMapping> tbl_PBL_WorkItemMapping
        {
            get
            {
                return workItemMappings;
            }

            set
            {
                workItemMappings = value;
            }
        }

        public virtual System.Collections.Generic.ICollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get
            {
                return workItemTasks;
            }

            set
            {
                workItemTasks = value;
            }
        }
    }
}
