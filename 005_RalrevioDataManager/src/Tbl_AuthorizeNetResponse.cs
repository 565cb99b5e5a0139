/*
 * Ties an external subscription id string to a Tbl_Subscription row by id, with an active flag.
 */
namespace Ralrevio.DataManager
{
    public partial class Tbl_AuthorizeNetResponse
    {
        public int ResponseID { get; set; }
        public int SubscriptionID { get; set; }
        public string AnetSubscriptionID { get; set; }
        public bool Active { get; set; }
    
        public virtual Tbl_Subscription Tbl_Subscription { get; set; }
    }
}
