/*
 * A released version of the mobile client; the sync service compares a client's version with the
 * last row.
 */
namespace Ralrevio.DataManager
{
    public class tbl_Version
    {
        public int VersionID { get; set; }
        public string VersionNum { get; set; }
    }
}
