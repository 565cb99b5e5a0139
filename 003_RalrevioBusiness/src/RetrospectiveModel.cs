/*
 * Defines a retrospective note record and a wrapper that pairs one user with a list of notes. Both
 * are plain property bags marked serializable, so the runtime serializer can copy a whole wrapper,
 * including its nested user.
 */
namespace Ralrevio.Business
{
    #region static usings
    using System;
    using System.Collections.Generic;
    #endregion

    [Serializable]
    public class RetrospectiveModel
    {
        public int RetrospectiveNoteID { get; set; }
        public int? ProjectID { get; set; }
        public int? SprintID { get; set; }
        public string SprintName { get; set; }
        public int? StatusID { get; set; }
        public string Note { get; set; }
        public string StatusName { get; set; }
        public bool? FromMobile { get; set; }
        public bool? HasSync { get; set; }
        /// <summary>
        /// Unlike the team member model, SyncID here is not nullable and defaults to zero.
        /// </summary>
        public int SyncID { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByEmailID { get; set; }
        public string CreatedByName { get; set; }
        /// <summary>
        /// Dates are kept as strings, so their format is set by whoever fills them, not by this
        /// type.
        /// </summary>
        public string CreatedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public string ModifiedByEmailID { get; set; }
        public string ModifiedByName { get; set; }
        public string ModifiedDate { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// The sprint of the client the note belongs to; 0 for the notes the service files under
        /// each synced sprint.
        /// </summary>
        public int _IterationID { get; set; }
    }

    [Serializable]
    public class RalrevioRetrospectiveModel
    {
        public UserModel User { get; set; }
        public List<RetrospectiveModel> RetrospectiveListModel { get; set; }
    }
}
