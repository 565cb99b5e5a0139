/*
 * General result of an operation: an ID and name, a description, the operation's function name and
 * a success flag, all stored without checks.
 */
using System;

namespace Ralrevio.Business
{
    public class ResponseModel
    {
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// The public name Function is backed by the field _functionName.
        /// </summary>
        private string _functionName;
        public string Function
        {
            get { return _functionName; }
            set { _functionName = value; }
        }
        /// <summary>
        /// Defaults to false, so a result reads as unsuccessful unless a caller sets it to true.
        /// </summary>
        private Boolean _status;
        public Boolean Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }

}
