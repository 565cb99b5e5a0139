namespace Ralrevio.Models
{
    /// <summary>The MasterTypeID of the tbl_Master lists.</summary>
    public enum MasterTableType
    {
        Scale = 8,
        Iteration_Duration = 9,
        TShirtSize = 15
    }
}
