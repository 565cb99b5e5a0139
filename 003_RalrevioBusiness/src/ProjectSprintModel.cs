/*
 * Holds one sprint's data (owning project, title, date range, mobile-origin and sync markers,
 * audit fields and an active flag) as plain get/set properties, and a second class pairs a list of
 * such sprints with the requesting user for transport. No property checks its value, so an end
 * date earlier than the start date, or a title of null, is stored exactly as given.
 */
using System;
using System.Collections.Generic;

namespace Ralrevio.Business
{
    public class ProjectSprintModel
    {
        private int _sprintID;
        public int _SprintID
        {
            get { return _sprintID; }
            set { _sprintID = value; }
        }
        private int _projectID;
        public int _ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
        private string _title;
        public string _Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset start date reads as DateTime.MinValue rather than
        /// null; the same holds for the end and created dates.
        /// </summary>
        private DateTime _startDate;
        public DateTime _StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }
        private DateTime _endDate;
        public DateTime _EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        /// <summary>
        /// Nullable so that not supplied (null) stays distinct from an explicit false; the sync
        /// flag and sync ID behave the same way.
        /// </summary>
        private Boolean? _fromMobile;
        public Boolean? _FromMobile
        {
            get { return _fromMobile; }
            set { _fromMobile = value; }
        }
        private Boolean? _hasSync;
        /// <summary>
        /// Unlike its neighbours, this public name carries no leading underscore, so code that
        /// looks members up by name must use HasSync.
        /// </summary>
        public Boolean? HasSync
        {
            get { return _hasSync; }
            set { _hasSync = value; }
        }
        private int? _syncID;
        public int? _SyncID
        {
            get { return _syncID; }
            set { _syncID = value; }
        }
        private int _createdBy;
        public int _CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        private DateTime _createdDate;
        public DateTime _CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
        /// <summary>
        /// The modifier and modification date are nullable and stay null when never set, while the
        /// creator fields default to 0 and MinValue.
        /// </summary>
        private int? _modifiedBy;
        public int? _ModifiedBy
        {
            get { return _modifiedBy; }
            set { _modifiedBy = value; }
        }
        private DateTime? _modifiedDate;
        public DateTime? _ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value; }
        }
        /// <summary>
        /// Defaults to false, so a new instance counts as inactive unless a caller sets it.
        /// </summary>
        private bool _isActive;
        public bool _IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
    }
    [Serializable]
    public class RalrevioProjectSprintModel
    {
        UserModel _user;
        /// <summary>
        /// Null until a caller assigns it.
        /// </summary>
        List<ProjectSprintModel> _ProjectSprintListModel;
        public UserModel User
        {
            get { return _user; }
            set { _user = value; }
        }
        public List<ProjectSprintModel> ProjectSprintListModel
        {
            get { return _ProjectSprintListModel; }
            set { _ProjectSprintListModel = value; }
        }

    }
}
