/*
 * Entity linking a subscription number to a gateway subscription identifier string.
 */
#region Using Directive

using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_AuthorizeNetResponse
{
public int ResponseID {get; set; } 
public int SubscriptionID {get; set; } 
public string AnetSubscriptionID {get; set; } 
public bool Active {get; set; } 
/// <summary>
/// Virtual, so Entity Framework proxies can load the subscription lazily when that is enabled.
/// </summary>
public virtual Tbl_Subscription Tbl_Subscription {get; set; } 
}
}
