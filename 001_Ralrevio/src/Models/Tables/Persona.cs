/*
 * Persona row stored in tbl_Project_Persona, keyed by a long ID and tied to a project. Validation
 * limits Name to 1000 characters, so 1001 fails while null passes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("tbl_Project_Persona")]
    public class Persona
    {
        [Key]
        public long PersonaID { get; set; }
        public int ProjectID { get; set; }
        [StringLength(1000, ErrorMessage = "Persona cannot be longer than 1000 characters.")]
        public string Name { get; set; }       
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
    }
}
