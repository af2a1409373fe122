/*
 * Holds one caustic soda solution as a name, a percentage and a weight. Each setter passes its new
 * value and property name to the inherited ChangeAndNotify.
 */
namespace AMDTreat.Models
{
    public class CausticSodaSolution : PropertyChangedBase
    {
        private string _name;
        private double _percentage;
        private double _weight;
        /// <summary>
        /// None of the three setters checks its range, so zero, negative or null values are stored
        /// as given.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { ChangeAndNotify(ref _name, value, nameof(Name)); }
        }
        public double Percentage
        {
            get { return _percentage; }
            set { ChangeAndNotify(ref _percentage, value, nameof(Percentage)); }
        }
        public double Weight
        {
            get { return _weight; }
            set { ChangeAndNotify(ref _weight, value, nameof(Weight)); }
        }
    }
}
