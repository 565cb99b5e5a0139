/*
 * Records a typed link from one work item to another, with an active flag and audit fields.
 */
using System;

namespace Ralrevio.DataManager
{
    public class Tbl_RelationShip
    {
        public int RelationShipID { get; set; }
        public int RelationshipTypeID { get; set; }
        /// <summary>
        /// May be null, leaving a link with no associated item.
        /// </summary>
        public Nullable<int> AssociatedWorkItemID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDT { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDT { get; set; }
        public int WorkitemID { get; set; }
    }
}
