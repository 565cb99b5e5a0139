namespace Ralrevio.Controllers
{
    /// <summary>The backlog report page: which of the optional columns are shown, and the export's message.</summary>
    public class GridHideColumnsDemoInput
    {
        public bool ShowDesc { get; set; }
        public bool ShowIterat { get; set; }
        public bool ShowAccCri { get; set; }
        public bool ShowOwner { get; set; }
        public bool ShowAssignto { get; set; }
        public bool ShowSPoint { get; set; }
        public bool ShowTShtsz { get; set; }
        public bool ShowBusiPrior { get; set; }
        public bool ShowRisk { get; set; }
        public bool ShowStatus { get; set; }
        public string ErrResult { get; set; }
    }
}
