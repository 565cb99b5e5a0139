using System;
using System.Configuration;
using System.Net;

namespace Ralrevio.Models.Helper
{
    /// <summary>JanRain's sign-in API, at the address and with the key of the appSettings JanRainApiUrl and JanRainApiKey.</summary>
    public static class JanRainHelper
    {
        /// <summary>The auth_info answer (JSON) for a token that JanRain posted back.</summary>
        public static string AuthInfo(string token)
        {
            using (var client = new WebClient())
            {
                string url = ConfigurationManager.AppSettings["JanRainApiUrl"] + "/api/v2/auth_info?apiKey=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["JanRainApiKey"] ?? "")
                    + "&token=" + Uri.EscapeDataString(token);
                return client.DownloadString(url);
            }
        }
    }

    /// <summary>The auth_info answer as HomeController.JanRainPostBack reads it.</summary>
    public class JanRainData
    {
        public string stat { get; set; }
        public JanRainProfile profile { get; set; }
    }

    public class JanRainProfile
    {
        public string providerName { get; set; }
        public string identifier { get; set; }
        public string displayName { get; set; }
        public string email { get; set; }
        public string photo { get; set; }
        public JanRainName name { get; set; }
    }

    public class JanRainName
    {
        public string formatted { get; set; }
    }

    /// <summary>A sign-in of a user, as the sign-in actions fill it.</summary>
    public class SessionTable
    {
        public int UserID { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedDT { get; set; }
        public DateTime? LoginDT { get; set; }
        public DateTime? LogOutDT { get; set; }
        public DateTime? ModifiedDT { get; set; }
    }
}
