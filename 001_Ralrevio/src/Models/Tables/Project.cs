/*
 * Entity for the Project table. Milestone, Persona and Stakeholders are plain text columns here,
 * separate from the Milestone, Persona and KeyStakeholder tables, which also carry a ProjectID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Ralrevio.Models.Tables
{
    [Table("Project")]
    public class Project
    {
        [Key]
        public int ProjectID { get; set; }
        /// <summary>
        /// AllowEmptyStrings = false is the default, so this rejects null, empty and
        /// whitespace-only names, just as a bare Required would.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string ProjectName { get; set; }
        public int? Iteration { get; set; }
        public string IterationDuration { get; set; }
        /// <summary>
        /// StartDate is nullable, so a blank date fails Required as null, whereas ScaleID is a
        /// non-nullable int that a value of 0 already satisfies.
        /// </summary>
        [Required(ErrorMessage = "Scale required.")]
        public int ScaleID { get; set; }
        [DisplayFormat(DataFormatString = "{0:MM-dd-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public System.DateTime? StartDate { get; set; }
        [DisplayFormat(DataFormatString = "{0:MM-dd-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? EndDate { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
        public string ProductVision { get; set; }
        public string Milestone { get; set; }
        public string Persona { get; set; }
        public string DefinitionOfDone { get; set; }
        public string Stakeholders { get; set; }       
        public int? TShirtSize { get; set; }
    }
}
