/*
 * Entity for a shared lookup entry: a code with a description, an optional reference number, an
 * active flag and creator and modifier stamps.
 */
#region Using Directive

using System; 
using System.ComponentModel; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.Models
{
public class GlobalData
{
public int GlobalDataID {get; set; } 
public Nullable<int> RefID {get; set; } 
public string Code {get; set; } 
public string Description {get; set; } 
public bool IsActive {get; set; } 
public int CreatedBy {get; set; } 
public DateTime CreatedDT {get; set; } 
/// <summary>
/// These two are nullable, so a row that was never modified can leave both empty.
/// </summary>
public Nullable<int> ModifiedBy {get; set; } 
public Nullable<System.DateTime> ModifiedDt {get; set; } 
}
}
