/*
 * Row of the RelationShip table linking work item WorkitemID to an optional associated work item
 * through an optional relationship type, with IsActive and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("RelationShip")]
    public class RelationShip
    {
        [Key]
        public int RelationShipID { get; set; }
        public int? RelationshipTypeID { get; set; }
        public int? AssociatedWorkItemID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
        public int WorkitemID { get; set; }
    }
}
