/*
 * Entity linking a work item to an optional associated work item by a relationship type, with an
 * active flag and audit stamps.
 */
#region Using Directive

using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_RelationShip
{
public int RelationShipID {get; set; } 
public int RelationshipTypeID {get; set; } 
/// <summary>
/// Nullable while WorkitemID is not, so only the associated side of the link may be left empty.
/// </summary>
public Nullable<int> AssociatedWorkItemID {get; set; } 
public bool IsActive {get; set; } 
public int CreatedBy {get; set; } 
public System.DateTime CreatedDT {get; set; } 
public Nullable<int> ModifiedBy {get; set; } 
public Nullable<System.DateTime> ModifiedDT {get; set; } 
public int WorkitemID {get; set; } 
}
}
