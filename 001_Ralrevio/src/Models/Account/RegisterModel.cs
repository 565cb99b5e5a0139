/*
 * A plain form model with no logic. One set of fields is shared by the register, profile, password
 * and passcode forms, so each form fills only the properties it uses and leaves the rest at their
 * defaults.
 */
namespace Ralrevio.Models.Account
{
    /// <summary>The fields of the register, profile, password and passcode forms.</summary>
    public class RegisterModel
    {
        public int RegisterID { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserMailiD { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string OldPassword { get; set; }
        /// <summary>
        /// Passcodes are held as decimal, not string, so a typed 0123 is kept as 123.
        /// </summary>
        public decimal PassCode { get; set; }
        public decimal ConfirmPassCode { get; set; }
        public string Avatar { get; set; }
        public string Result { get; set; }
        public string UserMailIDD { get; set; }
        public string UAvatar { get; set; }
        public string UserName { get; set; }
        public int? OwnerID { get; set; }
    }
}
