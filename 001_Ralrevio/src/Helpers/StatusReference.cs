namespace Ralrevio.Helpers
{
    /// <summary>MasterIDs of the backlog item statuses (tbl_Master, MasterTypeID 1) held in tbl_PBL.StatusID.</summary>
    public enum StatusReference
    {
        ITEM_IN_PROGRESS_ID = 27,
        ITEM_QA_ID = 28,
        ITEM_DONE_ID = 29
    }
}
