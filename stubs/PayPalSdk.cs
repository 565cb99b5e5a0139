// Stand-in for the outside PayPal NVP SDK (com.paypal.sdk.profiles, com.paypal.sdk.services, com.paypal.sdk.util).
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using com.paypal.sdk.profiles;
using com.paypal.sdk.util;

namespace com.paypal.sdk.profiles
{
    public interface IAPIProfile
    {
        string APIUsername { get; set; }
        string APIPassword { get; set; }
        string APISignature { get; set; }
        string Subject { get; set; }
        string Environment { get; set; }
    }

    public static class ProfileFactory
    {
        public static IAPIProfile createSignatureAPIProfile()
        {
            return new SignatureAPIProfile();
        }

        private class SignatureAPIProfile : IAPIProfile
        {
            public string APIUsername { get; set; }
            public string APIPassword { get; set; }
            public string APISignature { get; set; }
            public string Subject { get; set; }
            public string Environment { get; set; }
        }
    }
}

namespace com.paypal.sdk.util
{
    /// <summary>Name/value pairs of the NVP API, URL-encoded as name=value&amp;name=value.</summary>
    public class NVPCodec
    {
        private readonly NameValueCollection values = new NameValueCollection();

        public string this[string name]
        {
            get { return values[name]; }
            set { values[name] = value; }
        }

        public string Encode()
        {
            return string.Join("&", values.AllKeys.Select(k => HttpUtility.UrlEncode(k) + "=" + HttpUtility.UrlEncode(values[k])));
        }

        public void Decode(string nvpstring)
        {
            foreach (string pair in nvpstring.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                values[HttpUtility.UrlDecode(name)] = HttpUtility.UrlDecode(value);
            }
        }
    }
}

namespace com.paypal.sdk.services
{
    public class NVPCallerServices
    {
        public IAPIProfile APIProfile { get; set; }

        /// <summary>Posts the request (with the profile's credentials) to the appSetting "PayPalNvpEndpoint" and returns the answer's body.</summary>
        public string Call(string nvp)
        {
            var request = new NVPCodec();
            request.Decode(nvp);
            if (APIProfile != null)
            {
                request["USER"] = APIProfile.APIUsername;
                request["PWD"] = APIProfile.APIPassword;
                request["SIGNATURE"] = APIProfile.APISignature;
                if (!string.IsNullOrEmpty(APIProfile.Subject))
                {
                    request["SUBJECT"] = APIProfile.Subject;
                }
            }
            byte[] body = Encoding.ASCII.GetBytes(request.Encode());

            // The endpoint comes from the appSetting PayPalNvpEndpoint, and the profile's
            // Environment is ignored in this stub, unlike the PayPal SDK, which picks the live or
            // sandbox endpoint from Environment.
            var http = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["PayPalNvpEndpoint"]);
            http.Method = "POST";
            http.ContentType = "application/x-www-form-urlencoded";
            http.ContentLength = body.Length;
            using (Stream stream = http.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var response = http.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
