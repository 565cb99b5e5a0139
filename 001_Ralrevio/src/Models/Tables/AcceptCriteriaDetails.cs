/*
 * Row of the AcceptCriteria table, as set by [Table]: one criterion text tied to a work item by
 * WorkitemID, with an IsActive flag and audit fields whose modified pair is nullable.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("AcceptCriteria")]
    public class AcceptCriteriaDetails
    {
        [Key]
        public int AcceptCriteriaID { get; set; }
        public int WorkitemID { get; set; }
        public string AcceptCriteria { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
    }
}
