/*
 * Plain entity holding an administrator's login name, password, email, names, timestamps and
 * active flag, with no logic of its own.
 */
#region Using Directive

using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.DataManager
{
public class AdminAccount
{
public int AccountID {get; set; } 
public string Username {get; set; } 
public string Password {get; set; } 
public string Email {get; set; } 
public string FirstName {get; set; } 
public string LastName {get; set; } 
public DateTime DateCreated {get; set; } 
public DateTime DateModified {get; set; } 
/// <summary>
/// Defaults to false, so a new instance starts inactive until this is set.
/// </summary>
public bool Active {get; set; } 
}
}
