namespace AMDTreat.Models
{
    /// <summary>
    /// A site soil load-bearing class ("Poor", "Average", "Excellent"), chosen by its name.
    /// </summary>
    public class FoundationSiteSoil
    {
        public string Name { get; set; }
    }
}
