/*
 * Plain record linking a project and an optional sprint with a text label and counts of total and
 * completed story points.
 */
namespace Ralrevio.DataManager
{
using System;
    
public class Tbl_ReleaseBurnDownChartItems
{

    public int ReleaseBurnDownChartItemID { get; set; }

    public int ProjectID { get; set; }


    /// <summary>
    /// Null when the row has no sprint.
    /// </summary>
    public Nullable<int> SprintID { get; set; }

    public string SpntNumber { get; set; }

    public int TotalStoryPoints { get; set; }

    public int TotalStoryPointsCompleted { get; set; }



    public virtual tbl_Project tbl_Project { get; set; }

}

}
