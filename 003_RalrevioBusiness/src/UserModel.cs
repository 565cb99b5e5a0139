/*
 * Identifies the user in sync requests and replies; it is marked serializable so the serializable
 * retrospective wrapper can carry it.
 */
namespace Ralrevio.Business
{
    #region static usings
    using System;
    #endregion

    [Serializable]
    public class UserModel
    {
        public int UserID { get; set; }
        public string UserMailID { get; set; }
        public string Username { get; set; }
        public string Avatar { get; set; }
        public string UserFrom { get; set; }
    }
}
