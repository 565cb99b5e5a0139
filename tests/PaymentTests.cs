/*
 * Tests subscription and payment flows in two ways. The unpaid tests drive the started site
 * through Site: they sign in, post forms as alternating field names and values, then check
 * redirects, page text and database rows. The paid tests use InProcess to build controllers in
 * this process, put into the session what the project form would have left there and call actions
 * directly. They then read what PaidServices received and what reached the database. xUnit creates
 * PaidServices once for this class, and it listens on its own background thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Profilo.Domain.Model;
using Ralrevio.Controllers;
using Ralrevio.DataManager;
using Ralrevio.Models;
using Ralrevio.Models.Common;
using Ralrevio.Models.Partial;
using Ralrevio.Models.Plans;
using Ralrevio.Models.Tables;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Subscription plan, PayPal checkout, cancelling a subscription. The unpaid answers come from the
    /// started site and the shared stand-ins; the paid paths run the controllers in this process against
    /// PaidServices, which the tests' App.config names as gateway, NVP API and IPN check.
    /// </summary>
    public class PaymentTests : IClassFixture<PaidServices>, IDisposable
    {
        /// <summary>
        /// The apostrophe stays HTML-encoded because the check runs against the raw markup the site
        /// returns.
        /// </summary>
        private const string Decline = "The credit card information you provided doesn&#39;t seem to be correct.";
        /// <summary>
        /// The class fixture xUnit passes to every test here; its Last shows what the controllers
        /// sent it.
        /// </summary>
        private readonly PaidServices paid;

        public PaymentTests(PaidServices paid)
        {
            this.paid = paid;
        }

        /// <summary>
        /// xUnit disposes the test instance after each test, so clearing the static context here
        /// keeps a controller built by InProcess from being seen by a later test.
        /// </summary>
        public void Dispose() => HttpContext.Current = null;

        /// <summary>
        /// Path of a redirect without its query: a Location of /Plan/Subscribe?x=1 gives
        /// /Plan/Subscribe. It throws a null reference if the response has no Location header.
        /// </summary>
        private static string Target(HttpResponseMessage redirect) => redirect.Headers.Location.OriginalString.Split('?')[0];

        /// <summary>
        /// Appends the first 12 hex digits of a new GUID, so "card" becomes card followed by 12 hex
        /// characters. Names and emails then do not collide with rows that earlier runs left in the
        /// shared database.
        /// </summary>
        private static string Unique(string what) => what + Guid.NewGuid().ToString("N").Substring(0, 12);

        // ---- unpaid, against the started site ----

        [Fact]
        public void CardSubscriptionShowsTheDeclineAndPayPalNotificationCalledInvalidSavesNothing()
        {
            var site = new Site();
            // SignIn returns the user's id, which is used below to look for a subscription row.
            int userId = site.SignIn(Unique("card") + "@example.test");
            string project = Unique("Unpaid");
            // Create on a new project only keeps the form and sends the user on to subscribe;
            // nothing is written before payment.
            var kept = KeepProjectOnSite(site, project);
            Assert.Equal("/Plan/Subscribe", Target(kept));

            // On the started site the gateway refuses the card, so the subscribe form comes back
            // with the decline text and a validation summary line.
            var card = site.Post("/Plan/SubscribeMe", "CardHolderName", "Pat Payer", "CardType", "Visa", "CardNumber", "4111111111111111",
                "ExpireInMonth", "5", "ExpireInYear", "2030", "CVV", "123", "Command", "AuthorizeNet");
            string body = Site.Body(card);
            Assert.Contains(Decline, body);
            Assert.Contains("<li>The transaction was unsuccessful.</li>", body);

            // The PayPal command renders a launch page that carries the kept project's name and a
            // return address ending in /Plan/Success.
            string launch = Site.Body(site.Post("/Plan/SubscribeMe", "Command", "PayPal"));
            Assert.Contains("value=\"" + project + "\"", launch);
            Assert.Contains("/Plan/Success\"", launch);
            // Posts the return the way PayPal would. The notification check does not verify it
            // here, so the user lands on the dashboard and neither the project nor a subscription
            // is written.
            var success = site.Post("/Plan/Success", "txn_id", "1", "item_name", project);
            Assert.Equal("/Home/DashBoard", Target(success));

            using (var db = new RalrevioEntity())
            {
                Assert.False(db.tbl_Project.Any(p => p.ProjectName == project));
                Assert.False(db.Tbl_Subscription.Any(s => s.UserID == userId));
            }
        }

        [Fact]
        public void PayPalCheckoutEndsOnTheErrorPageWithTheStandInsErrorLines()
        {
            var site = new Site();
            string email = Unique("checkout") + "@example.test";
            int userId = site.SignIn(email);
            // AddProject writes straight to the database, so the site's session does not know the
            // project until the second sign-in.
            int projectId = AddProject(userId, Unique("Checkout"), member: true);
            site.SignIn(email); // the project is now the user's session project

            // The checkout page's form posts to CheckPayment.
            Assert.Contains("action=\"/PayPal/CheckPayment\"", Site.Body(site.Get("/PayPal/PayPalCheckout")));
            string error = Site.Body(site.Post("/PayPal/CheckPayment"));
            // The refused NVP call ends on an error page that joins its lines with <br/> under an
            // Error heading, followed by the site's own failure message.
            Assert.StartsWith("Error<br/>10001<br/>Transaction refused<br/>The transaction was unsuccessful.<br/>", error);
            Assert.Contains("did not go through", error);
            // Going to the details action without a successful checkout shows the same failure
            // message.
            Assert.Contains("did not go through", Site.Body(site.Get("/PayPal/GetExpressCheckOutDetails")));
            // PayPal payments are stored through IxranorDbContext, not RalrevioEntity.
            using (var db = new IxranorDbContext())
                Assert.False(db.PayPal.Any(p => p.ProjectID == projectId));
        }

        [Fact]
        public void AccountSubscriptionActionsOnTheSite()
        {
            var site = new Site();
            int userId = site.SignIn(Unique("arb") + "@example.test");
            int projectId = AddProject(userId, Unique("Declined"), member: false);
            // A Subscribed row with a tick-based id, so CancelARB has a gateway subscription to
            // name.
            string arb = AddSubscription(userId, projectId);

            // The site's gateway refuses the cancel. CancelARB therefore answers JSON with
            // StatusCode 0 and the failure text in Data, and the row keeps its Subscribed status.
            var cancel = site.Get("/Account/CancelARB?ProjectID=" + projectId);
            Assert.Equal("{\"StatusCode\":0,\"Data\":[\"The transaction was unsuccessful.\"]}", Site.Body(cancel));
            using (var db = new RalrevioEntity())
                Assert.Equal("Subscribed", db.Tbl_Subscription.Single(s => s.ARBsubscriptionID == arb).SubscriptionStatus);

            // This action answers with the posted project id as plain text.
            Assert.Equal(projectId.ToString(), Site.Body(site.Post("/Account/CancelExistdateproject", "projectId", projectId.ToString())));
            // The eligibility check sends this user on to the subscribe page.
            Assert.Equal("/Plan/Subscribe", Target(site.Get("/Account/CheckSubscriptionEligibility")));
        }

        [Fact]
        public void CardSubscriptionAfterThreePayPalReturnsStillReachesTheGateway()
        {
            var site = new Site();
            site.SignIn(Unique("returns") + "@example.test");
            // Runs on a pool thread so the wait below can bound a request that hangs, rather than
            // stalling the whole run.
            var card = Task.Run(() =>
            {
                // Three PayPal returns without an item name; the card post after them must still
                // get an answer from the gateway.
                for (int i = 0; i < 3; i++)
                    site.Post("/Plan/Success", "txn_id", i.ToString());
                KeepProjectOnSite(site, Unique("Returns"));
                return site.Post("/Plan/SubscribeMe", "CardHolderName", "Pat Payer", "CardType", "Visa", "CardNumber", "4111111111111111",
                    "ExpireInMonth", "5", "ExpireInYear", "2030", "CVV", "123", "Command", "AuthorizeNet");
            });
            // Wait returns false after ten seconds if the site's calls have not finished, and the
            // assert then fails with this message instead of blocking.
            Assert.True(card.Wait(TimeSpan.FromSeconds(10)), "the site's calls to the billing host wait");
            Assert.Contains("<li>The transaction was unsuccessful.</li>", Site.Body(card.Result));
        }

        // ---- paid, in this process ----

        [Fact]
        public void CardSubscriptionWhenPaidSavesSubscriptionProjectSprintsTeamAndMailsTheInvoice()
        {
            // A fresh owner, member address and project name. The member address is not in
            // tbl_User yet, so the save has to add that user.
            string email = Unique("paid") + "@example.test", member = Unique("member") + "@example.test", name = Unique("Paid");
            int userId = AddUser(email);
            // A PlanController whose Session and Response point at the HttpContext that InProcess
            // has just made current.
            var plan = InProcess.Controller<PlanController>();
            // Leaves the session as a Create on the project form does before the plan page: model,
            // command and the date strings.
            KeepProject(plan.Session, userId, email, name, member);

            // Called with the card model and the AuthorizeNet command, as model binding would pass
            // them from the form post.
            var result = (RedirectToRouteResult)plan.SubscribeMe(new AuthorizeNETRequestModel
            {
                CardHolderName = "Pat Payer", CardType = "Visa", CardNumber = "4111111111111111", ExpireInMonth = 5, ExpireInYear = 2030, CVV = 123
            }, "AuthorizeNet");

            Assert.Equal("DashBoard", result.RouteValues["action"]);
            // The XML body the controller sent to the fixture's Authorize.Net path.
            string request = paid.Last("/authorizenet");
            Assert.Contains("<ARBCreateSubscriptionRequest", request);
            Assert.Contains("<name>test-login</name>", request);
            Assert.Contains("<cardNumber>4111111111111111</cardNumber>", request);
            // ExpireInMonth 5 is written as a two-digit month after the four-digit year.
            Assert.Contains("<expirationDate>2030-05</expirationDate>", request);
            Assert.DoesNotContain("[", request);
            using (var db = new RalrevioEntity())
            {
                var subscription = db.Tbl_Subscription.Single(s => s.UserID == userId);
                var project = db.tbl_Project.Single(p => p.ProjectName == name);
                // The stored subscription id is the one the fixture generated for this request.
                Assert.Equal(paid.LastSubscriptionId, subscription.ARBsubscriptionID);
                Assert.Equal("Subscribed", subscription.SubscriptionStatus);
                // Only the last four card digits are kept, and the CVV is stored as zero.
                Assert.Equal("XXXX XXXX 1111", subscription.CCNo);
                Assert.Equal(0, subscription.CVVNo);
                Assert.Equal(project.ProjectID, subscription.ProjectID);
                // The paying user becomes the project's creator.
                Assert.Equal(userId, project.CreatedBy);
                AssertSprintsAndTeam(db, project.ProjectID, member);
            }
            // Site.MailTo gives the mail sent to that address; the invoice names the project and
            // carries the gateway subscription id.
            string mail = Site.MailTo(email);
            Assert.Contains("Subject: " + name + " Invoice Details", mail);
            Assert.Contains(paid.LastSubscriptionId, mail);
            // On success the kept model leaves the session, and a message is left for the
            // dashboard.
            Assert.Null(plan.Session["ProjectModel"]);
            Assert.Equal("Project created successfully with subscription.", plan.Session["ProjectMessage"]);
        }

        [Fact]
        public void PayPalNotificationVerifiedSavesTheProjectWithoutSubscription()
        {
            string email = Unique("ipn") + "@example.test", member = Unique("member") + "@example.test", name = Unique("Verified");
            int userId = AddUser(email);
            // Passing a form makes the in-process request a POST, so Request.Form carries txn_id
            // and item_name to Success.
            var plan = InProcess.Controller<PlanController>("txn_id=1&item_name=" + name);
            KeepProject(plan.Session, userId, email, name, member);

            Assert.Equal("DashBoard", ((RedirectToRouteResult)plan.Success()).RouteValues["action"]);
            // Success posts the form it received back to the check with cmd=_notify-validate
            // appended, and the fixture answers VERIFIED.
            Assert.Equal("txn_id=1&item_name=" + name + "&cmd=_notify-validate", paid.Last("/paypal/ipn"));
            using (var db = new RalrevioEntity())
            {
                var project = db.tbl_Project.Single(p => p.ProjectName == name);
                AssertSprintsAndTeam(db, project.ProjectID, member);
                // The project and its sprints, team, milestone, stakeholder and persona are
                // written, but a PayPal notification creates no subscription row.
                Assert.False(db.Tbl_Subscription.Any(s => s.ProjectID == project.ProjectID));
            }
            Assert.Null(plan.Session["ProjectModel"]);
        }

        [Fact]
        public void CancelDropsTheKeptProjectAndSaysSo()
        {
            var plan = InProcess.Controller<PlanController>();
            // User 1 and these addresses only fill the session; Cancel writes nothing to the
            // database.
            KeepProject(plan.Session, 1, "x@example.test", Unique("Dropped"), "y@example.test");

            // Cancel removes the kept model and command and leaves an explanation for the
            // dashboard.
            Assert.Equal("DashBoard", ((RedirectToRouteResult)plan.Cancel()).RouteValues["action"]);
            Assert.Null(plan.Session["ProjectModel"]);
            Assert.Null(plan.Session["Command"]);
            Assert.Equal("Project could not created, due to you cancelled the subscription", plan.Session["ProjectMessage"]);
        }

        [Fact]
        public void CancelARBWhenTheGatewayAcceptsMarksTheSubscriptionCancelled()
        {
            int userId = AddUser(Unique("cancel") + "@example.test");
            int projectId = AddProject(userId, Unique("Cancelled"), member: false);
            string arb = AddSubscription(userId, projectId);
            var account = InProcess.Controller<AccountController>();
            // CancelARB takes the acting user from the session and records it as the project's
            // modifier.
            account.Session["UserID"] = userId;

            // CancelARB returns a JsonResult whose Data is a ResponseModel.
            var answer = (ResponseModel)account.CancelARB(projectId).Data;

            // 1 marks success, against the 0 that the refused cancel gets on the started site.
            Assert.Equal(1, answer.StatusCode);
            Assert.Equal("Subscription cancelled successfully", answer.Data);
            string request = paid.Last("/authorizenet");
            Assert.Contains("<ARBCancelSubscriptionRequest", request);
            // The cancel request names the subscription by the id stored in the row.
            Assert.Contains("<subscriptionId>" + arb + "</subscriptionId>", request);
            using (var db = new RalrevioEntity())
            {
                var subscription = db.Tbl_Subscription.Single(s => s.ARBsubscriptionID == arb);
                Assert.Equal("Cancelled", subscription.SubscriptionStatus);
                // Cancelling sets the status to Cancelled and stamps CancelledOn.
                Assert.NotNull(subscription.CancelledOn);
                Assert.Equal(userId, db.tbl_Project.Single(p => p.ProjectID == projectId).ModifiedBy);
            }
        }

        [Fact]
        public void PayPalExpressCheckoutWhenPaidRecordsThePaymentOfTheSessionProject()
        {
            int userId = AddUser(Unique("express") + "@example.test");
            string name = Unique("Upgrade");
            int projectId = AddProject(userId, name, member: true);
            var payPal = InProcess.Controller<PayPalController>();
            payPal.Session["UserID"] = userId;
            // PayPalController reads user, project id and project name from the session, which
            // AddProject does not fill.
            payPal.Session["ProjectID"] = projectId;
            payPal.Session["ProjectName"] = name;

            // SetExpressCheckout gets a new token from the fixture. The controller then redirects
            // to the fixture's webscr path with that token and keeps the token in the session.
            payPal.CheckPayment(null);
            Assert.Equal("http://127.0.0.1:8095/paypal/cgi-bin/webscr?cmd=_express-checkout&token=" + paid.LastToken, payPal.Response.RedirectLocation);
            Assert.Equal(paid.LastToken, payPal.Session["PayPalToken"]);
            // Using the token from the session, GetExpressCheckoutDetails reads the fixture's
            // payer details and writes a PayPal row.
            var done = (ViewResult)payPal.GetExpressCheckOutDetails();

            Assert.Equal("PayPalSuccess", done.ViewName);
            var details = (PayPalDetails)done.Model;
            using (var db = new IxranorDbContext())
            {
                var row = db.PayPal.Single(p => p.ProjectID == projectId);
                Assert.Equal(details.PayPalID, row.PayPalID);
                // The payer name joins salutation, first name and last name with spaces; amount
                // and currency come from the PAYMENTREQUEST_0 fields.
                Assert.Equal("Mr Pat Payer", row.PayerName);
                Assert.Equal("10", row.Amount);
                Assert.Equal("USD", row.Currency);
                // Street, city, state and zip are joined with commas and no spaces.
                Assert.Equal("1 Main St,Springfield,IL,62701", row.Address);
                Assert.Equal("pat@example.test", row.PayerEmail);
                Assert.Equal(userId, row.UserID);
            }
            // The token leaves the session once the payment is recorded.
            Assert.Null(payPal.Session["PayPalToken"]);
            // After the payment, PayPalCheckout's model is the recorded PayPal row.
            Assert.Equal(details.PayPalID, ((Ralrevio.Models.Tables.PayPal)((ViewResult)payPal.PayPalCheckout()).Model).PayPalID);
        }

        [Fact]
        public void SaveProjectCreatesOnlyANewProjectAndSkipsBlankNames()
        {
            string name = Unique("Rules"), member = Unique("member") + "@example.test";
            int userId = AddUser(Unique("rules") + "@example.test");
            var plan = InProcess.Controller<PlanController>();
            KeepProject(plan.Session, userId, "x@example.test", name, member);
            // The same ProjectDetails object the session holds, so the changes below are what
            // SaveProject receives.
            var model = (ProjectDetails)plan.Session["ProjectModel"];

            // A nonzero ProjectID with Create, then a zero ProjectID with Edit: neither
            // combination writes a project.
            model.ProjectID = 7;
            plan.SaveProject(model, "Create", "2027-01-04", "2027-01-18", 0);
            model.ProjectID = 0;
            plan.SaveProject(model, "Edit", "2027-01-04", "2027-01-18", 0);
            using (var db = new RalrevioEntity())
                Assert.False(db.tbl_Project.Any(p => p.ProjectName == name));

            // Rows whose names are blank, null and empty. The Single lookups in
            // AssertSprintsAndTeam would fail if any of them were saved beside the named rows.
            model.Milestones.Add(new Milestone { Name = " " });
            model.KeyStakeholder.Add(new KeyStakeholder());
            model.Persona.Add(new Persona { Name = "" });
            // With ProjectID 0 and Back the project is written, along with only the rows that have
            // names.
            plan.SaveProject(model, "Back", "2027-01-04", "2027-01-18", 0);
            using (var db = new RalrevioEntity())
                AssertSprintsAndTeam(db, db.tbl_Project.Single(p => p.ProjectName == name).ProjectID, member);
        }

        // ---- helpers ----

        private static HttpResponseMessage KeepProjectOnSite(Site site, string name) => site.Post("/Project/SaveProject",
            "ProjectName", name, "Iteration", "2", "IterationDuration", "1 Week", "StartDate", "2027-01-04", "EndDate", "2027-01-18", "ScaleID", "1",
            "Command", "Create", "Login[0].UserMailID", Unique("member") + "@example.test", "Login[0].UserName", "Member",
            "Milestones[0].Name", "M1", "KeyStakeholder[0].Name", "K1", "Persona[0].Name", "P1");

        /// <summary>
        /// Fills the session keys the plan actions read for a new project: two one-week iterations,
        /// one team member, and one milestone, stakeholder and persona.
        /// </summary>
        private static void KeepProject(HttpSessionStateBase session, int userId, string email, string name, string member)
        {
            session["UserID"] = userId;
            session["LoginUsersEmail"] = email;
            // Kept as a ProjectDetails, which the tests cast back out of the session.
            session["ProjectModel"] = new ProjectDetails
            {
                ProjectName = name, Iteration = "2", IterationDuration = "1 Week", StartDate = new DateTime(2027, 1, 4), EndDate = new DateTime(2027, 1, 18), ScaleID = 1,
                Login = new List<Login> { new Login { UserMailID = member, UserName = "Member" } },
                Milestones = new List<Milestone> { new Milestone { Name = "M1", MilestoneDate = new DateTime(2027, 1, 10) } },
                KeyStakeholder = new List<KeyStakeholder> { new KeyStakeholder { Name = "K1" } },
                Persona = new List<Persona> { new Persona { Name = "P1" } }
            };
            session["Command"] = "Create";
            session["StartDate"] = "2027-01-04";
            session["EndDate"] = "2027-01-18";
        }

        /// <summary>
        /// Checks what saving a KeepProject model writes. Two one-week iterations give Sprint 1
        /// starting on the start date and Sprint 2 seven days later; the second ends on the end
        /// date, fourteen days after the start.
        /// </summary>
        private static void AssertSprintsAndTeam(RalrevioEntity db, int projectId, string member)
        {
            var sprints = db.tbl_Project_Sprints.Where(s => s.ProjectID == projectId).OrderBy(s => s.StartDate).ToList();
            Assert.Equal(new[] { "Sprint 1", "Sprint 2" }, sprints.Select(s => s.SprintName));
            Assert.Equal(new[] { new DateTime(2027, 1, 4), new DateTime(2027, 1, 11) }, sprints.Select(s => s.StartDate));
            Assert.Equal(new DateTime(2027, 1, 18), sprints[1].EndDate);
            // Single fails unless exactly one user has the member address, which shows the save
            // added that user once.
            int memberId = db.tbl_User.Single(u => u.UserMailID == member).UserID;
            Assert.True(db.tbl_Project_TeamMembers.Any(t => t.ProjectID == projectId && t.UserID == memberId));
            // These Single calls also fail if a row with a blank name was saved beside the named
            // one.
            Assert.Equal("M1", db.tbl_Project_MileStone.Single(m => m.ProjectID == projectId).MileStoneName);
            Assert.Equal("K1", db.tbl_Project_StakeHolders.Single(k => k.ProjectID == projectId).StakeHolderName);
            Assert.Equal("P1", db.tbl_Project_Persona.Single(p => p.ProjectID == projectId).PersonaName);
        }

        /// <summary>
        /// Adds a user row directly; SaveChanges fills in the generated UserID that is returned.
        /// </summary>
        private static int AddUser(string email)
        {
            using (var db = new RalrevioEntity())
            {
                var user = new tbl_User { UserMailID = email, UserName = "Pat Payer" };
                db.tbl_User.Add(user);
                db.SaveChanges();
                return user.UserID;
            }
        }

        private static int AddProject(int userId, string name, bool member)
        {
            using (var db = new RalrevioEntity())
            {
                // Saved before the team row so that the generated ProjectID exists when the team
                // row refers to it.
                var project = new tbl_Project { ProjectName = name, StartDate = DateTime.Now, EndDate = DateTime.Now, CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true };
                db.tbl_Project.Add(project);
                db.SaveChanges();
                // member adds the owner as an active team member of the project.
                if (member)
                {
                    db.tbl_Project_TeamMembers.Add(new tbl_Project_TeamMembers { ProjectID = project.ProjectID, UserID = userId, CreatedBy = userId, CreatedOn = DateTime.Now, IsActive = true });
                    db.SaveChanges();
                }
                return project.ProjectID;
            }
        }

        private static string AddSubscription(int userId, int projectId)
        {
            // The tick count serves as the gateway subscription id, the same form PaidServices
            // uses for LastSubscriptionId.
            string arb = DateTime.UtcNow.Ticks.ToString();
            using (var db = new RalrevioEntity())
            {
                // The card is stored masked, as a paid subscription leaves it.
                db.Tbl_Subscription.Add(new Tbl_Subscription { UserID = userId, ProjectID = projectId, ARBsubscriptionID = arb, SubscriptionStatus = "Subscribed", CCNo = "XXXX XXXX 1111", ExpireInMonth = 5, ExpireInYear = 2030, SubscribedOn = DateTime.UtcNow, Active = true });
                db.SaveChanges();
            }
            return arb;
        }
    }

    /// <summary>Authorize.Net, PayPal's NVP API and its notification check answering paid, on the address the tests' App.config gives them.</summary>
    public sealed class PaidServices : IDisposable
    {
        /// <summary>
        /// One listener on the fixed address the tests' settings point the services at; the thread
        /// started below serves requests one at a time.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Each request is stored as its path, a space, then its body. The listener thread and the
        /// tests both use this list, so every access locks it.
        /// </summary>
        private readonly List<string> requests = new List<string>();
        /// <summary>
        /// Ids from the latest Authorize.Net answer and the latest SetExpressCheckout answer, for
        /// tests to compare with what was saved.
        /// </summary>
        public string LastSubscriptionId, LastToken;

        public PaidServices()
        {
            listener.Prefixes.Add("http://127.0.0.1:8095/");
            listener.Start();
            // A background thread, so it does not keep the test process alive.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, and that ends the loop.
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The body of the last request to this path.</summary>
        public string Last(string path)
        {
            // Matching on the path plus a space keeps /paypal from matching /paypal/ipn. For
            // example, the entry "/paypal/ipn txn_id=1" gives txn_id=1. Last throws
            // InvalidOperationException if no request to that path has arrived.
            lock (requests)
                return requests.Last(r => r.StartsWith(path + " ")).Substring(path.Length + 1);
        }

        private void Answer(HttpListenerContext context)
        {
            // Reads the whole request body before choosing an answer.
            string path = context.Request.Url.AbsolutePath, body = new StreamReader(context.Request.InputStream).ReadToEnd(), answer;
            lock (requests)
                requests.Add(path + " " + body);
            // NVP calls name their method in a form-encoded body; the parse result is not used for
            // the XML gateway request.
            var nvp = HttpUtility.ParseQueryString(body);
            // Every Authorize.Net request gets Ok with a new subscription id, whether it creates
            // or cancels.
            if (path == "/authorizenet")
            {
                // A tick count, so each call gets a new id.
                LastSubscriptionId = DateTime.UtcNow.Ticks.ToString();
                answer = "<?xml version=\"1.0\" encoding=\"utf-8\"?><ARBResponse xmlns=\"AnetApi/xml/v1/schema/AnetApiSchema.xsd\"><messages><resultCode>Ok</resultCode>"
                    + "<message><code>I00001</code><text>Successful.</text></message></messages><subscriptionId>" + LastSubscriptionId + "</subscriptionId></ARBResponse>";
            }
            else if (path == "/paypal/ipn")
                answer = "VERIFIED";
            else if (nvp["METHOD"] == "SetExpressCheckout")
                answer = "ACK=Success&TOKEN=" + (LastToken = "EC-" + DateTime.UtcNow.Ticks);
            else if (nvp["METHOD"] == "GetExpressCheckoutDetails")
                answer = "ACK=Success&TOKEN=" + nvp["TOKEN"] + "&PAYERID=PAYER1&SALUTATION=Mr&FIRSTNAME=Pat&LASTNAME=Payer&EMAIL=pat%40example.test"
                    + "&PAYMENTREQUEST_0_AMT=10&PAYMENTREQUEST_0_ITEMAMT=10&PAYMENTREQUEST_0_CURRENCYCODE=USD&L_PAYMENTREQUEST_0_AMT0=10&L_PAYMENTREQUEST_0_QTY0=1"
                    + "&PAYMENTREQUEST_0_SHIPTOSTREET=1+Main+St&PAYMENTREQUEST_0_SHIPTOCITY=Springfield&PAYMENTREQUEST_0_SHIPTOSTATE=IL&PAYMENTREQUEST_0_SHIPTOZIP=62701";
            else
                answer = "ACK=Success&TOKEN=" + nvp["TOKEN"];
            // The content length is set before writing, and Close then ends the response.
            byte[] data = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        public void Dispose() => listener.Close();
    }

    /// <summary>A request to the web application in this process: its files under 001_Ralrevio/src, a session, HttpContext.Current.</summary>
    internal sealed class InProcess : SimpleWorkerRequest
    {
        /// <summary>
        /// The web application's folder, two levels above the test output directory.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../001_Ralrevio/src/"));

        /// <summary>
        /// The form bytes, or null for a GET with no body.
        /// </summary>
        private readonly byte[] body;

        /// <summary>
        /// The application sits at /, with an empty page and query, and output goes to a
        /// StringWriter. The form is encoded as ASCII, so it must already be URL-encoded.
        /// </summary>
        private InProcess(string form) : base("/", Root, "", "", new StringWriter()) { body = form == null ? null : Encoding.ASCII.GetBytes(form); }

        // A form body, when given, posted as application/x-www-form-urlencoded.
        public override string GetHttpVerbName() => body == null ? base.GetHttpVerbName() : "POST";
        /// <summary>
        /// Only Content-Length and Content-Type change when a body is given; every other header
        /// comes from the base request.
        /// </summary>
        public override string GetKnownRequestHeader(int index) => body == null ? base.GetKnownRequestHeader(index)
            : index == HeaderContentLength ? body.Length.ToString() : index == HeaderContentType ? "application/x-www-form-urlencoded" : base.GetKnownRequestHeader(index);
        /// <summary>
        /// The body is handed over whole, so ASP.NET does not ask the worker request to read any
        /// more.
        /// </summary>
        public override byte[] GetPreloadedEntityBody() => body;
        public override bool IsEntireEntityBodyIsPreloaded() => body != null;

        /// <summary>
        /// Maps virtual paths under Root: ~/Views/Plan gives Root followed by Views/Plan.
        /// </summary>
        public override string MapPath(string virtualPath) => Path.Combine(Root, virtualPath.TrimStart('~', '/'));

        /// <summary>
        /// Builds T over a fresh in-process request. HttpContext.Current stays set until the test's
        /// Dispose clears it or a later call replaces it.
        /// </summary>
        public static T Controller<T>(string form = null) where T : Controller, new()
        {
            // Tells the ASP.NET runtime the application's virtual and physical roots before the
            // first HttpContext is created.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", Root);
            // On Mono the first HttpContext swaps ConfigurationManager over to System.Web's reader, which misses the tests' App.config: swap it back.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object testConfig = configSystem.GetValue(null);
            var context = new HttpContext(new InProcess(form));
            configSystem.SetValue(null, testConfig);
            // A new, writable, in-process session with a 20-minute timeout, so controller.Session
            // works without the session module.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            var controller = new T();
            // Empty route data, since the tests call actions directly and nothing is routed.
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
            return controller;
        }
    }
}
