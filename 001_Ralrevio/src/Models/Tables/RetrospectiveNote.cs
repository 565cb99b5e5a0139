/*
 * Row of the RetrospectiveNote table: one note with a status, scoped to both a project and a
 * sprint. StatusID and SprintID are non-nullable here, although the Retrospective view model takes
 * StatusID as int?.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("RetrospectiveNote")]
    public class RetrospectiveNote
    {
        [Key]
        public int RetrospectiveNoteID { get; set; }
        public int ProjectID { get; set; }
        public int StatusID { get; set; }
        public string Note { get; set; }        
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public int SprintID { get; set; }
    }
}
