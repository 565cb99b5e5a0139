/*
 * A data holder that the constructor fills in one step; its properties stay settable afterwards.
 */
namespace Ralrevio.DataManager.Objects
{
    /// <summary>A signed-in browser as the online hub lists it.</summary>
    public class OnlineUsers
    {
        public OnlineUsers(string fullName, string emailID, string connectionID, string imgUrl)
        {
            FullName = fullName;
            EmailID = emailID;
            ConnectionID = connectionID;
            // The this. prefix is needed because the property and the parameter share the name
            // imgUrl.
            this.imgUrl = imgUrl;
        }

        public string FullName { get; set; }
        public string EmailID { get; set; }
        public string ConnectionID { get; set; }
        public string imgUrl { get; set; }
    }
}
