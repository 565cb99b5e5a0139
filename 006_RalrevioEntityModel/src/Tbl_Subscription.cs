/*
 * Holds one subscription record: card details and expiry, subscribe and cancel dates, a text
 * status and an active flag, plus references to a user, an optional project and a collection of
 * Tbl_AuthorizeNetResponse items.
 */
namespace Ralrevio.EntityModel
{
    using System;
    using System.Collections.Generic;
    
    public class Tbl_Subscription
    {
        public Tbl_Subscription()
        {
            // The collection starts as an empty set, so a new instance can be enumerated or added
            // to without a null check.
            this.Tbl_AuthorizeNetResponse = new HashSet<Tbl_AuthorizeNetResponse>();
        }
    
        public int SubscriptionID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// Nullable, so a subscription can exist with no project id.
        /// </summary>
        public Nullable<int> ProjectID { get; set; }
        public string SubscriptionText { get; set; }
        public string ARBsubscriptionID { get; set; }
        public string CardHolderName { get; set; }
        public string CCNo { get; set; }
        public int ExpireInMonth { get; set; }
        public int ExpireInYear { get; set; }
        public decimal CVVNo { get; set; }
        public string CardType { get; set; }
        public Nullable<System.DateTime> SubscribedOn { get; set; }
        public Nullable<System.DateTime> CancelledOn { get; set; }
        public string SubscriptionStatus { get; set; }
        /// <summary>
        /// Nullable, so this flag has three states: true, false or unset.
        /// </summary>
        public Nullable<bool> Active { get; set; }
    
        public virtual ICollection<Tbl_AuthorizeNetResponse> Tbl_AuthorizeNetResponse { get; set; }
        public virtual tbl_Project tbl_Project { get; set; }
        public virtual tbl_User tbl_User { get; set; }
    }
}
