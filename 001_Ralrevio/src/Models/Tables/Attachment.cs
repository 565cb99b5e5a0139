/*
 * Row of the Attachment table linking a stored AttachmentPath to a work item by WorkItemID.
 * ModifiedBy and ModifiedDT are nullable, while CreatedBy and CreatedDT are not.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("Attachment")]
    public class Attachment
    {
        [Key]
        public int AttachmentID { get; set; }
        public int WorkItemID { get; set; }
        public string AttachmentPath { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModifiedDT { get; set; }
    }
}
