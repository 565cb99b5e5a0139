/*
 * Names one stakeholder of a project and has the same shape as the persona model: ID, project ID,
 * name, sync, audit and active fields, with no checks.
 */
using System;

namespace Ralrevio.Business
{
    public class ProjectStakeHoldersModel
    {
        Nullable<int> syncID;
        /// <summary>
        /// Non-nullable, so an unset stakeholder or project ID reads as 0.
        /// </summary>
        int stakeHolderID, projectID;
        string stakeHolderName;
        Nullable<bool> fromMobile;        

        public int _StakeHolderID
        {
            get { return stakeHolderID; }
            set { stakeHolderID = value; }
        }

        public int _ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        public string _StakeHolderName
        {
            get { return stakeHolderName; }
            set { stakeHolderName = value; }
        }

        public string _Designation { get; set; }

        public Nullable<bool> _FromMobile
        {
            get { return fromMobile; }
            set { fromMobile = value; }
        }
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

        /// <summary>
        /// Nullable, so a stakeholder whose modified fields were never set reports null here rather
        /// than 0 or DateTime.MinValue.
        /// </summary>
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
        /// Defaults to false, so a new stakeholder reads as inactive until set.
        /// </summary>
        public bool _IsActive { get; set; }
    }
}
