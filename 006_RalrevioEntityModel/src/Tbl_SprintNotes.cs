/*
 * Entity storing one sprint's summary for a project: completed and unfinished story counts, sprint
 * and average velocity, milestone and reason text, plus audit stamps.
 */
#region Using Directive

using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_SprintNotes
{
public int SprintNotesID {get; set; } 
public int ProjectID {get; set; } 
public int StoriesCompleted {get; set; } 
public int StoriesNotCompleted {get; set; } 
/// <summary>
/// Both velocities are stored as given rather than computed here, and as int they hold whole
/// numbers only.
/// </summary>
public int SprintVelocity {get; set; } 
public int AverageVelocity {get; set; } 
public string MilestoneAccomplished {get; set; } 
public string Reason {get; set; } 
public int SprintID {get; set; } 
public bool IsActive {get; set; } 
public int CreatedBy {get; set; } 
public System.DateTime CreatedDT {get; set; } 
public Nullable<int> ModifiedBy {get; set; } 
public Nullable<System.DateTime> ModifiedDT {get; set; } 
}
}
