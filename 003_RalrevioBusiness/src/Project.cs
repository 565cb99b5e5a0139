/*
 * Pairs a user ID with a project name as public fields.
 */
namespace Ralrevio.Business
{
    public class Project
    {
        public int UserID;
        public string _ProjectName;
    }
}
