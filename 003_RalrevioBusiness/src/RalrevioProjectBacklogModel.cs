/*
 * Bundles a UserModel with a list of backlog entries; both stay null until assigned.
 */
using System.Collections.Generic;

namespace Ralrevio.Business
{
    public class RalrevioProjectBacklogModel
    {
        public UserModel User
        {
            get;
            set;
        }
        public List<ProjectBacklogModel> ProjectBacklogListModel
        {
            get;
            set;
        }
    }
}
