/*
 * Holds a retrospective note with project, sprint and status ids, an active flag and audit fields.
 */
using System;

namespace Ralrevio.DataManager
{
    public class Tbl_Retrospective_Note
    {
        public int RetrospectiveNoteID { get; set; }
        /// <summary>
        /// Project, status and sprint ids are non-nullable here, unlike in tbl_Retrospect.
        /// </summary>
        public int ProjectID { get; set; }
        public int StatusID { get; set; }
        public string Note { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDT { get; set; }
        public int SprintID { get; set; }
    }
}
