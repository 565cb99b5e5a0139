/*
 * A data carrier with only settable properties; each instance holds one project's dates, its
 * subscription identifiers and its active flag.
 */
using System;

namespace Ralrevio.EntityModel
{
    public class Usp_GetProjectsClosedToday_Result
    {
        public int ProjectID { get; set; }
        /// <summary>
        /// This identifier is text and is kept separate from the integer SubscriptionID.
        /// </summary>
        public string ARBSubscriptionID { get; set; }
        public int SubscriptionID { get; set; }
        public string ProjectName { get; set; }
        public System.DateTime EndDate { get; set; }
        public System.DateTime StartDate { get; set; }
        public bool IsActive { get; set; }
    }
}
