/*
 * Entity holding one retrospective note for a project and sprint, with a status number, active
 * flag and audit stamps.
 */
#region Using Directive

using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_Retrospective_Note
{
public int RetrospectiveNoteID {get; set; } 
public int ProjectID {get; set; } 
public int StatusID {get; set; } 
public string Note {get; set; } 
public bool IsActive {get; set; } 
public int CreatedBy {get; set; } 
public System.DateTime CreatedDT {get; set; } 
public Nullable<int> ModifiedBy {get; set; } 
public Nullable<System.DateTime> ModifiedDT {get; set; } 
/// <summary>
/// Plain number with no navigation property, so reading the sprint takes a separate lookup.
/// </summary>
public int SprintID {get; set; } 
}
}
