using System.Configuration;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Profilo.Domain.Model;

namespace Ralrevio.AuthorizeNetHelper
{
    /// <summary>
    /// Authorize.Net's recurring billing (ARB) XML API, at the address of the appSetting
    /// AuthorizeNetApiUrl; the merchant's login id and transaction key come from AuthorizeNetLoginID
    /// and AuthorizeNetTransactionKey.
    /// </summary>
    public static class CCGatewayHelper
    {
        /// <summary>Creates a subscription: StatusCode 1 with the subscription id in Data, else the gateway's messages (string[]).</summary>
        public static ResponseModel Recurring(string xml)
        {
            return Post(xml);
        }

        /// <summary>Cancels a subscription: StatusCode 1, else the gateway's messages (string[]) in Data.</summary>
        public static ResponseModel Cancel(string xml)
        {
            return Post(xml);
        }

        private static ResponseModel Post(string xml)
        {
            xml = xml.Replace("[APILOGINID]", ConfigurationManager.AppSettings["AuthorizeNetLoginID"])
                     .Replace("[TRANSACTIONKEY]", ConfigurationManager.AppSettings["AuthorizeNetTransactionKey"]);
            string answer;
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                answer = client.UploadString(ConfigurationManager.AppSettings["AuthorizeNetApiUrl"], xml);
            }
            XElement root = XDocument.Parse(answer).Root;
            XNamespace ns = root.Name.Namespace;
            XElement messages = root.Element(ns + "messages");
            if ((string)messages.Element(ns + "resultCode") == "Ok")
                return new ResponseModel { StatusCode = 1, Data = (string)root.Element(ns + "subscriptionId") };
            return new ResponseModel { StatusCode = 0, Data = messages.Elements(ns + "message").Select(m => (string)m.Element(ns + "text")).ToArray() };
        }
    }
}
