/*
 * Holds one note's text together with its integer identifier.
 */
namespace Ralrevio.DataManager
{
    public partial class BoardNote
    {
        public int NoteId { get; set; }
        public string Note { get; set; }
    }
}
