/*
 * A team member of a project as the sync service's clients know it: address, name and the one-time
 * passcode a member signs in with.
 */
using System;

namespace Ralrevio.DataManager
{
    public class tbl_TeamMember
    {
        public int TeamMemberID { get; set; }
        public int ProjectID { get; set; }
        public string TeamMemberMailID { get; set; }
        public string UserName { get; set; }
        public Nullable<decimal> OTPPassCode { get; set; }
    }
}
