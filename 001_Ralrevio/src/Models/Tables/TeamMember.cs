/*
 * Row of the TeamMember table that joins one UserID to one ProjectID, with an IsActive flag and
 * created and modified audit fields, the modified pair nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("TeamMember")]
    public class TeamMember
    {
        [Key]
        public int TeamMemberID { get; set; }
        public int ProjectID { get; set; }
        public int UserID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
    }
}
