/*
 * Holds state that each service instance shares across its partial files, and looks up users by
 * email address. One RalrevioEntity context and one ExModel list are created per instance; the
 * sync methods in the other partial files query through that context and add their outcome records
 * to ExModel. Email comparisons lower-case and trim both sides, and VerifyTeamMemberMailID creates
 * a user when no email matches. GetHelpers returns static help HTML chosen by number.
 */
using Ralrevio.Business;
using Ralrevio.DataManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Web.Script.Services;
using System.Net.Mail;

namespace jalvemex
{
    public partial class cogService : System.Web.Services.WebService
    {

        /// <summary>
        /// Shared context for the instance: any SaveChanges on it commits every change tracked so
        /// far, including changes made earlier by another method.
        /// </summary>
        RalrevioEntity cogEntity = new RalrevioEntity();
        /// <summary>
        /// Outcome records appended by the sync methods; nothing shown clears it, so it grows for
        /// as long as the instance lives.
        /// </summary>
        List<ResponseModel> ExModel = new List<ResponseModel>();
        int UserID, ProjectID, UserOTPID;
        string UserActorName;

        /// <summary>
        /// Returns the ID of the first user whose email matches case-insensitively after trimming,
        /// or 0 when none matches. The count runs first so that First is never called on an empty
        /// result.
        /// </summary>
        [WebMethod]
        public int CheckUserInCloud(string EmailID)
        {
            int UserId = 0;
            int checkExists = 0;
            try
            {
                checkExists = cogEntity.tbl_User.Where(t => t.UserMailID.ToLower().Trim().Equals(EmailID.ToLower().Trim())).Select(t => t.UserID).Count();
                if (checkExists > 0)
                    UserId = cogEntity.tbl_User.Where(t => t.UserMailID.ToLower().Trim().Equals(EmailID.ToLower().Trim())).Select(t => t.UserID).First();
            }
            catch (Exception Ex)
            {
                // Any failure is rethrown as a plain Exception whose message is the full text of
                // the original exception.
                throw new Exception(Ex.ToString());
            }
            return UserId;
        }

        /// <summary>
        /// Same lookup as CheckUserInCloud, but PassCode must also match exactly, so a wrong
        /// passcode and an unknown email both return 0.
        /// </summary>
        [WebMethod]
        public int UserExistsInCloud(string EmailID, decimal Passcode)
        {
            int UserdId = 0;
            int checkExists = 0;
            try
            {
                checkExists = cogEntity.tbl_User.Where(t => t.UserMailID.ToLower().Trim().Equals(EmailID.ToLower().Trim()) && t.PassCode == Passcode).Select(t => t.UserID).Count();
                if (checkExists > 0)
                    UserdId = cogEntity.tbl_User.Where(t => t.UserMailID.ToLower().Trim().Equals(EmailID.ToLower().Trim()) && t.PassCode == Passcode).Select(t => t.UserID).First();
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.ToString());
            }
            return UserdId;
        }

        /// <summary>
        /// Maps ChildID 1 through 7 to HelpAccordian1.htm through HelpAccordian7.htm, found by
        /// Server.MapPath relative to the current request. Any other value returns an empty string,
        /// and a missing file throws from File.ReadAllText.
        /// </summary>
        [WebMethod]
        public string GetHelpers(int ChildID)
        {
            switch (ChildID)
            {
                case 1:
                    return File.ReadAllText(Server.MapPath("HelpAccordian1.htm"));
                case 2:
                    return File.ReadAllText(Server.MapPath("HelpAccordian2.htm"));
                case 3:
                    return File.ReadAllText(Server.MapPath("HelpAccordian3.htm"));
                case 4:
                    return File.ReadAllText(Server.MapPath("HelpAccordian4.htm"));
                case 5:
                    return File.ReadAllText(Server.MapPath("HelpAccordian5.htm"));
                case 6:
                    return File.ReadAllText(Server.MapPath("HelpAccordian6.htm"));
                case 7:
                    return File.ReadAllText(Server.MapPath("HelpAccordian7.htm"));
            }
            return "";
        }

        /// <summary>
        /// Returns the user ID for an email address and creates a user marked with UserFrom "M"
        /// when none matches. The local UserID hides the field of the same name.
        /// </summary>
        [WebMethod]
        public int VerifyTeamMemberMailID(string TeamMemberMailID, string UserName)
        {
            int UserID = 0;
            tbl_User tab;
            try
            {
                // FirstOrDefault gives 0 when no email matches, and that is the only case that
                // creates a user.
                UserID = cogEntity.tbl_User.Where(t => t.UserMailID.ToLower().Trim().Equals(TeamMemberMailID.ToLower().Trim())).Select(t => t.UserID).FirstOrDefault();
                if (UserID == 0)
                {
                    tab = new tbl_User();
                    tab.UserMailID = TeamMemberMailID;
                    tab.UserName = UserName;
                    tab.UserFrom = "M";
                    cogEntity.tbl_User.Add(tab);
                    // This SaveChanges runs on the shared context, so it also commits every other
                    // pending change there. Once it returns, tab.UserID holds the key the database
                    // generated.
                    cogEntity.SaveChanges();
                    UserID = tab.UserID;
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            return UserID;
        }

    }
}
