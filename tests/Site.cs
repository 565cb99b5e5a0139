using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Tests
{
    /// <summary>A browser of the started web application (run.sh web): keeps its cookies, follows no redirect.</summary>
    public class Site
    {
        public static readonly string Web = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("WEB_PORT") ?? "8080");
        public static readonly string Sync = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SYNC_PORT") ?? "8081");
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });

        public HttpResponseMessage Get(string path) => client.GetAsync(Web + path).Result;

        public HttpResponseMessage Post(string path, params string[] nameValues)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValues.Length; i += 2)
                fields.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            return client.PostAsync(Web + path, new FormUrlEncodedContent(fields)).Result;
        }

        public static string Body(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;
    }
}
