/*
 * Groups the sync request and reply shapes: a request pairs a user with a project list, and every
 * reply carries its data beside a ReturnEx list of response entries.
 */
namespace Ralrevio.Business
{
    using System.Collections.Generic;
    public class SyncModel
    {
    }

    public class SyncProjectModel
    {
        public UserModel User { get; set; }
        public List<ProjectModel> ProjectList { get; set; }
    }

    public class ReturnProjectModel
    {
        /// <summary>
        /// This reply holds a single project, while the other replies hold lists.
        /// </summary>
        public ProjectModel ReturnProj { get; set; }
        public List<ResponseModel> ReturnEx { get; set; }
    }

    public class ReturnRetroModel
    {        
        public List<RetrospectiveModel> ReturnRetro { get; set; }
        public List<ResponseModel> ReturnEx { get; set; }
    }
    
    public class ReturnPBLModel
    {
        public List<ProjectBacklogModel> ProjectBacklogListModel { get; set; }
        public List<ResponseModel> ReturnEx { get; set; }
    }  
}
