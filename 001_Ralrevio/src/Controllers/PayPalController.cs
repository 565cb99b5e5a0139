using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using com.paypal.sdk.services;
using com.paypal.sdk.util;
using com.paypal.sdk.profiles;
using Ralrevio.Models;
using Ralrevio.Models.Helper;
using Ralrevio.Models.Tables;
namespace Ralrevio.Controllers
{
    public class PayPalController : Controller
    {
        IxranorDbContext dbConnection = new IxranorDbContext();
        #region Start PayPal Checkout
        /// <summary>
        /// Looks up this month's payment for the session's project and hands it to the view as the
        /// model, so the view can tell whether the project is already paid for this month.
        /// </summary>
        public ActionResult PayPalCheckout()
        {
            // Stays null when there is no project in session, no PayPal rows for the project, or
            // none created in the current month; the view then gets a null model.
            PayPal pay = null;
            if (Session[SessionVariables.ProjectID] != null)
            {
                int ProjectID = Convert.ToInt32(Session[SessionVariables.ProjectID]);
                var payPal = dbConnection.PayPal.Where(x => x.ProjectID == ProjectID);
                // Count() runs a query and only lets the month lookup run when the project has at
                // least one row.
                if (payPal != null && payPal.Count() > 0)
                {
                    // Both month and year are compared, so a row from the same month of an earlier
                    // year does not match. SingleOrDefault throws if two rows for the project fall
                    // in the current month.
                    pay = payPal.SingleOrDefault(x => x.CreatedDate.Month == DateTime.Now.Month && x.CreatedDate.Year == DateTime.Now.Year);
                }
            }
            return View(pay);
        }
        /// <summary>
        /// Code to check the current project status to continue with the payment
        /// </summary>
        /// <param name="pay"></param>
        /// <returns></returns>
        public ActionResult CheckPayment(PayPal pay)
        {
            try
            {
                // Needs both a logged-in user and a selected project. Otherwise no PayPal call is
                // made and the checkout view is shown again.
                if (Session[SessionVariables.UserID] != null && Session[SessionVariables.ProjectID] != null)
                {
                    // Create Paypal Service
                    NVPCallerServices paypalService = new NVPCallerServices();
                    // Signature credentials and the target environment come from appSettings, so
                    // sandbox or live is decided by configuration alone.
                    IAPIProfile profile = ProfileFactory.createSignatureAPIProfile();
                    profile.APIUsername = System.Configuration.ConfigurationManager.AppSettings["APIUserName"];
                    profile.APIPassword = System.Configuration.ConfigurationManager.AppSettings["APIPassword"];
                    profile.APISignature = System.Configuration.ConfigurationManager.AppSettings["APISignature"];
                    profile.Subject = "";
                    profile.Environment = System.Configuration.ConfigurationManager.AppSettings["Environment"];
                    paypalService.APIProfile = profile;
                    NVPCodec encoder = new NVPCodec();
                    encoder["METHOD"] = "SetExpressCheckout";
                    // The charge comes from the "Amount" appSetting, not from the posted model. A
                    // setting of "25" becomes 25.0 and is sent back as "25" in the three amount
                    // fields below.
                    double Amount = Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["Amount"]);
                    string strURL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/PayPal";
                    string strCheckOutURL = strURL + "/GetExpressCheckOutDetails";
                    string apiUrl = strURL + "/PayPalError";
                    encoder["RETURNURL"] = strCheckOutURL;
                    encoder["CANCELURL"] = apiUrl;
                    encoder["PAYMENTREQUEST_0_PAYMENTACTION"] = "Sale";
                    encoder["PAYMENTREQUEST_0_SHIPTONAME"] = "";
                    encoder["PAYMENTREQUEST_0_AMT"] = Convert.ToString(Amount);
                    encoder["PAYMENTREQUEST_0_CURRENCYCODE"] = "USD";
                    // The order total, item total and single line amount all use the same value,
                    // since the order has exactly one item with quantity 1.
                    encoder["PAYMENTREQUEST_0_ITEMAMT"] = Convert.ToString(Amount);

                    encoder["L_PAYMENTREQUEST_0_NAME0"] = "Ralrevio Upgrade Package";
                    // Assumes a project name is in session; ToString on a missing entry throws.
                    encoder["L_PAYMENTREQUEST_0_DESC0"] = "Project -" + Session[SessionVariables.ProjectName].ToString();
                    encoder["L_PAYMENTREQUEST_0_AMT0"] = Convert.ToString(Amount);
                    encoder["L_PAYMENTREQUEST_0_NUMBER0"] = "1001";
                    encoder["L_PAYMENTREQUEST_0_QTY0"] = "1";
                    string pStrrequestforNvp = encoder.Encode();
                    // Makes the SetExpressCheckout call. The raw name-value response is decoded so
                    // ACK and TOKEN can be read by key.
                    string pStresponsenvp = paypalService.Call(pStrrequestforNvp);
                    NVPCodec decoder = new NVPCodec();
                    decoder.Decode(pStresponsenvp);

                    if (decoder["ACK"] != null)
                    {
                        string strAckResponse = decoder["ACK"];
                        // Both Success and SuccessWithWarning count as accepted. Any other ACK, or
                        // a missing one, falls through to the error path.
                        if (strAckResponse == "Success" || strAckResponse == "SuccessWithWarning")
                        {
                            // The token is kept in session because GetExpressCheckOutDetails needs
                            // it to find this checkout after PayPal sends the buyer back.
                            Session[SessionVariables.PayPalToken] = decoder["TOKEN"];
                            // Sends the buyer to PayPal's approval page. The APIUrl setting must
                            // end with a slash for "cgi-bin/webscr" to join correctly.
                            string strRedirectURL = System.Configuration.ConfigurationManager.AppSettings["APIUrl"] + "cgi-bin/webscr?cmd=_express-checkout&token=" + decoder["TOKEN"];
                            Response.Redirect(strRedirectURL);
                            return View("PayPalSuccess");
                        }
                    }
                    // Clearing the token on failure makes a later call to
                    // GetExpressCheckOutDetails skip straight to the error view.
                    Session[SessionVariables.PayPalToken] = null;
                    return PayPalErrorView(decoder);
                }
                return View("PayPalCheckout");
            }
            catch (Exception)
            {
                throw;
            }
        }
        public ActionResult PayPalSuccess()
        {
            return View();
        }
        /// <summary>
        /// Target of the CANCELURL set in CheckPayment, reached when the buyer cancels on PayPal.
        /// </summary>
        public ActionResult PayPalError()
        {
            return View();
        }
        /// <summary>
        /// Code to view the Error that has occured the calling Paypal API
        /// </summary>
        /// <param name="decoder"></param>
        /// <returns></returns>
        public ActionResult PayPalErrorView(NVPCodec decoder)
        {
            // The PayPal calls in this controller always pass a decoder, which may be empty. An
            // empty decoder writes blank fields separated by line breaks.
            if (decoder != null)
            {
                // Only the first error entry (index 0) is shown. Values are HTML-encoded before
                // being written to the response ahead of the view output.
                Response.Write(HttpUtility.HtmlEncode(decoder["L_SEVERITYCODE0"]) + "<br/>");
                Response.Write(HttpUtility.HtmlEncode(decoder["L_ERRORCODE0"]) + "<br/>");
                Response.Write(HttpUtility.HtmlEncode(decoder["L_SHORTMESSAGE0"]) + "<br/>");
                Response.Write(HttpUtility.HtmlEncode(decoder["L_LONGMESSAGE0"]) + "<br/>");
            }
            return View("PayPalError");
        }
        /// <summary>
        /// Code to get the PayPal checkout details from the PayPal API
        /// </summary>
        /// <returns></returns>
        public ActionResult GetExpressCheckOutDetails()
        {
            try
            {
                NVPCallerServices paypalService = new NVPCallerServices();
                NVPCodec decoder = new NVPCodec();
                // Requires the token stored by CheckPayment and a project. Without them the method
                // ends at the error view with an empty decoder.
                if (Session[SessionVariables.PayPalToken] != null && Session[SessionVariables.ProjectID] != null)
                {
                    IAPIProfile profile = ProfileFactory.createSignatureAPIProfile();
                    profile.APIUsername = System.Configuration.ConfigurationManager.AppSettings["APIUserName"];
                    profile.APIPassword = System.Configuration.ConfigurationManager.AppSettings["APIPassword"];
                    profile.APISignature = System.Configuration.ConfigurationManager.AppSettings["APISignature"];
                    profile.Subject = "";
                    profile.Environment = System.Configuration.ConfigurationManager.AppSettings["Environment"];
                    paypalService.APIProfile = profile;
                    NVPCodec encoder = new NVPCodec();
                    encoder["METHOD"] = "GetExpressCheckoutDetails";
                    // Asks PayPal for the buyer and order details tied to the token from
                    // CheckPayment.
                    encoder["TOKEN"] = Session[SessionVariables.PayPalToken].ToString();
                    string pStrrequestforNvp = encoder.Encode();
                    string pStresponsenvp = paypalService.Call(pStrrequestforNvp);

                    decoder.Decode(pStresponsenvp);
                    if (decoder["ACK"] != null)
                    {
                        string strAckResponse = decoder["ACK"];
                        if (strAckResponse == "SuccessWithWarning" || strAckResponse == "Success")
                        {
                            // The decoded details are stored in session only when the returned
                            // token matches the session token. They are then read back as
                            // "decoders" for the payment call.
                            if (decoder["TOKEN"] == Session["PayPalToken"].ToString())
                            {
                                Session[SessionVariables.GetCheckoutDetails] = decoder;
                            }
                        }
                    }
                    NVPCallerServices service = new NVPCallerServices();
                    IAPIProfile profiles = ProfileFactory.createSignatureAPIProfile();
                    profiles.APIUsername = System.Configuration.ConfigurationManager.AppSettings["APIUserName"];
                    profiles.APIPassword = System.Configuration.ConfigurationManager.AppSettings["APIPassword"];
                    profiles.APISignature = System.Configuration.ConfigurationManager.AppSettings["APISignature"];
                    profiles.Subject = "";
                    profiles.Environment = System.Configuration.ConfigurationManager.AppSettings["Environment"];
                    service.APIProfile = profiles;
                    // Continues only when checkout details are in session, from this request or
                    // one earlier in the session.
                    if (Session[SessionVariables.GetCheckoutDetails] != null)
                    {
                        NVPCodec encoders = new NVPCodec();
                        NVPCodec decoders = (NVPCodec)Session[SessionVariables.GetCheckoutDetails];
                        // DoExpressCheckoutPayment completes the charge. The payer ID and amounts
                        // are copied from the details response, not recomputed, so the amount
                        // charged is the one approved on PayPal.
                        encoders["METHOD"] = "DoExpressCheckoutPayment";
                        encoders["TOKEN"] = Session[SessionVariables.PayPalToken].ToString();
                        encoders["PAYMENTREQUEST_0_PAYMENTACTION"] = "Sale";
                        encoders["PAYERID"] = decoders["PAYERID"];
                        encoders["PAYMENTREQUEST_0_AMT"] = decoders["PAYMENTREQUEST_0_AMT"];
                        encoders["PAYMENTREQUEST_0_CURRENCYCODE"] = decoders["PAYMENTREQUEST_0_CURRENCYCODE"];
                        encoders["PAYMENTREQUEST_0_ITEMAMT"] = decoders["PAYMENTREQUEST_0_ITEMAMT"];
                        encoders["PAYMENTREQUEST_0_SHIPPINGAMT"] = decoders["PAYMENTREQUEST_0_SHIPPINGAMT"];
                        encoders["PAYMENTREQUEST_0_SOFTDESCRIPTOR"] = "Ralrevio Upgrade Package";
                        encoders["PAYMENTREQUEST_0_SHIPTONAME"] = decoders["PAYMENTREQUEST_0_SHIPTONAME"];
                        encoders["L_PAYMENTREQUEST_0_NAME0"] = decoders["L_PAYMENTREQUEST_0_NAME0"];
                        encoders["L_PAYMENTREQUEST_0_AMT0"] = decoders["L_PAYMENTREQUEST_0_AMT0"];
                        encoders["L_PAYMENTREQUEST_0_NUMBER0"] = decoders["L_PAYMENTREQUEST_0_NUMBER0"];
                        encoders["L_PAYMENTREQUEST_0_QTY0"] = decoders["L_PAYMENTREQUEST_0_QTY0"];
                        encoders["VERSION"] = "65.1";
                        string strPayNVP = encoders.Encode();
                        string strPayRS = service.Call(strPayNVP);
                        NVPCodec decoderPay = new NVPCodec();
                        decoderPay.Decode(strPayRS);
                        if (decoderPay["ACK"] != null)
                        {
                            string strAckResponse = decoderPay["ACK"];
                            if (strAckResponse == "Success" || strAckResponse == "SuccessWithWarning")
                            {
                                // The payment is recorded only when PayPal acknowledges it and
                                // echoes the same token. Any other outcome drops to the error view
                                // at the end.
                                if (decoderPay["TOKEN"] == Session[SessionVariables.PayPalToken].ToString())
                                {
                                    Session[SessionVariables.PayPalExpChkOutFinal] = decoderPay;
                                    int ProjectID = 0;
                                    if (Session[SessionVariables.ProjectID] != null)
                                    {
                                        // The project is read again from session. ProjectID stays
                                        // 0 only if the session entry is missing.
                                        ProjectID = Convert.ToInt16(Session[SessionVariables.ProjectID]);
                                    }

                                    PayPal payPal = new PayPal();
                                    Models.Partial.PayPalDetails payPalDetails = new Models.Partial.PayPalDetails();
                                    // The name, line amount and currency come from the details
                                    // response decoded in this request. The address, email and
                                    // payer ID come from the session copy.
                                    payPalDetails.PayerName= payPal.PayerName = decoder["SALUTATION"] + " " + decoder["FIRSTNAME"] + " " + decoder["LASTNAME"];
                                    // When no user is in session, the record is saved with user ID
                                    // 1.
                                    int userID = Session[SessionVariables.UserID] == null ? 1 : Convert.ToInt16(Session[SessionVariables.UserID]);
                                    payPalDetails.UserID = payPal.UserID = userID;
                                    payPal.Amount= payPalDetails.Amount = decoder["L_PAYMENTREQUEST_0_AMT0"];
                                    payPal.Currency= payPalDetails.Currency = decoder["PAYMENTREQUEST_0_CURRENCYCODE"];
                                    payPalDetails.Address= payPal.Address = decoders["PAYMENTREQUEST_0_SHIPTOSTREET"] + "," + decoders["PAYMENTREQUEST_0_SHIPTOCITY"] + "," + decoders["PAYMENTREQUEST_0_SHIPTOSTATE"] + "," + decoders["PAYMENTREQUEST_0_SHIPTOZIP"];
                                    payPal.PayerEmail = decoders["EMAIL"];
                                    payPalDetails.ProjectID= payPal.ProjectID = ProjectID;
                                    // This CreatedDate is the value that PayPalCheckout matches by
                                    // month and year to find the current month's payment.
                                    payPalDetails.CreatedDate= payPal.CreatedDate = DateTime.Now;
                                    payPal.PayerID = decoders["PAYERID"];
                                    payPalDetails.ProjectName = Session[SessionVariables.ProjectName].ToString();
                                    // PayPalDetails is only the view model. Only the PayPal entity
                                    // is added to the context and saved.
                                    dbConnection.PayPal.Add(payPal);
                                    dbConnection.SaveChanges();
                                    // Read after SaveChanges so any key generated by the database
                                    // on insert is present.
                                    payPalDetails.PayPalID = payPal.PayPalID;
                                    // Clearing the token and stored responses means a repeated
                                    // visit to the return URL fails the session check and shows
                                    // the error view instead of charging again.
                                    ClearPayPalSessionVariables();
                                    return View("PayPalSuccess", payPalDetails);
                                }
                            }
                        }
                    }
                }
                return PayPalErrorView(decoder);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Code to clear data in session variables
        /// </summary>
        void ClearPayPalSessionVariables()
        {
            // Sets all three PayPal session entries to null together, so no partial checkout state
            // carries over into a new CheckPayment flow.
            Session[SessionVariables.PayPalToken] = null;
            Session[SessionVariables.GetCheckoutDetails] = null;
            Session[SessionVariables.PayPalExpChkOutFinal] = null;
        }
        public bool CheckUserForUpgrate()
        {
            if (Session[SessionVariables.ProjectID] != null && Session[SessionVariables.UserID] != null)
            {
                int ProjectID = Convert.ToInt16(Session[SessionVariables.ProjectID]);
                int UserID = Convert.ToInt16(Session[SessionVariables.UserID]);
            }
            return false;
        }
    #endregion
    }
}
