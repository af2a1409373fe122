using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace AMDTreat.Models
{
    /// <summary>
    /// Reads the item names of a module file.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// The names of the items under the first parent element, in file order; nameElement is
        /// the child of each item that holds its name ("name" when null).
        /// </summary>
        public static List<string> GetElementNames(XDocument doc, string parent, string nameElement = null)
        {
            return doc.Descendants(parent).First().Elements("item")
                .Select(i => (string)i.Element(nameElement ?? "name")).ToList();
        }
    }
}
