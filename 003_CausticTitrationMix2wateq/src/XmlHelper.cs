using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

// Reads and writes the water-quality input files of the form programs:
// <items><item><name>LABEL</name><value>…</value></item>…</items>.
// It stands in the global namespace, so that 003 and 005 both reach it unqualified.
public static class XmlHelper
{
    // The child elements of the item whose <name> is the label, as name → text.
    public static Dictionary<string, string> GetElementByName(XDocument document, string name)
    {
        XElement item = document.Root.Elements("item").FirstOrDefault(i => (string)i.Element("name") == name);
        if (item == null)
            throw new KeyNotFoundException("No item named '" + name + "' in the water quality file.");
        return item.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
    }

    // One <item> per entry, each key of the entry a child element.
    public static void SaveXmlData(Dictionary<string, Dictionary<string, string>> data, string path)
    {
        new XDocument(new XElement("items",
            data.Values.Select(item => new XElement("item",
                item.Select(field => new XElement(field.Key, field.Value)))))).Save(path);
    }
}
