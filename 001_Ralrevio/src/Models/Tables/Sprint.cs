/*
 * Row of the Sprint table: a titled sprint in a project with a StatusID and non-nullable start and
 * end dates, so an unset date reads DateTime.MinValue. Only the modified fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("Sprint")]
    public class Sprint
    {
        [Key]
        public int SprintID { get; set; }
        public string Title { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int StatusID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public int ProjectID { get; set; }
    }
}
