/*
 * Pairs a requesting user with a list of acceptance-criteria items so both travel as one
 * serializable object; both properties only store and return their backing fields.
 */
using System;
using System.Collections.Generic;
using Ralrevio.Business;
using System.Data.SqlTypes;

namespace Ralrevio.Business
{
    [Serializable]
    public class RalrevioPBLAcceptCriteriaModel
    {
        UserModel _user;
        /// <summary>
        /// Starts as null and is never created here, so a caller must assign a list before adding
        /// items.
        /// </summary>
        List<PBLAcceptCriteriaModel> _PBLAcceptCriteriaListModel;
        public UserModel User
        {
            get { return _user; }
            set { _user = value; }
        }
        public List<PBLAcceptCriteriaModel> PBLAcceptCriteriaListModel
        {
            get { return _PBLAcceptCriteriaListModel; }
            set { _PBLAcceptCriteriaListModel = value; }
        }
    }
}
