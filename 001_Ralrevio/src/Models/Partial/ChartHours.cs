namespace Ralrevio.Models.Partial
{
    /// <summary>Hours of a sprint chart; BacklogDetails.ChartSprintHours holds a list of them.</summary>
    public class ChartHours
    {
    }
}
