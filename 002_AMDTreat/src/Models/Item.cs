namespace AMDTreat.Models
{
    /// <summary>
    /// A property name and value as written to a module file item.
    /// </summary>
    public class Item
    {
        public Item(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
