/*
 * Project milestone row with an optional MilestoneDate. It has no [Table] attribute, so its table
 * name comes from the mapping conventions rather than from this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    public class Milestone
    {
        [Key]
        public long MilestoneID { get; set; }
        public int ProjectID { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public System.DateTime? MilestoneDate { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
    }
}
