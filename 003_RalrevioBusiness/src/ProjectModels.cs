/*
 * Return objects for project and retrospective operations: each carries the affected record's ID
 * and name plus two error strings that a caller fills when an operation fails.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace Ralrevio.Business
{
    public class ProjResponseModel
    {
        /// <summary>
        /// Defaults to 0 when the caller sets no project.
        /// </summary>
        private int _projectID;
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }
        private string _projectName;
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }
        private string _errDescription;
        public string ErrDescription
        {
            get { return _errDescription; }
            set { _errDescription = value; }
        }
        /// <summary>
        /// Err is backed by the field _err; neither Err nor ErrDescription is set by this class, so
        /// both read as null unless the caller fills them.
        /// </summary>
        private string _err;
        public string Err
        {
            get { return _err; }
            set { _err = value; }
        }
    }

    /// <summary>
    /// Mirrors ProjResponseModel field for field, with the retrospective's ID and title in place of
    /// the project's.
    /// </summary>
    public class RetroResponseModel
    {
        private int _retroID;
        public int RetroID
        {
            get { return _retroID; }
            set { _retroID = value; }
        }
        private string _retroTitle;
        public string RetroTitle
        {
            get { return _retroTitle; }
            set { _retroTitle = value; }
        }
        private string _errDescription;
        public string ErrDescription
        {
            get { return _errDescription; }
            set { _errDescription = value; }
        }
        private string _err;
        public string Err
        {
            get { return _err; }
            set { _err = value; }
        }
    }
}
