/*
 * Exercises the site's OnlineHub over real SignalR connections. Each Browser opens a long-polling
 * connection, records every callback the hub sends to it, and lets a test wait for the next call
 * of one callback by name. Tests announce browsers with newUserOnline, invoke hub methods, and
 * check which browsers are told what and what GetOnlineUsers reports. One test signs two users in
 * through Site instead and runs a Node script against the real dashboards, reading its JSON
 * output.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>OnlineHub through real SignalR connections to the started site. The hub's list is shared by the
    /// whole site, so every client has its own e-mail.</summary>
    public class HubTests
    {
        /// <summary>A browser's connection to OnlineHub; keeps every callback the hub makes on it.</summary>
        private class Browser : IDisposable
        {
            private readonly HubConnection connection = new HubConnection(Site.Web + "/");
            /// <summary>
            /// Each entry pairs a callback name with its arguments. The queue is concurrent because
            /// Received fires on SignalR threads while the test thread drains it.
            /// </summary>
            private readonly ConcurrentQueue<Tuple<string, JArray>> calls = new ConcurrentQueue<Tuple<string, JArray>>();
            public readonly IHubProxy Hub;
            public readonly string Name, Email;

            public Browser(string name)
            {
                Name = name;
                Email = name + Guid.NewGuid().ToString("N") + "@hub.test";
                Hub = connection.CreateHubProxy("OnlineHub");
                // Every handler is registered before Start, so no early call is missed. Each loop
                // iteration has its own callback variable, so each handler records its own name.
                foreach (string callback in new[] { "displayOnlineUsers", "showUsersOnLine", "removeOnlineUser", "removeUser", "addOnlineUser" })
                    Hub.Subscribe(callback).Received += args => calls.Enqueue(Tuple.Create(callback, new JArray(args)));
                // Server-sent events do not get through nginx's FastCGI buffering; long polling does (the default client falls back to it).
                connection.Start(new LongPollingTransport()).Wait();
            }

            public Browser Announce()
            {
                // Sends name, address and a picture name built from the name; Wait blocks until
                // the server has handled the call.
                Hub.Invoke("newUserOnline", Name, Email, Name + ".png").Wait();
                return this;
            }

            public string Entry => Name + "," + Email + "," + Name + ".png";

            /// <summary>The arguments of the next call of this callback, waiting for it; null if none comes.</summary>
            public JArray Next(string callback, int milliseconds = 10000)
            {
                var clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < milliseconds)
                {
                    var skipped = new ConcurrentQueue<Tuple<string, JArray>>();
                    JArray found = null;
                    while (calls.TryDequeue(out var call))
                        if (found == null && call.Item1 == callback) found = call.Item2; else skipped.Enqueue(call);
                    foreach (var call in skipped) calls.Enqueue(call);
                    if (found != null) return found;
                    Thread.Sleep(50);
                }
                // Tests pass a short wait and expect null to show that a callback never reaches
                // this browser.
                return null;
            }

            public string[] OnlineUsers()
            {
                Hub.Invoke("GetOnlineUsers", Email).Wait();
                // The hub answers the caller through displayOnlineUsers, whose first argument is
                // the list.
                return Next("displayOnlineUsers")[0].ToObject<string[]>();
            }

            public void Dispose() => connection.Stop();
        }

        [Fact]
        public void NewUserOnlineListsEachToTheOtherInGetOnlineUsersButNotToItself()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce())
            {
                // Bob announces twice; Assert.Single below requires him to appear once in Ann's
                // list even so.
                bob.Announce();
                string[] annSees = ann.OnlineUsers(), bobSees = bob.OnlineUsers();
                Assert.Single(annSees, bob.Entry);
                Assert.DoesNotContain(annSees, u => u.Contains(ann.Email));
                Assert.Single(bobSees, ann.Entry);
                Assert.DoesNotContain(bobSees, u => u.Contains(bob.Email));
            }
        }

        [Fact]
        public void GetUsersListsOnlyTheNamedUsersOnlineOtherThanTheCaller()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce(), cid = new Browser("Cid").Announce(), dan = new Browser("Dan").Announce())
            {
                // The list names Ann herself and an unknown address, and leaves out Dan, who is
                // online; only Bob and Cid may come back, sorted so order does not matter.
                ann.Hub.Invoke("getUsers", string.Join(",", ann.Email, bob.Email, cid.Email, "nobody@hub.test"), ann.Email).Wait();
                var users = ann.Next("displayOnlineUsers")[0].ToObject<string[]>();
                Assert.Equal(new[] { bob.Entry, cid.Entry }, users.OrderBy(u => u));
            }
        }

        [Fact]
        public void ShowUsersCountSendsEveryoneTheCountOfOthersOnline()
        {
            // Bob is connected but not announced, yet receives the broadcast count too.
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob"))
            {
                ann.Hub.Invoke("ShowUsersCount").Wait();
                // Other tests share the hub, so counts are compared with this baseline rather than
                // fixed numbers.
                int before = ann.Next("showUsersOnLine")[0].Value<int>();
                Assert.Equal(before, bob.Next("showUsersOnLine")[0].Value<int>());
                bob.Announce();
                ann.Hub.Invoke("ShowUsersCount").Wait();
                // Once Bob has announced, both browsers receive a count one higher.
                Assert.Equal(before + 1, bob.Next("showUsersOnLine")[0].Value<int>());
                Assert.Equal(before + 1, ann.Next("showUsersOnLine")[0].Value<int>());
            }
        }

        [Fact]
        public void DisconnectUserTakesTheCallerOffAndTellsTheOthers()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce())
            {
                // Bob asks for the count to get a baseline; his own copy is drained next so a
                // later Next sees only the count sent after Ann leaves.
                bob.Hub.Invoke("ShowUsersCount").Wait();
                int before = ann.Next("showUsersOnLine")[0].Value<int>();
                bob.Next("showUsersOnLine");
                ann.Hub.Invoke("DisconnectUser").Wait();
                Assert.Equal(ann.Email, bob.Next("removeOnlineUser")[0].Value<string>());
                // Only the other browsers are told; Ann receives nothing within a second.
                Assert.Null(ann.Next("removeOnlineUser", 1000));
                Assert.Equal(before - 1, bob.Next("showUsersOnLine")[0].Value<int>());
                Assert.DoesNotContain(bob.OnlineUsers(), u => u.Contains(ann.Email));
                // Ann's connection stays open, so she can still ask and sees Bob.
                Assert.Single(ann.OnlineUsers(), bob.Entry);
            }
        }

        [Fact]
        public void RemoveOnlineUserTakesTheUserOffAndTellsTheOthers()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce())
            {
                // Bob takes himself off with his own address; only the others receive removeUser.
                bob.Hub.Invoke("removeOnlineUser", bob.Email).Wait();
                Assert.Equal(bob.Email, ann.Next("removeUser")[0].Value<string>());
                Assert.Null(bob.Next("removeUser", 1000));
                Assert.DoesNotContain(ann.OnlineUsers(), u => u.Contains(bob.Email));
            }
        }

        [Fact]
        public void AddUserTellsTheOthersOfTheCallerAndItsProjects()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce())
            {
                // The project ids go as one comma-separated string; Bob receives Ann's name,
                // address and picture, then the ids as an array.
                ann.Hub.Invoke("addUser", ann.Email, "3,7").Wait();
                var args = bob.Next("addOnlineUser");
                Assert.Equal(new[] { "Ann", ann.Email, "Ann.png" }, args.Take(3).Select(a => a.Value<string>()));
                Assert.Equal(new[] { "3", "7" }, args[3].ToObject<string[]>());
                Assert.Null(ann.Next("addOnlineUser", 1000));
            }
        }

        [Fact]
        public void DashboardListsTheOtherSignedInUserWithTheCountAndDropsItWhenItSignsOut()
        {
            Site ann = new Site(), bob = new Site();
            string annEmail = "ann" + Guid.NewGuid().ToString("N") + "@hub.test", bobEmail = "bob" + Guid.NewGuid().ToString("N") + "@hub.test";
            ann.SignIn(annEmail);
            bob.SignIn(bobEmail);
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Node runs Dashboard.js from the test output folder with the site address, then each
            // user's cookie header and address; NODE_PATH points it at the npm modules under obj.
            var node = new ProcessStartInfo("node", string.Join(" ", "Dashboard.js", Site.Web, ann.Cookies.GetCookieHeader(new Uri(Site.Web)), annEmail, bob.Cookies.GetCookieHeader(new Uri(Site.Web)), bobEmail))
            { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            node.EnvironmentVariables["NODE_PATH"] = Path.Combine(folder, "../obj/npm/node_modules");
            // ReadToEnd returns once the script closes its output; before.a and before.b are what
            // each user's dashboard showed, after is Ann's later view.
            var shown = JObject.Parse(Process.Start(node).StandardOutput.ReadToEnd());

            JToken annSaw = shown["before"]["a"], bobSaw = shown["before"]["b"], annSees = shown["after"];
            Assert.Contains("Test User (" + bobEmail + ")", annSaw["users"].Values<string>());
            Assert.Contains("Test User (" + annEmail + ")", bobSaw["users"].Values<string>());
            // The count shown must equal the number of users listed.
            Assert.Equal(annSaw["users"].Count(), (int)annSaw["count"]);
            Assert.Equal(bobSaw["users"].Count(), (int)bobSaw["count"]);
            Assert.DoesNotContain("Test User (" + bobEmail + ")", annSees["users"].Values<string>());
            Assert.Equal((int)annSaw["count"] - 1, (int)annSees["count"]);
            // By the end Bob's session no longer opens the dashboard, and Ann's count dropped by
            // one.
            Assert.Equal("/", bob.Get("/Home/DashBoard").Headers.Location.OriginalString);
        }

        [Fact]
        public void AddToGroupAndRemoveFromGroupAnswerForOnlineAndUnknownUsers()
        {
            using (Browser ann = new Browser("Ann").Announce(), bob = new Browser("Bob").Announce())
            {
                // There are no assertions: the test passes if all four calls, for an online and an
                // unknown address, complete, since Wait throws when the hub call fails.
                ann.Hub.Invoke("AddToGroup", bob.Email).Wait();
                ann.Hub.Invoke("RemoveFromGroup", bob.Email).Wait();
                ann.Hub.Invoke("AddToGroup", "nobody@hub.test").Wait();
                ann.Hub.Invoke("RemoveFromGroup", "nobody@hub.test").Wait();
            }
        }
    }
}
