/*
 * Lets the user view and edit the default values stored in one module's XML data file, where each
 * item element carries a name, a value and optional min, max, units, short unit and description.
 * The constructor loads every usable item into XmlItems for binding. SaveCommand rereads the file,
 * writes only the edited values back into the matching value elements and saves, then shows a
 * confirmation and closes through CloseWindow. Errors at either stage are reported through the
 * dialog coordinator rather than thrown. Further helpers map a data file name to a view model type
 * and read Minimum and Maximum limits from the matching window's XAML.
 */
using AMDTreat.Models;
using AMDTreat.Commands;
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using AMDTreat.Utilities;

namespace AMDTreat.ViewModels
{
    /// <summary>
    /// No copy of the XML document is kept between load and save; each operation reads the file
    /// afresh, so XmlItems is the only state carried across.
    /// </summary>
    public class DefaultValuesEditorViewModel : PropertyChangedBase
    {
        private IDialogCoordinator _dialogCoordinator;
        private string _moduleName;
        private string _xmlFilePath;
        private ObservableCollection<XmlItemValue> _xmlItems;

        public string ModuleName
        {
            get => _moduleName;
            set => ChangeAndNotify(ref _moduleName, value);
        }

        public string XmlFilePath
        {
            get => _xmlFilePath;
            set => ChangeAndNotify(ref _xmlFilePath, value);
        }

        public ObservableCollection<XmlItemValue> XmlItems
        {
            get => _xmlItems;
            set => ChangeAndNotify(ref _xmlItems, value);
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        /// <summary>
        /// Both save and cancel invoke this with a null check, so if it is left unset the window
        /// simply stays open.
        /// </summary>
        public Action CloseWindow { get; set; }

        /// <summary>
        /// Loading runs inside the constructor, so the properties and commands must be in place
        /// first, and XmlItems must exist before LoadXmlValues clears and fills it. If the file is
        /// missing or unreadable, the instance is still created with an empty collection and an
        /// error dialog is requested.
        /// </summary>
        public DefaultValuesEditorViewModel(IDialogCoordinator dialogCoordinator, string moduleName, string xmlFilePath)
        {
            _dialogCoordinator = dialogCoordinator;
            ModuleName = moduleName;
            XmlFilePath = xmlFilePath;
            XmlItems = new ObservableCollection<XmlItemValue>();

            SaveCommand = new RelayCommand(SaveValues);
            CancelCommand = new RelayCommand(Cancel);

            LoadXmlValues();
        }

        private void LoadXmlValues()
        {
            try
            {
                if (!File.Exists(XmlFilePath))
                {
                    ShowErrorMessage("Error", $"XML file not found: {XmlFilePath}");
                    return;
                }

                XDocument doc = XDocument.Load(XmlFilePath);
                // Descendants matches item elements at any depth, not only direct children of the
                // root, and returns them in document order.
                var items = doc.Descendants("item").ToList();

                XmlItems.Clear();

                foreach (var item in items)
                {
                    var nameElement = item.Element("name");
                    var valueElement = item.Element("value");
                    var unitsElement = item.Element("units");
                    var descriptionElement = item.Element("description");
                    var minElement = item.Element("min");
                    var maxElement = item.Element("max");
                    var shortunitElement = item.Element("shortunit");


                    // Items without a name or a value element are skipped entirely, so they cannot
                    // be edited and saving never touches them.
                    if (nameElement != null && valueElement != null)
                    {
                        string name = nameElement.Value;

                        // Value is assigned before Min and Max in this initializer, so when its
                        // setter validates, both limits are still unset and the file's value is
                        // stored unclamped; clamping applies only to later edits. Missing optional
                        // elements become empty strings rather than null.
                        XmlItems.Add(new XmlItemValue
                        {
                            Name = name,
                            Value = valueElement.Value,
                            Min = minElement?.Value ?? "",
                            Max = maxElement?.Value ?? "",
                            Units = unitsElement?.Value ?? "",
                            ShortUnit = shortunitElement?.Value ?? "",
                            Description = descriptionElement?.Value ?? ""
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or I/O failure lands here; items added before the failure stay in the
                // collection.
                ShowErrorMessage("Error Loading XML", $"Failed to load XML file: {ex.Message}");
            }
        }

        /// <summary>
        /// Values are written into a freshly loaded copy of the file, so elements other than value,
        /// such as min, units and description, are kept exactly as they are on disk.
        /// </summary>
        private async void SaveValues()
        {
            try
            {
                if (!File.Exists(XmlFilePath))
                {
                    ShowErrorMessage("Error", $"XML file not found: {XmlFilePath}");
                    return;
                }

                XDocument doc = XDocument.Load(XmlFilePath);

                foreach (var xmlItem in XmlItems)
                {
                    // Matching is by name text, taking the first item with that name; if two
                    // collection entries share a name, both write to the same element and the
                    // later entry's value is the one saved. The document is rescanned for every
                    // entry.
                    var itemElement = doc.Descendants("item")
                        .FirstOrDefault(x => x.Element("name")?.Value == xmlItem.Name);

                    if (itemElement != null)
                    {
                        var valueElement = itemElement.Element("value");
                        if (valueElement != null)
                        {
                            valueElement.Value = xmlItem.Value;
                        }
                    }
                }

                // The file is overwritten before the confirmation is shown; if loading or saving
                // throws, the catch below reports it and the window stays open.
                doc.Save(XmlFilePath);

                await _dialogCoordinator.ShowMessageAsync(this, "Success",
                    $"Default values have been saved successfully.\n\nNote: Any open module windows should be recalculated or reopened for the changes to take effect.");

                // Closing waits until the user dismisses the success message.
                CloseWindow?.Invoke();
            }
            catch (Exception ex)
            {
                ShowErrorMessage("Error Saving XML", $"Failed to save XML file: {ex.Message}");
            }
        }

        private void Cancel()
        {
            CloseWindow?.Invoke();
        }

        /// <summary>
        /// Lets synchronous callers request a dialog; they continue at once without waiting for it
        /// to be shown or dismissed.
        /// </summary>
        private async void ShowErrorMessage(string title, string message)
        {
            await _dialogCoordinator.ShowMessageAsync(this, title, message);
        }

        /// <summary>
        /// Builds a map from the bound property name of each NumericUpDown or
        /// DataGridNumericUpDownColumn in the module's window XAML to its Minimum and Maximum. A
        /// literal limit is kept as written; a bound limit is stored as "BINDING:" plus the bound
        /// property name, for ResolveMinMaxValue to resolve. Any failure returns whatever entries
        /// were collected before it.
        /// </summary>
        private Dictionary<string, (string Min, string Max)> ExtractMinMaxFromXaml(string xmlFilePath)
        {
            var minMaxDict = new Dictionary<string, (string Min, string Max)>();

            try
            {
                string viewModelType = GetViewModelTypeNameFromXmlPath(xmlFilePath);
                if (string.IsNullOrEmpty(viewModelType))
                    return minMaxDict;

                // For example, "WetlandViewModel" becomes "WetlandWindow.xaml".
                string xamlFileName = viewModelType.Replace("ViewModel", "Window.xaml");
                string baseViewsPath = PathHelper.GetViewsPath(xamlFileName);

                if (!File.Exists(baseViewsPath))
                    return minMaxDict;

                XDocument xamlDoc = XDocument.Load(baseViewsPath);

                // Elements are compared by local name only, so XAML namespace prefixes do not
                // affect the match.
                var numericControls = xamlDoc.Descendants()
                    .Where(e => e.Name.LocalName == "NumericUpDown" ||
                               e.Name.LocalName == "DataGridNumericUpDownColumn");

                foreach (var control in numericControls)
                {
                    string bindingPropertyName = ExtractBindingPropertyName(control);

                    if (!string.IsNullOrEmpty(bindingPropertyName))
                    {
                        var minAttr = control.Attribute("Minimum");
                        var maxAttr = control.Attribute("Maximum");

                        string minValue = null;
                        string maxValue = null;

                        if (minAttr != null)
                        {
                            // For example, Minimum="{Binding MinFlow}" yields "BINDING:MinFlow",
                            // while Minimum="0" is kept as "0"; a binding whose property name
                            // cannot be extracted leaves the limit null.
                            if (IsBindingExpression(minAttr.Value))
                            {
                                string boundPropName = ExtractBindingPropertyName(minAttr.Value);
                                if (!string.IsNullOrEmpty(boundPropName))
                                {
                                    minValue = "BINDING:" + boundPropName;
                                }
                            }
                            else
                            {
                                minValue = minAttr.Value;
                            }
                        }

                        if (maxAttr != null)
                        {
                            if (IsBindingExpression(maxAttr.Value))
                            {
                                string boundPropName = ExtractBindingPropertyName(maxAttr.Value);
                                if (!string.IsNullOrEmpty(boundPropName))
                                {
                                    maxValue = "BINDING:" + boundPropName;
                                }
                            }
                            else
                            {
                                maxValue = maxAttr.Value;
                            }
                        }

                        // A control with neither limit adds no entry, and a missing half becomes
                        // an empty string. When two controls bind the same property, the later one
                        // in the document replaces the earlier entry.
                        if (minValue != null || maxValue != null)
                        {
                            minMaxDict[bindingPropertyName] = (minValue ?? "", maxValue ?? "");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Silently fail if XAML cannot be parsed
            }

            return minMaxDict;
        }

        /// <summary>
        /// Uses only the file name, ignoring its folder; a name not in the table, or any exception,
        /// gives null.
        /// </summary>
        private string GetViewModelTypeNameFromXmlPath(string xmlFilePath)
        {
            try
            {
                string fileName = System.IO.Path.GetFileName(xmlFilePath);

                var xmlToViewModelMap = new Dictionary<string, string>
                {
                    // Treatment Systems
                    { "default-data-anoxic-limestone-drain.xml", "AnoxicLimestoneDrainViewModel" },
                    { "default-data-bioreactor.xml", "BioReactorViewModel" },
                    { "default-data-limestone-bed.xml", "LimestoneBedViewModel" },
                    { "default-data-manganese-removal-bed.xml", "ManganeseRemovalBedViewModel" },
                    { "default-data-vertical-flow-pond.xml", "VerticalFlowPondViewModel" },
                    { "default-data-wetland.xml", "WetlandViewModel" },

                    // Chemicals
                    { "default-data-caustic-soda.xml", "CausticSodaViewModel" },
                    { "default-data-dry-lime.xml", "LimeProductsViewModel" },
                    { "default-data-hydrogen-peroxide.xml", "HydrogenPeroxideViewModel" },
                    { "default-data-lime-slurry.xml", "LimeSlurryViewModel" },
                    { "default-data-potassium-permanganate.xml", "PotassiumPermanganateViewModel" },
                    { "default-data-polymer.xml", "PolymerViewModel" },
                    { "default-data-soda-ash.xml", "SodaAshViewModel" },

                    // Other Treatment Components
                    { "default-data-clarifier.xml", "ClarifierViewModel" },
                    { "default-data-conveyance-ditch.xml", "ConveyanceDitchViewModel" },
                    { "default-data-decarbonation.xml", "DecarbonationViewModel" },
                    { "default-data-ponds.xml", "PondsViewModel" },
                    { "default-data-pumping.xml", "PumpingViewModel" },
                    { "default-data-reaction-tank.xml", "ReactionTankViewModel" },

                    // Miscellaneous
                    { "default-data-sampling.xml", "SamplingViewModel" },
                    { "default-data-site-development.xml", "SiteDevelopmentViewModel" },

                    // Labor
                    { "default-data-labor.xml", "LaborViewModel" },

                    // Post-Closure
                    // This data file is also used by PABondViewModel; a key may appear only once.
                    { "default-data-pa-bond-trust.xml", "PABondTrustFundViewModel" }
                };

                // The dictionary uses the default comparer, so the file name must match exactly,
                // including case.
                return xmlToViewModelMap.ContainsKey(fileName) ? xmlToViewModelMap[fileName] : null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Leading whitespace is ignored, so " {Binding X}" counts; other markup extensions and
        /// plain literals do not.
        /// </summary>
        private bool IsBindingExpression(string value)
        {
            return !string.IsNullOrEmpty(value) && value.TrimStart().StartsWith("{Binding");
        }

        /// <summary>
        /// Reads the binding from Value for NumericUpDown or from Binding for a grid column; if
        /// both attributes exist, Value wins.
        /// </summary>
        private string ExtractBindingPropertyName(XElement control)
        {
            var valueAttr = control.Attribute("Value");
            var bindingAttr = control.Attribute("Binding");

            string bindingExpression = null;

            if (valueAttr != null)
            {
                bindingExpression = valueAttr.Value;
            }
            else if (bindingAttr != null)
            {
                bindingExpression = bindingAttr.Value;
            }

            if (string.IsNullOrEmpty(bindingExpression))
                return null;

            return ExtractBindingPropertyName(bindingExpression);
        }

        private string ExtractBindingPropertyName(string bindingExpression)
        {
            if (string.IsNullOrEmpty(bindingExpression))
                return null;

            // Captures the first token after "{Binding" up to a comma, brace or whitespace, so
            // "{Binding Flow, Mode=TwoWay}" gives "Flow" and "{Binding Path=Flow}" gives
            // "Path=Flow"; "{Binding}" does not match and yields null.
            var match = System.Text.RegularExpressions.Regex.Match(
                bindingExpression.Trim(),
                @"\{Binding\s+([^,}\s]+)");

            if (match.Success)
            {
                return match.Groups[1].Value;
            }

            return null;
        }

        /// <summary>
        /// Strips spaces, hyphens, underscores and parentheses and turns "&amp;" into "And", so
        /// "Labor (Hours) &amp; Rate" becomes "LaborHoursAndRate"; casing is untouched and null or
        /// empty input is returned unchanged.
        /// </summary>
        private string ConvertXmlNameToPropertyName(string xmlName)
        {
            if (string.IsNullOrEmpty(xmlName))
                return xmlName;

            return xmlName
                .Replace(" ", "")
                .Replace("-", "")
                .Replace("_", "")
                .Replace("(", "")
                .Replace(")", "")
                .Replace("&", "And");
        }

        /// <summary>
        /// Turns a stored limit into display text: empty stays empty, a literal is returned as is,
        /// and a "BINDING:" entry is looked up by property name in the supplied values.
        /// </summary>
        private string ResolveMinMaxValue(string value, Dictionary<string, string> xmlValueLookup)
        {
            if (string.IsNullOrEmpty(value))
                return "";

            if (value.StartsWith("BINDING:"))
            {
                // 8 is the length of "BINDING:", so "BINDING:MaxFlow" gives "MaxFlow"; a name
                // missing from the lookup yields an empty limit rather than an error.
                string propName = value.Substring(8);
                if (xmlValueLookup.ContainsKey(propName))
                {
                    return xmlValueLookup[propName];
                }
                return "";
            }

            return value;
        }
    }
}
