/*
 * Holds one row listing a project with its subscription ids, name, dates and active flag.
 */
using System;

namespace Ralrevio.DataManager
{
    public partial class Usp_GetProjectsClosedToday_Result
    {
        public int ProjectID { get; set; }
        public string ARBSubscriptionID { get; set; }
        public int SubscriptionID { get; set; }
        public string ProjectName { get; set; }
        /// <summary>
        /// No check that EndDate follows StartDate.
        /// </summary>
        public System.DateTime EndDate { get; set; }
        public System.DateTime StartDate { get; set; }
        public bool IsActive { get; set; }
    }
}
