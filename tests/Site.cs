using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Ralrevio.DataManager;

// The payment tests run controllers in this process and swap its configuration for a moment: no test runs beside them.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A browser of the started web application (run.sh web): keeps its cookies, follows no redirect.</summary>
    public class Site
    {
        public static readonly string Web = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("WEB_PORT") ?? "8080");
        public static readonly string Sync = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SYNC_PORT") ?? "8081");
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient client;

        public Site() => client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });

        public HttpResponseMessage Get(string path) => client.GetAsync(Web + path).Result;

        public HttpResponseMessage Post(string path, params string[] nameValues)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValues.Length; i += 2)
                fields.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            return client.PostAsync(Web + path, new FormUrlEncodedContent(fields)).Result;
        }

        public HttpResponseMessage Post(string path, HttpContent content) => client.PostAsync(Web + path, content).Result;

        /// <summary>Signs in as a verified user with this e-mail (made if new, password "secret1"); gives the user's tbl_User id.</summary>
        public int SignIn(string email)
        {
            using (var db = new RalrevioEntity())
            {
                if (!db.Tbl_Register.Any(r => r.EmailID == email))
                {
                    db.Tbl_Register.Add(new Tbl_Register { FirstName = "Test", LastName = "User", EmailID = email, Avatar = "", Password = "secret1", Passcode = 1234, RegisteredOn = DateTime.Now, IsEmailVerified = true, Active = true });
                    db.SaveChanges();
                }
            }
            Post("/Home/Login", "UserMailiD", email, "Password", "secret1");
            using (var db = new RalrevioEntity())
                return db.tbl_User.Single(u => u.UserMailID == email).UserID;
        }

        /// <summary>The newest mail the sink holds for this address.</summary>
        public static string MailTo(string email)
        {
            string folder = Environment.GetEnvironmentVariable("RALREVIO_MAIL") ?? "/tmp/ralrevio-mail";
            for (int i = 0; i < 50; i++)
            {
                string mail = Directory.GetFiles(folder, "*.eml").OrderByDescending(f => f).Select(File.ReadAllText)
                    .FirstOrDefault(m => m.Contains("To: " + email));
                if (mail != null)
                    return mail;
                Thread.Sleep(100);
            }
            return null;
        }

        public static string Body(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;
    }
}
