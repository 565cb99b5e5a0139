using System.Collections.Generic;

namespace Ralrevio.Models.Partial
{
    /// <summary>A project with its subscription, as the admin dashboard lists it.</summary>
    public class AdminProjectList
    {
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string ProjectOwner { get; set; }
        public string ARBsubscriptionID { get; set; }
        public int SubscriptionID { get; set; }
        public string SubscriptionStatus { get; set; }
    }

    /// <summary>The admin dashboard: the counts and the listed projects.</summary>
    public class AdminProjects
    {
        public int TotalProjects { get; set; }
        public int SubscribedProjects { get; set; }
        public int UnSubscribedProjects { get; set; }
        public List<AdminProjectList> AdminProjectList { get; set; }
    }
}
