/*
 * Sends one HTML mail with SMTP settings read from an XML file. It picks the settings entry whose
 * Type attribute matches the BuildType app setting. Any exception along the way makes it return
 * false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Net;
using System.IO;
using System.Xml.Linq;

namespace Ralrevio.Utilities
{
    public class Utility
    {
        /// <summary>
        /// Common function that is being responsile to send mail
        /// </summary>
        /// <param name="receiver">comma separated mail ids of receiver</param>
        /// <param name="bodyContent">content will be there</param>
        /// <param name="subject">subject of mail</param>
        /// <returns>always return bool </returns>
        public bool SendAlertMail(string receiver, string bodyContent, string subject)
        {
            try
            {
                // MapPath goes through HttpContext.Current, so this only works inside a web
                // request. Outside one, the call throws and the method returns false.
                StreamReader xmlstreamReader = new StreamReader(HttpContext.Current.Server.MapPath("~/Files/XMLs/MailConfig.xml"));
                string xmlContent = xmlstreamReader.ReadToEnd();
                xmlstreamReader.Close();
                string BuildType = System.Web.Configuration.WebConfigurationManager.AppSettings["BuildType"];

                var xmlData = System.Xml.Linq.XDocument.Parse(xmlContent);
                IEnumerable<XElement> xelements = xmlData.Elements();
                // If a settings element has no Type attribute, reading .Value throws. If no
                // element matches, ElementAt(0) throws. Both cases return false, and only the
                // first match is used.
                IEnumerable<XElement> sendMailDetail = xelements.Elements().Where(e => e.Attribute("Type").Value == BuildType).Select(e => e);

                MailMessage mailMesaage = new MailMessage();
                SmtpClient smtp = new SmtpClient(sendMailDetail.ElementAt(0).Element("Host").Value, Convert.ToInt32(sendMailDetail.ElementAt(0).Element("Port").Value));
                mailMesaage.From = new MailAddress(sendMailDetail.ElementAt(0).Element("FromMailID").Value);
                mailMesaage.To.Add(receiver);
                mailMesaage.Body = bodyContent;
                mailMesaage.Subject = subject;
                mailMesaage.IsBodyHtml = true;
                XElement crdtialDetail = sendMailDetail.ElementAt(0).Element("Credential");
                smtp.Credentials = new NetworkCredential(crdtialDetail.Element("UserName").Value, crdtialDetail.Element("Password").Value);
                // Convert.ToBoolean accepts only "true" or "false" in any case. Any other text
                // throws FormatException, which also returns false.
                smtp.EnableSsl = Convert.ToBoolean(sendMailDetail.ElementAt(0).Element("EnableSSL").Value);
                smtp.Send(mailMesaage);



                return true;
            }
            catch (Exception)
            {
                // Every failure, including an SMTP send error, comes back as false with no detail
                // about the cause.
                return false;
            }

        }
    }
}
