/*
 * Entity recording one file path attached to a backlog item, with sync markers, audit stamps and
 * an active flag.
 */
#region Using Directive

using System; 
using System.ComponentModel.DataAnnotations; 
using System.ComponentModel.DataAnnotations.Schema; 
using System.Data.Entity.Spatial; 

#endregion
namespace Ralrevio.EntityModel
{
public class Tbl_PBL_Attachment
{
public int AttachmentID {get; set; } 
public int PBLID {get; set; } 
public string AttachmentPath {get; set; } 
/// <summary>
/// These three are nullable, so null stays distinct from false or zero on rows that never set them.
/// </summary>
public Nullable<bool> FromMobile {get; set; } 
public Nullable<bool> HasSync {get; set; } 
public Nullable<int> SyncID {get; set; } 
public int CreatedBy {get; set; } 
public System.DateTime CreatedOn {get; set; } 
public Nullable<int> ModifiedBy {get; set; } 
public Nullable<System.DateTime> ModifiedOn {get; set; } 
public bool IsActive {get; set; } 
public virtual tbl_PBL tbl_PBL {get; set; } 
}
}
