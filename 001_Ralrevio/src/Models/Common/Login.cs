namespace Ralrevio.Models.Common
{
    /// <summary>A team member as the project forms post it.</summary>
    public class Login
    {
        public int UserID { get; set; }
        public string UserMailID { get; set; }
        public string UserName { get; set; }
    }
}
