/*
 * Tracks online users for a SignalR hub in a static in-memory list and pushes presence changes to
 * connected clients. The list is created on the first OnConnected, so newUserOnline does nothing
 * before any connection has been made. Clients register with newUserOnline, query with
 * GetOnlineUsers or getUsers, announce themselves with addUser, and leave through DisconnectUser
 * or removeOnlineUser.
 */
using System;
using System.Data.Entity;
using System.Web.Security;
using Microsoft.AspNet.SignalR;
using System.Linq;
using Ralrevio.DataManager.Objects;
using Microsoft.AspNet.SignalR.Hubs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ralrevio
{
    public class OnlineHub : Hub
    {
        /// <summary>
        /// Static because SignalR creates a new hub instance per call, so this list is what every
        /// connection and call sees.
        /// </summary>
        static List<OnlineUsers> onlineUsers;
        /// <summary>
        /// Overwritten on each new registration, so it holds the most recently registered email
        /// across all connections.
        /// </summary>
        public static string EmailID;
        public override Task OnConnected()
        {
            if (onlineUsers == null)
            {
                onlineUsers = new List<OnlineUsers>();
            }

            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            return base.OnDisconnected(stopCalled);
        }

        public override Task OnReconnected()
        {
            return base.OnReconnected();
        }

        public void DisconnectUser()
        {
            // This local shadows the static field and is the email registered for the calling
            // connection, or null if the connection never registered.
            string EmailID = onlineUsers.Where(x => x.ConnectionID == Context.ConnectionId).Select(x => x.EmailID).SingleOrDefault();
            onlineUsers.Remove(onlineUsers.Where(x => x.EmailID == EmailID).SingleOrDefault());
            Clients.Others.removeOnlineUser(EmailID);
            // Broadcasts the count after the removal above.
            ShowUsersCount();
        }

        public void AddToGroup(string user)
        {
            OnlineUsers onlineUser = onlineUsers.Where(x => x.EmailID == user).SingleOrDefault();
            if (onlineUser != null)
            {
                // Adds the named user's connection to a group named after the caller's email, so
                // the caller can message that group.
                Groups.Add(onlineUser.ConnectionID, onlineUsers.Where(x => x.ConnectionID == Context.ConnectionId).Select(x => x.EmailID).SingleOrDefault());
            }
        }

        public void RemoveFromGroup(string user)
        {
            OnlineUsers onlineUser = onlineUsers.Where(x => x.EmailID == user).SingleOrDefault();
            if (onlineUser != null)
            {
                Groups.Remove(onlineUser.ConnectionID, onlineUsers.Where(x => x.ConnectionID == Context.ConnectionId).Select(x => x.EmailID).SingleOrDefault());
            }
        }

        public void newUserOnline(string Name, string Email, string imgUrl)
        {
            if (onlineUsers != null)
            {
                // Only the first registration for an email is stored; a later connection with the
                // same email keeps the earlier connection id.
                if (onlineUsers.Where(x => x.EmailID == Email).SingleOrDefault() == null)
                {
                    EmailID = Email;
                    onlineUsers.Add(new OnlineUsers(Name, Email, Context.ConnectionId, imgUrl));
                }
            }
        }

        public void GetOnlineUsers(string Email)
        {
            List<string> items = new List<string>();
            foreach (OnlineUsers onlineUser in onlineUsers)
            {
                if (onlineUser.EmailID != Email)
                {
                    // Each entry is "name,email,imgUrl" in one comma-joined string that the client
                    // splits.
                    items.Add(onlineUser.FullName + "," + onlineUser.EmailID + "," + onlineUser.imgUrl);
                }                
            }
            Clients.Caller.displayOnlineUsers(items.ToArray());
        }

        public void removeOnlineUser(string Email)
        {
            OnlineUsers onlineUser = onlineUsers.Where(x => x.EmailID == Email).SingleOrDefault();
            if (onlineUser != null)
            {
                onlineUsers.Remove(onlineUser);
                Clients.Others.removeUser(Email);
            }
        }

        public void ShowUsersCount()
        {            
            // Subtracts one from the list size, so 3 registered users are shown as 2 to every
            // client.
            Clients.All.showUsersOnLine(onlineUsers.Count - 1);
        }

        public void getUsers(string emails, string CallerEmail)
        {
            List<string> emailList = emails.Split(',').ToList();
            // The inner join keeps online users whose email appears in the list; for "a,b" with
            // only a online, it yields a.
            IEnumerable<OnlineUsers> items = onlineUsers.Join(emailList, s => s.EmailID, em => em, (s, em) => s);
            List<string> onlineUsersList = new List<string>();
            foreach (OnlineUsers onlineUser in items)
            {
                if (onlineUser.EmailID != CallerEmail)
                {
                    onlineUsersList.Add(onlineUser.FullName + "," + onlineUser.EmailID + "," + onlineUser.imgUrl);
                }
            }
            Clients.Caller.displayOnlineUsers(onlineUsersList);
        }

        public void addUser(string CallerEmail, string ProjectIDs)
        {
            // The project ids are passed to other clients as the split strings, with no parsing.
            string[] projectIds = ProjectIDs.Split(',');
            OnlineUsers onlineUser = onlineUsers.Where(x => x.EmailID == CallerEmail).SingleOrDefault();
            if (onlineUser != null)
            {
                Clients.Others.addOnlineUser(onlineUser.FullName, onlineUser.EmailID, onlineUser.imgUrl, projectIds);
            }
        }
    }
}
