/*
 * Holds a trust site: its name, the recap materials and cost from the start, and a list of later
 * SiteReview records. Each setter goes through the inherited ChangeAndNotify with its property
 * name.
 */
using System.Collections.ObjectModel;

namespace AMDTreat.Models
{
    public class TrustSite : PropertyChangedBase
    {
        private string _siteName;
        /// <summary>
        /// These starting materials are kept apart from those in each SiteReview, and neither list
        /// is copied into the other.
        /// </summary>
        private ObservableCollection<RecapMaterial> _initialRecapMaterials;
        private ObservableCollection<SiteReview> _reviews;
        /// <summary>
        /// Nothing here adds the reviews' TotalTrustCost values into this figure.
        /// </summary>
        private decimal _initialTotalCost;
        public string SiteName
        {
            get { return _siteName; }
            set { ChangeAndNotify(ref _siteName, value, nameof(SiteName)); }
        }
        public ObservableCollection<RecapMaterial> InitialRecapMaterials
        {
            get { return _initialRecapMaterials; }
            set { ChangeAndNotify(ref _initialRecapMaterials, value, nameof(InitialRecapMaterials)); }
        }
        public ObservableCollection<SiteReview> Reviews
        {
            get { return _reviews; }
            set { ChangeAndNotify(ref _reviews, value, nameof(Reviews)); }
        }
        public decimal InitialTotalCost
        {
            get { return _initialTotalCost; }
            set { ChangeAndNotify(ref _initialTotalCost, value, nameof(InitialTotalCost)); }
        }
        public TrustSite()
        {
            // Both lists and the name start empty rather than null, so a new site can take items
            // and string use right away.
            InitialRecapMaterials = new ObservableCollection<RecapMaterial>();
            Reviews = new ObservableCollection<SiteReview>();
            SiteName = string.Empty;
            InitialTotalCost = 0.0M;
        }
    }
}
