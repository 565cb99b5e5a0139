/*
 * Describes one dated milestone of a project, with sync and audit fields, as plain properties
 * without checks.
 */
using System;

namespace Ralrevio.Business
{
    public class ProjectMilestoneModel
    {
        Nullable<int> syncID;
        int mileStoneID, projectID;
        Nullable<bool> fromMobile;

        public int _MileStoneID
        {
            get { return mileStoneID; }
            set { mileStoneID = value; }
        }

        public int _ProjectID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        string mileStoneName;
        public string _MileStoneName
        {
            get { return mileStoneName; }
            set { mileStoneName = value; }
        }

        /// <summary>
        /// Nullable, so a milestone may carry no date at all, and sorting or comparing code must
        /// handle null.
        /// </summary>
        Nullable<DateTime> mileStoneDate;
        public Nullable<DateTime> _MileStoneDate
        {
            get { return mileStoneDate; }
            set { mileStoneDate = value; }
        }

        public Nullable<bool> _FromMobile
        {
            get { return fromMobile; }
            set { fromMobile = value; }
        }
        /// <summary>
        /// A plain bool here, unlike the nullable HasSync of the persona and stakeholder models, so
        /// it defaults to false and can never be null.
        /// </summary>
        public bool HasSync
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
        /// Non-nullable, unlike in the persona and stakeholder models, so an unmodified milestone
        /// reports 0 and DateTime.MinValue instead of null.
        /// </summary>
        public int ModifiedBy
        {
            get;
            set;
        }

        public DateTime ModifiedOn
        {
            get;
            set;
        }

        public bool _IsActive { get; set; }
    }
}
