/*
 * Holds one project's header data together with every related collection: milestones, personas,
 * stakeholders, team members, sprints, backlog entries, work-item mappings and retrospectives.
 * Scalar members are simple backing-field wrappers with no validation. The collections are
 * auto-properties that start null, so the whole graph is built by whoever populates it. The audit
 * members here are named CreatedBy and CreatedOn, without the underscore, and differ from
 * ProjectBacklogModel's _CreatedBy and _CreatedDate, so any mapping between the two must pair them
 * by hand.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace Ralrevio.Business
{
    public class ProjectModel
    {
        /// <summary>
        /// Non-nullable ints, so an unset project reports 0 for user, project and iteration count.
        /// </summary>
        int userID, projectId, numberOfIterations;
        int? tShirtSizeID, syncID;

        /// <summary>
        /// _IterationDuration and _Scale are free text, not numbers or TimeSpans, so any arithmetic
        /// on them needs parsing first.
        /// </summary>
        string projectName, iterationDuration, scale, productVision, definitionOfDone, tShirtSizeName;
        /// <summary>
        /// Not nullable, so an unset date is DateTime.MinValue; nothing here checks that the start
        /// falls on or before the end.
        /// </summary>
        DateTime startDate, endDate;
        Nullable<bool> fromMobile, hasSync;

        public int _UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        public int _ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string _ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public int _NumberOfIterations
        {
            get { return numberOfIterations; }
            set { numberOfIterations = value; }
        }

        public string _IterationDuration
        {
            get { return iterationDuration; }
            set { iterationDuration = value; }
        }

        public string _Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public DateTime _StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime _EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public string _ProductVision
        {
            get { return productVision; }
            set { productVision = value; }
        }

        public string _DefinitionOfDone
        {
            get { return definitionOfDone; }
            set { definitionOfDone = value; }
        }

        /// <summary>
        /// TShirtSizeID and TShirtSizeName have no underscore prefix, unlike most properties here,
        /// and are stored independently, so both must be set together.
        /// </summary>
        public Nullable<int> TShirtSizeID
        {
            get { return tShirtSizeID; }
            set { tShirtSizeID = value; }
        }

        public string TShirtSizeName
        {
            get { return tShirtSizeName; }
            set { tShirtSizeName = value; }
        }

        public Nullable<bool> _FromMobile
        {
            get { return fromMobile; }
            set { fromMobile = value; }
        }

        public Nullable<bool> _HasSync
        {
            get { return hasSync; }
            set { hasSync = value; }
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
        /// False by default, so a new ProjectModel reads as inactive until this is set.
        /// </summary>
        public bool _IsActive { get; set; }

        /// <summary>
        /// Typed as IList rather than List, so it may hold an array, and calling Add on an array
        /// through IList throws NotSupportedException.
        /// </summary>
        public IList<ProjectMilestoneModel> _MileStoneListModel
        {
            get;
            set;
        }

        /// <summary>
        /// Like every collection below, this is null until assigned rather than an empty list.
        /// </summary>
        public List<ProjectPersonaModel> _PersonaListModel
        {
            get;
            set;
        }

        public List<ProjectStakeHoldersModel> _StakeHoldersListModel
        {
            get;
            set;
        }

        public List<ProjectTeamMembersModel> _TeamMemberListModel
        {
            get;
            set;
        }

        public List<ProjectSprintModel> _SprintListModel
        {
            get;
            set;
        }

        public List<ProjectBacklogModel> _PBLModel
        {
            get;
            set;
        }

        public List<PBLWorkItemModel> _PBLMappingModel
        {
            get;
            set;
        }

        public List<RetrospectiveModel> _RetrospectiveModel
        {
            get;
            set;
        }
    }
}
