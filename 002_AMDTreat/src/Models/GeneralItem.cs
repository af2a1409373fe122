namespace AMDTreat.Models
{
    /// <summary>
    /// A drop-down entry: a display name and the number it stands for.
    /// </summary>
    public class GeneralItem
    {
        public string Name { get; set; }

        public double Value { get; set; }
    }
}
