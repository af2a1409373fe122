using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.XPath;

namespace AMDTreat.Models
{
    /// <summary>
    /// Base of the models and view models: change notification, the module identity shared with
    /// the main window, and reading and writing the module file layout
    /// module/items/item{name,value} plus RecapMaterials/RecapMaterial attributes.
    /// </summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected Random random = new Random();

        public ObservableCollection<SharedData> SharedDataCollection { get; } = new ObservableCollection<SharedData>();
        public int ModuleId { get; set; }
        public string ModuleName { get; set; }
        public string ModuleTreatmentType { get; set; }
        public string ShortName { get; set; }
        public bool IsInModulePreview { get; set; }

        // A new guid on every read, so each read of a name built from it is unique.
        public Guid CurrentGuid => Guid.NewGuid();

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Notify(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Sets the field when the value differs, then notifies the property and every name in
        /// calcProperties. Returns whether the field changed.
        /// </summary>
        protected bool ChangeAndNotify<T>(ref T field, T value, [CallerMemberName] string propertyName = null, string[] calcProperties = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            foreach (var name in calcProperties ?? Array.Empty<string>())
            {
                OnPropertyChanged(name);
            }
            return true;
        }

        protected bool ChangeAndNotify<T>(ref T field, T value, string[] calcProperties, [CallerMemberName] string propertyName = null)
        {
            return ChangeAndNotify(ref field, value, propertyName, calcProperties);
        }

        protected bool ChangeAndNotify<T>(ref T field, T value, Expression<Func<T>> property, string[] calcProperties = null)
        {
            return ChangeAndNotify(ref field, value, ((MemberExpression)property.Body).Member.Name, calcProperties);
        }

        /// <summary>
        /// Loads a module file and assigns its items/item values through the property setters,
        /// in file order. A missing file throws.
        /// </summary>
        public void OpenXmlAndAssignValues(string path)
        {
            var doc = XDocument.Load(path);
            AssignPropertyValues(GetType().GetProperties(), XmlHelper.GetElementNames(doc, "items"), doc, "items");
        }

        /// <summary>
        /// Assigns the item values of a module document, then appends its RecapMaterial rows to
        /// recap. The document holds one module, so moduleName selects nothing.
        /// </summary>
        public void OpenXmlAndAssignXDocumentValues(string moduleName, XDocument doc, ObservableCollection<RecapMaterial> recap)
        {
            AssignPropertyValues(GetType().GetProperties(), XmlHelper.GetElementNames(doc, "items"), doc, "items");

            foreach (var x in doc.Descendants("RecapMaterials").Elements())
            {
                if (string.IsNullOrEmpty(x.Attribute("Name")?.Value))
                {
                    continue;
                }

                // Missing attributes keep the defaults the PA readers use.
                recap.Add(new RecapMaterial
                {
                    Name = x.Attribute("Name").Value,
                    NameFixed = x.Attribute("NameFixed")?.Value ?? "",
                    YearInstalled = x.Attribute("YearInstalled") != null ? Convert.ToInt32(x.Attribute("YearInstalled").Value) : 2000,
                    PercentReplacement = x.Attribute("PercentReplacement") != null ? Convert.ToDouble(x.Attribute("PercentReplacement").Value, CultureInfo.InvariantCulture) : 0,
                    LifeCycle = x.Attribute("LifeCycle") != null ? Convert.ToDouble(x.Attribute("LifeCycle").Value, CultureInfo.InvariantCulture) : 0,
                    MaterialCostDefault = x.Attribute("MaterialCostDefault") != null ? Convert.ToDecimal(x.Attribute("MaterialCostDefault").Value, CultureInfo.InvariantCulture) : 0,
                    MaterialCostCustom = x.Attribute("MaterialCostCustom") != null ? Convert.ToDecimal(x.Attribute("MaterialCostCustom").Value, CultureInfo.InvariantCulture) : 0,
                    IsNameEnabled = x.Attribute("IsNameEnabled") != null ? Convert.ToBoolean(x.Attribute("IsNameEnabled").Value) : true,
                    IsSelected = x.Attribute("IsSelected") != null && Convert.ToBoolean(x.Attribute("IsSelected").Value),
                    Installation = x.Attribute("Installation") != null ? Convert.ToDecimal(x.Attribute("Installation").Value, CultureInfo.InvariantCulture) : 0,
                    IsDeleteEnabled = x.Attribute("IsDeleteEnabled") != null && Convert.ToBoolean(x.Attribute("IsDeleteEnabled").Value),
                    IsInModulePreview = x.Attribute("IsInModulePreview") != null && Convert.ToBoolean(x.Attribute("IsInModulePreview").Value),
                    UseCustomCost = x.Attribute("UseCustomCost") != null && Convert.ToBoolean(x.Attribute("UseCustomCost").Value),
                    TotalBondCost = x.Attribute("TotalBondCost") != null ? Convert.ToDecimal(x.Attribute("TotalBondCost").Value, CultureInfo.InvariantCulture) : 0,
                    TotalCost = x.Attribute("TotalCost") != null ? Convert.ToDecimal(x.Attribute("TotalCost").Value, CultureInfo.InvariantCulture) : 0
                });
            }
        }

        /// <summary>
        /// Writes module (every public property as a name/value item, and its recap rows) into a
        /// project document under /module/items/modules.
        /// </summary>
        public void AddModuleElementWithRecap(XDocument doc, PropertyChangedBase module, ObservableCollection<RecapMaterial> recap)
        {
            doc.Root.XPathSelectElement("/module/items/modules").Add(ModuleElement(module, recap));
        }

        /// <summary>
        /// The module file layout: every public property as a name/value item, then the recap rows.
        /// </summary>
        protected static XElement ModuleElement(PropertyChangedBase module, IEnumerable<RecapMaterial> recap)
        {
            var items = module.GetType().GetProperties().Select(p => new Item(p.Name, p.GetValue(module))).ToList();

            return new XElement("module",
                    new XElement("items", from item in items
                                          select new XElement("item", new XElement("name", item.Name), new XElement("value", item.Value))),
                    new XElement("RecapMaterials", recap.Select(RecapMaterialElement)));
        }

        /// <summary>
        /// One recap row as the module files write it.
        /// </summary>
        protected static XElement RecapMaterialElement(RecapMaterial x)
        {
            return new XElement("RecapMaterial",
                    new XAttribute("Name", x.Name ?? ""),
                    new XAttribute("NameFixed", x.NameFixed ?? ""),
                    new XAttribute("YearInstalled", x.YearInstalled),
                    new XAttribute("PercentReplacement", x.PercentReplacement),
                    new XAttribute("LifeCycle", x.LifeCycle),
                    new XAttribute("MaterialCostDefault", x.MaterialCostDefault),
                    new XAttribute("MaterialCostCustom", x.MaterialCostCustom),
                    new XAttribute("IsNameEnabled", x.IsNameEnabled),
                    new XAttribute("IsSelected", x.IsSelected),
                    new XAttribute("Installation", x.Installation),
                    new XAttribute("IsDeleteEnabled", x.IsDeleteEnabled),
                    new XAttribute("IsInModulePreview", x.IsInModulePreview),
                    new XAttribute("UseCustomCost", x.UseCustomCost),
                    new XAttribute("TotalCost", x.TotalCost));
        }

        /// <summary>
        /// For each name in names (file order), sets the writable property of that name from the
        /// value of the item under parent. Values are read as written by XElement (invariant
        /// culture); those that do not convert to the property type (commands, collections) are
        /// skipped.
        /// </summary>
        public void AssignPropertyValues(PropertyInfo[] props, List<string> names, XDocument doc, string parent)
        {
            var values = doc.Descendants(parent).First().Elements("item")
                .GroupBy(i => (string)i.Element("name"))
                .ToDictionary(g => g.Key, g => (string)g.First().Element("value"));

            foreach (var name in names)
            {
                var prop = props.FirstOrDefault(p => p.Name == name);
                if (prop == null || prop.GetSetMethod() == null)
                {
                    continue;
                }

                var converter = TypeDescriptor.GetConverter(prop.PropertyType);
                if (converter.CanConvertFrom(typeof(string)) && converter.IsValid(values[name]))
                {
                    prop.SetValue(this, converter.ConvertFromInvariantString(values[name]));
                }
            }
        }

        /// <summary>
        /// Returned by the main window's Subscribe: disposing it removes the observer from those
        /// the main window sends its shared data to.
        /// </summary>
        public class Unsubscriber : IDisposable
        {
            private readonly List<IObserver<SharedData>> _observers;
            private readonly IObserver<SharedData> _observer;

            public Unsubscriber(List<IObserver<SharedData>> observers, IObserver<SharedData> observer)
            {
                _observers = observers;
                _observer = observer;
            }

            public void Dispose()
            {
                _observers.Remove(_observer);
            }
        }
    }
}
