/*
 * Holds one registration (name, email, avatar, credentials, title, time, email verification state,
 * IP address and active flag) with the tbl_User rows tied to it.
 */
using System;
using System.Collections.Generic;

namespace Ralrevio.DataManager
{
    public class Tbl_Register
    {
        public int RegisterID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailID { get; set; }
        public string Avatar { get; set; }
        /// <summary>
        /// Passcode is a decimal, kept apart from the string Password.
        /// </summary>
        public decimal Passcode { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public System.DateTime RegisteredOn { get; set; }
        public Nullable<bool> IsEmailVerified { get; set; }
        public string IPAddress { get; set; }
        public Nullable<bool> Active { get; set; }
    
        public virtual ICollection<tbl_User> tbl_User { get; set; }

        public Tbl_Register()
        {
            // Starts empty rather than null.
            this.tbl_User = new HashSet<tbl_User>();
        }
    }
}
