namespace AMDTreat.Models
{
    /// <summary>
    /// A lime silo size entry, chosen by its name.
    /// </summary>
    public class SiloSystem
    {
        public string Name { get; set; }
    }
}
