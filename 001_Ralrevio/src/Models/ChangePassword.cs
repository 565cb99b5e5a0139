/*
 * A form model whose two [Required] password fields make model validation fail when either is
 * posted empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Ralrevio.Models
{
    /// <summary>The admin's change-password form.</summary>
    public class ChangePassword
    {
        public int AccountID { get; set; }
        [Required]
        public string CurrentPassword { get; set; }
        [Required]
        public string NewPassword { get; set; }
        public string status { get; set; }
    }
}
