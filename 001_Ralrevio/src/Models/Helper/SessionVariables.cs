/*
 * Holds the string keys under which the session and TempData slots are stored, each const equal to
 * its own name. Changing a value moves the slot away from any code that reads it by the old
 * literal.
 */
namespace Ralrevio.Models.Helper
{
    /// <summary>The keys of the session and TempData slots; other lines read the same slots by these literals.</summary>
    public static class SessionVariables
    {
        /// <summary>
        /// SessionExpireFilterAttribute treats a null value in this slot as no signed-in user and
        /// redirects to Home/Home.
        /// </summary>
        public const string UserID = "UserID";
        public const string ProjectID = "ProjectID";
        public const string ProjectName = "ProjectName";
        public const string ProjectMessage = "ProjectMessage";
        public const string ConfirmMsg = "ConfirmMsg";
        public const string LoginUser = "LoginUser";
        public const string LoginUsersEmail = "LoginUsersEmail";
        public const string LoginUserIdentifier = "LoginUserIdentifier";
        public const string LoginMessage = "LoginMessage";
        public const string AdminMessage = "AdminMessage";
        public const string RetrospectiveMessage = "RetrospectiveMessage";
        public const string PayPalToken = "PayPalToken";
        public const string GetCheckoutDetails = "GetCheckoutDetails";
        public const string PayPalExpChkOutFinal = "PayPalExpChkOutFinal";
    }
}
