using System.Collections.Generic;
using System.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Property-name lists for the view models' change notifications.
    /// </summary>
    public static class Helpers
    {
        public static List<string> GetNamesOfClassProperties(object obj)
        {
            return obj.GetType().GetProperties().Select(p => p.Name).ToList();
        }

        /// <summary>
        /// The names that start with prefix, e.g. "Calc" for the calculated outputs.
        /// </summary>
        public static string[] FilterPropertiesList(this List<string> names, string prefix)
        {
            return names.Where(n => n.StartsWith(prefix)).ToArray();
        }
    }
}
