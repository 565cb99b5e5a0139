/*
 * Names one persona of a project, with sync, audit and active fields, all stored without
 * validation.
 */
using System;

namespace Ralrevio.Business
{
    public class ProjectPersonaModel
    {
        /// <summary>
        /// syncID and fromMobile are nullable, so an unset value is null rather than 0 or false.
        /// </summary>
        Nullable<int> syncID;
        int personaID, projectID;
        string personaName;
        Nullable<bool> fromMobile;

        public int _PersonaID
        {
            get { return personaID; }
            set { personaID = value; }
        }

        public int _ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public string _PersonaName
        {
            get { return personaName; }
            set { personaName = value; }
        }

        public Nullable<bool> _FromMobile
        {
            get { return fromMobile; }
            set { fromMobile = value; }
        }
        /// <summary>
        /// Nullable here, whereas ProjectMilestoneModel uses a plain bool, so code shared across
        /// these models cannot assume the same type.
        /// </summary>
        public Nullable<bool> HasSync
        {
            get;
            set;
        }


        public Nullable<int> _SyncID
        {
            get { return syncID; }
            set { syncID = value; }
        }

        public int CreatedBy
        {
            get;
            set;
        }

        public DateTime CreatedOn
        {
            get;
            set;
        }

        public Nullable<int> ModifiedBy
        {
            get;
            set;
        }

        public Nullable<DateTime> ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false, so a new persona reads as inactive until set.
        /// </summary>
        public bool _IsActive { get; set; }
    }
}
