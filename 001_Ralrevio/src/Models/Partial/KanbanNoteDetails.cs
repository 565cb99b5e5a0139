/*
 * A plain holder of a Kanban note's id, text and result string.
 */
namespace Ralrevio.Models.Partial
{
    public class KanbanNoteDetails
    {
        public int NoteId { get; set; }
        public string Note { get; set; }
        public string Result { get; set; }
    }
}
