using System.Collections.Generic;
using AMDTreat.Utilities;

namespace AMDTreat.Models
{
    /// <summary>
    /// Maps ViewModel class names to their default XML file names.
    /// </summary>
    public static class ModuleXmlMapper
    {
        /// <summary>
        /// Keys are exact ViewModel class names, matched case-sensitively. Several keys may share
        /// one file: the three PA bond and trust screens all read default-data-pa-bond-trust.xml,
        /// and LimeProductsViewModel reads the dry-lime file. Adding a key that is already present
        /// makes the collection initializer throw when the type first loads.
        /// </summary>
        private static readonly Dictionary<string, string> ViewModelToXmlMapping = new Dictionary<string, string>
        {
            // Passive Treatment modules
            { "AnoxicLimestoneDrainViewModel", "default-data-anoxic-limestone-drain.xml" },
            { "BioReactorViewModel", "default-data-bioreactor.xml" },
            { "LimestoneBedViewModel", "default-data-limestone-bed.xml" },
            { "ManganeseRemovalBedViewModel", "default-data-manganese-removal-bed.xml" },
            { "VerticalFlowPondViewModel", "default-data-vertical-flow-pond.xml" },
            { "WetlandViewModel", "default-data-wetland.xml" },
            
            // Active Treatment - Chemical modules
            { "CausticSodaViewModel", "default-data-caustic-soda.xml" },
            { "LimeProductsViewModel", "default-data-dry-lime.xml" },  // Code uses default-data-dry-lime.xml
            { "HydrogenPeroxideViewModel", "default-data-hydrogen-peroxide.xml" },
            { "LimeSlurryViewModel", "default-data-lime-slurry.xml" },
            { "PotassiumPermanganateViewModel", "default-data-potassium-permanganate.xml" },
            { "PolymerViewModel", "default-data-polymer.xml" },
            { "SodaAshViewModel", "default-data-soda-ash.xml" },
            
            // Active Treatment - Auxiliary modules
            { "ClarifierViewModel", "default-data-clarifier.xml" },
            { "ConveyanceDitchViewModel", "default-data-conveyance-ditch.xml" },
            { "DecarbonationViewModel", "default-data-decarbonation.xml" },
            { "PondsViewModel", "default-data-ponds.xml" },
            { "PumpingViewModel", "default-data-pumping.xml" },
            { "ReactionTankViewModel", "default-data-reaction-tank.xml" },
            { "SamplingViewModel", "default-data-sampling.xml" },
            { "SiteDevelopmentViewModel", "default-data-site-development.xml" },
            
            // Labor, PABT, Bond
            { "LaborViewModel", "default-data-labor.xml" },
            { "PATrustFundViewModel", "default-data-pa-bond-trust.xml" },  // Code uses default-data-pa-bond-trust.xml
            { "PABondTrustFundViewModel", "default-data-pa-bond-trust.xml" },
            { "PABondViewModel", "default-data-pa-bond-trust.xml" }
        };

        /// <summary>
        /// Gets the default XML file name for a given ViewModel type name.
        /// </summary>
        /// <param name="viewModelTypeName">The class name of the ViewModel</param>
        /// <returns>The XML file name, or null if not found</returns>
        public static string GetXmlFileName(string viewModelTypeName)
        {
            // A null name throws ArgumentNullException here rather than returning null, so callers
            // must pass a non-null type name.
            if (ViewModelToXmlMapping.TryGetValue(viewModelTypeName, out string xmlFileName))
            {
                return xmlFileName;
            }
            // Null means "no default file for this screen"; both path methods rely on this value
            // to detect unknown screens.
            return null;
        }

        /// <summary>
        /// Gets the current data path for the XML file associated with a ViewModel.
        /// </summary>
        /// <param name="viewModelTypeName">The class name of the ViewModel</param>
        /// <returns>The full path to the XML file in current-data folder</returns>
        public static string GetCurrentDataXmlPath(string viewModelTypeName)
        {
            string xmlFileName = GetXmlFileName(viewModelTypeName);
            // Checking first keeps unknown names from ever reaching PathHelper, so an unmapped
            // screen gets null instead of a folder path.
            if (xmlFileName != null)
            {
                return PathHelper.GetCurrentDataPath(xmlFileName);
            }
            return null;
        }

        /// <summary>
        /// Gets the data path (default data) for the XML file associated with a ViewModel.
        /// </summary>
        /// <param name="viewModelTypeName">The class name of the ViewModel</param>
        /// <returns>The full path to the XML file in Data folder</returns>
        public static string GetDataXmlPath(string viewModelTypeName)
        {
            // Same lookup as the current-data variant, but it resolves against the default-data
            // folder.
            string xmlFileName = GetXmlFileName(viewModelTypeName);
            if (xmlFileName != null)
            {
                return PathHelper.GetDataPath(xmlFileName);
            }
            return null;
        }
    }
}
