/*
 * Bundles the requesting user with a list of work-item tasks into one serializable object; nothing
 * here validates, copies or initialises the user or the list.
 */
using System;
using System.Collections.Generic;
using Ralrevio.Business;
using System.Data.SqlTypes;

namespace Ralrevio.Business
{
    [Serializable]
    public class RalrevioPBLWorkItemTaskModel
    {
        UserModel _user;
        /// <summary>
        /// Not created by the class, so reading it before any assignment yields null rather than an
        /// empty list.
        /// </summary>
        List<PBLWorkItemTaskModel> _PBLWorkItemTaskListModel;
        public UserModel User
        {
            get { return _user; }
            set { _user = value; }
        }
        public List<PBLWorkItemTaskModel> PBLWorkItemTaskListModel
        {
            get { return _PBLWorkItemTaskListModel; }
            set { _PBLWorkItemTaskListModel = value; }
        }
    }
}
