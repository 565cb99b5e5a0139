/*
 * Carries a requesting user together with a list of backlog work items as one serializable object,
 * with plain get/set access and no checks on either value.
 */
using System;
using System.Collections.Generic;
using Ralrevio.Business;
using System.Data.SqlTypes;

namespace Ralrevio.Business
{
    [Serializable]
    public class RalrevioPBLWorkItemModel
    {
        UserModel _user;
        /// <summary>
        /// Null until assigned; an empty list and a null list are kept distinct.
        /// </summary>
        List<PBLWorkItemModel> _PBLWorkItemListModel;
        public UserModel User
        {
            get { return _user; }
            set { _user = value; }
        }
        public List<PBLWorkItemModel> PBLWorkItemListModel
        {
            get { return _PBLWorkItemListModel; }
            set { _PBLWorkItemListModel = value; }
        }
    }
}
