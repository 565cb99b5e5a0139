/*
 * Row of the KeyStakeholder table: one named stakeholder per project, keyed by a long ID, with
 * IsActive and audit fields whose modified pair is nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("KeyStakeholder")]
    public class KeyStakeholder
    {
        [Key]
        public long KeyStakeholderID { get; set; }
        public int ProjectID { get; set; }
        public string Name { get; set; }       
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
    }
}
