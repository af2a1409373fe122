/*
 * Records one periodic review of a site: its year, whether it is new, the recap materials it lists
 * and its total trust cost. Each setter goes through the inherited ChangeAndNotify with its
 * property name.
 */
using System;
using System.Collections.ObjectModel;

namespace AMDTreat.Models
{
    public class SiteReview : PropertyChangedBase
    {
        private int _reviewYear;
        private bool _isNewReview;
        private ObservableCollection<RecapMaterial> _recapMaterials;
        /// <summary>
        /// Cost is kept as decimal. Nothing in this class sums RecapMaterials into it, so whoever
        /// edits the materials must set it too.
        /// </summary>
        private decimal _totalTrustCost;
        public int ReviewYear
        {
            get { return _reviewYear; }
            set { ChangeAndNotify(ref _reviewYear, value, nameof(ReviewYear)); }
        }
        public bool IsNewReview
        {
            get { return _isNewReview; }
            set { ChangeAndNotify(ref _isNewReview, value, nameof(IsNewReview)); }
        }
        public ObservableCollection<RecapMaterial> RecapMaterials
        {
            get { return _recapMaterials; }
            set { ChangeAndNotify(ref _recapMaterials, value, nameof(RecapMaterials)); }
        }
        public decimal TotalTrustCost
        {
            get { return _totalTrustCost; }
            set { ChangeAndNotify(ref _totalTrustCost, value, nameof(TotalTrustCost)); }
        }
        public SiteReview()
        {
            // The list starts empty rather than null, so items can be added straight after
            // construction.
            RecapMaterials = new ObservableCollection<RecapMaterial>();
            // The year comes from the local clock when the object is built, not when it is saved
            // or shown.
            ReviewYear = DateTime.Now.Year;
            IsNewReview = false;
            TotalTrustCost = 0.0M;
        }
    }
}
