/*
 * Entity for a user registration: names, email, avatar, credentials, request address and flags,
 * plus the set of user rows that belong to it.
 */
#region Using Directive

using System; 
using System.Collections.Generic; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_Register
{
/// <summary>
/// Starts the collection as an empty HashSet, so callers can add users to a new registration
/// without a null check.
/// </summary>
public Tbl_Register()
    {
    this.tbl_User = new HashSet<tbl_User>();
    }

public int RegisterID {get; set; } 
public string FirstName {get; set; } 
public string LastName {get; set; } 
public string EmailID {get; set; } 
public string Avatar {get; set; } 
public decimal Passcode {get; set; } 
public string Password {get; set; } 
public string Title {get; set; } 
public System.DateTime RegisteredOn {get; set; } 
public Nullable<bool> IsEmailVerified {get; set; } 
public string IPAddress {get; set; } 
public Nullable<bool> Active {get; set; } 
public virtual ICollection<tbl_User> tbl_User {get; set; } 
}
}
