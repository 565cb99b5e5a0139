/*
 * A form model with no logic. The card fields are posted in, and Result, Errors and
 * ARBSubscriptionID carry the answer back.
 */
namespace Ralrevio.Models.Plans
{
    /// <summary>The card and subscription fields of the subscribe form, and the gateway's answer.</summary>
    public class AuthorizeNETRequestModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CardHolderName { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// CVV is a decimal, so a code typed with a leading zero, such as 012, is held as 12.
        /// </summary>
        public decimal CVV { get; set; }
        public string ExpiryDate { get; set; }
        public int ExpireInMonth { get; set; }
        public int ExpireInYear { get; set; }
        public string SubscriptionName { get; set; }
        public string ARBSubscriptionID { get; set; }
        public string Result { get; set; }
        public string[] Errors { get; set; }
    }
}
