using System;
using System.Windows;
using AMDTreat.Models;
using AMDTreat.Properties;
using static AMDTreat.Models.PolymerCalculations;
using static AMDTreat.Models.SharedCalculations;
using System.Windows.Controls;
using ExcelDataReader.Log;


namespace AMDTreat.ViewModels
{
    /// <summary>
    /// This view model handles the polymer tab.  It contains all the properties and methods necessary to perform all functions of the polymer tab.
    /// </summary>
    public partial class PolymerViewModel : PropertyChangedBase, IObserver<SharedData>
   {
      #region Clear and Grub and Other Capital Costs User Controls Functions and Properties

      /// <summary>
      /// Gets or sets the onsite clear and grub area
      /// </summary>
      /// <value>
      /// The user specified onsite clear and grub area.
      /// </value>
      public double UserSpecifiedClearAndGrubArea
      {
         get
         {
            return _userSpecifiedClearAndGrubArea;
         }
         set
         {
            // Input setters pass CalcPropertiesStringArray to ChangeAndNotify, while the
            // calculated properties' setters pass no such array. The array is the only link shown
            // between an input change and the recalculated totals.
            ChangeAndNotify(ref _userSpecifiedClearAndGrubArea, value, nameof(UserSpecifiedClearAndGrubArea), CalcPropertiesStringArray);

         }
      }


      #region Other Capital Item Costs

      /// <summary>
      /// Gets or sets the description of the other capital item 1.
      /// </summary>
      /// <value>
      /// The description of the other capital item 1.
      /// </value>
      public string OtherCapitalItemDescription1
      {
         get
         {
            return _OtherCapitalItemDescription1;
         }

         set
         {
            // Descriptions are passed through the same notification path as the numeric inputs,
            // even though no calculation shown here reads them.
            ChangeAndNotify(ref _OtherCapitalItemDescription1, value, nameof(OtherCapitalItemDescription1), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other capital item 1.
      /// </summary>
      /// <value>
      /// The quantity of the other capital item 1.
      /// </value>
      public double OtherCapitalItemQuantity1
      {
         get
         {
            return _OtherCapitalItemQuantity1;
         }

         set
         {
            // The quantity feeds CalcOtherCapitalItem1Cost and, through it,
            // CalcOtherCapitalItemsCost.
            ChangeAndNotify(ref _OtherCapitalItemQuantity1, value, nameof(OtherCapitalItemQuantity1), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other capital item 1.
      /// </summary>
      /// <value>
      /// The unit cost of the other capital item 1.
      /// </value>
      public decimal OtherCapitalItemUnitCost1
      {
         get
         {
            return _OtherCapitalItemUnitCost1;
         }

         set
         {
            // The unit cost is stored as decimal, while the quantity is stored as double.
            ChangeAndNotify(ref _OtherCapitalItemUnitCost1, value, nameof(OtherCapitalItemUnitCost1), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the description of the other capital item 2.
      /// </summary>
      /// <value>
      /// The description of the other capital item 2.
      /// </value>
      public string OtherCapitalItemDescription2
      {
         get
         {
            return _OtherCapitalItemDescription2;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemDescription2, value, nameof(OtherCapitalItemDescription2), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other capital item 2.
      /// </summary>
      /// <value>
      /// The quantity of the other capital item 2.
      /// </value>
      public double OtherCapitalItemQuantity2
      {
         get
         {
            return _OtherCapitalItemQuantity2;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemQuantity2, value, nameof(OtherCapitalItemQuantity2), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other capital item 2.
      /// </summary>
      /// <value>
      /// The unit cost of the other capital item 2.
      /// </value>
           
      public decimal OtherCapitalItemUnitCost2
      {
         get
         {
            return _OtherCapitalItemUnitCost2;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemUnitCost2, value, nameof(OtherCapitalItemUnitCost2), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the description of the other capital item 3.
      /// </summary>
      /// <value>
      /// The description of the other capital item 3.
      /// </value>
      public string OtherCapitalItemDescription3
      {
         get
         {
            return _OtherCapitalItemDescription3;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemDescription3, value, nameof(OtherCapitalItemDescription3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other capital item 3.
      /// </summary>
      /// <value>
      /// The quantity of the other capital item 3.
      /// </value>
      public double OtherCapitalItemQuantity3
      {
         get
         {
            return _OtherCapitalItemQuantity3;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemQuantity3, value, nameof(OtherCapitalItemQuantity3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other capital item 3.
      /// </summary>
      /// <value>
      /// The unit cost of the other capital item 3.
      /// </value>
      public decimal OtherCapitalItemUnitCost3
      {
         get
         {
            return _OtherCapitalItemUnitCost3;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemUnitCost3, value, nameof(OtherCapitalItemUnitCost3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the description of the other capital item 4.
      /// </summary>
      /// <value>
      /// The description of the other capital item 4.
      /// </value>
      public string OtherCapitalItemDescription4
      {
         get
         {
            return _OtherCapitalItemDescription4;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemDescription4, value, nameof(OtherCapitalItemDescription4), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other capital item 4.
      /// </summary>
      /// <value>
      /// The quantity of the other capital item 4.
      /// </value>
      public double OtherCapitalItemQuantity4
      {
         get
         {
            return _OtherCapitalItemQuantity4;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemQuantity4, value, nameof(OtherCapitalItemQuantity4), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other capital item 4.
      /// </summary>
      /// <value>
      /// The unit cost of the other capital item 4.
      /// </value>
      public decimal OtherCapitalItemUnitCost4
      {
         get
         {
            return _OtherCapitalItemUnitCost4;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemUnitCost4, value, nameof(OtherCapitalItemUnitCost4), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the description of the other capital item 5.
      /// </summary>
      /// <value>
      /// The description of the other capital item 5.
      /// </value>
      public string OtherCapitalItemDescription5
      {
         get
         {
            return _OtherCapitalItemDescription5;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemDescription5, value, nameof(OtherCapitalItemDescription5), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other capital item 5.
      /// </summary>
      /// <value>
      /// The quantity of the other capital item 5.
      /// </value>
      public double OtherCapitalItemQuantity5
      {
         get
         {
            return _OtherCapitalItemQuantity5;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemQuantity5, value, nameof(OtherCapitalItemQuantity5), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other capital item 5.
      /// </summary>
      /// <value>
      /// The unit cost of the other capital item 5.
      /// </value>
      public decimal OtherCapitalItemUnitCost5
      {
         get
         {
            return _OtherCapitalItemUnitCost5;
         }

         set
         {
            ChangeAndNotify(ref _OtherCapitalItemUnitCost5, value, nameof(OtherCapitalItemUnitCost5), CalcPropertiesStringArray);
         }
      }


      /// <summary>
      /// Gets or sets the cost of all the additional other capital items.
      /// </summary>
      /// <value>
      /// The cost of additional other capital items.
      /// </value>
      public decimal CalcOtherCapitalItemsCost
      {
         get
         {
            // The total is summed from the five per-item cost getters, so it always reflects the
            // current quantities and unit costs. The backing field _calcOtherCapitalItemsCost is
            // never read.
            return CalcOtherItemsCost(CalcOtherCapitalItem1Cost, CalcOtherCapitalItem2Cost, CalcOtherCapitalItem3Cost, CalcOtherCapitalItem4Cost, CalcOtherCapitalItem5Cost);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItemsCost, value, nameof(CalcOtherCapitalItemsCost));
         }
      }

      /// <summary>
      /// Gets or sets the cost of the other capital item 1.
      /// </summary>
      /// <value>
      /// The cost of the other capital item 1.
      /// </value>
      public decimal CalcOtherCapitalItem1Cost
      {
         get
         {
            // The item cost combines a double quantity with a decimal unit cost. Any conversion
            // between the two happens inside CalculateItemCost.
            return CalculateItemCost(OtherCapitalItemQuantity1, OtherCapitalItemUnitCost1);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItem1Cost, value, nameof(CalcOtherCapitalItem1Cost));
         }
      }

      /// <summary>
      /// Gets or sets the cost of the other capital item 2.
      /// </summary>
      /// <value>
      /// The cost of the other capital item 2.
      /// </value>
      public decimal CalcOtherCapitalItem2Cost
      {
         get
         {
            // This uses the same calculation as item 1, with the item 2 inputs.
            return CalculateItemCost(OtherCapitalItemQuantity2, OtherCapitalItemUnitCost2);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItem2Cost, value, nameof(CalcOtherCapitalItem2Cost));
         }
      }

      /// <summary>
      /// Gets or sets the cost of the other capital item 3.
      /// </summary>
      /// <value>
      /// The cost of the other capital item 3.
      /// </value>
      public decimal CalcOtherCapitalItem3Cost
      {
         get
         {
            return CalculateItemCost(OtherCapitalItemQuantity3, OtherCapitalItemUnitCost3);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItem3Cost, value, nameof(CalcOtherCapitalItem3Cost));
         }
      }

      /// <summary>
      /// Gets or sets the cost of the other capital item 4.
      /// </summary>
      /// <value>
      /// The cost of the other capital item 4.
      /// </value>
      public decimal CalcOtherCapitalItem4Cost
      {
         get
         {
            return CalculateItemCost(OtherCapitalItemQuantity4, OtherCapitalItemUnitCost4);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItem4Cost, value, nameof(CalcOtherCapitalItem4Cost));
         }
      }

      /// <summary>
      /// Gets or sets the cost of the other capital item 5.
      /// </summary>
      /// <value>
      /// The cost of the other capital item 5.
      /// </value>
      public decimal CalcOtherCapitalItem5Cost
      {
         get
         {
            return CalculateItemCost(OtherCapitalItemQuantity5, OtherCapitalItemUnitCost5);
         }
         set
         {
            ChangeAndNotify(ref _calcOtherCapitalItem5Cost, value, nameof(CalcOtherCapitalItem5Cost));
         }
      }

      #endregion

      #region Other Annual Item Costs

      /// <summary>
      /// Gets or sets the description of the other annual item 1.
      /// </summary>
      /// <value>
      /// The description of the other annual item 1.
      /// </value>
      public string OtherAnnualItemDescription1
      {
         get
         {
            return _OtherAnnualItemDescription1;
         }

         set
         {
            // The annual item fields follow the same pattern as the capital items. This part shows
            // no per-item cost or total property for them.
            ChangeAndNotify(ref _OtherAnnualItemDescription1, value, nameof(OtherAnnualItemDescription1), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the quantity of the other annual item 1.
      /// </summary>
      /// <value>
      /// The quantity of the other annual item 1.
      /// </value>
      public double OtherAnnualItemQuantity1
      {
         get
         {
            return _OtherAnnualItemQuantity1;
         }

         set
         {
            // The annual quantity is stored as double, like the capital quantities.
            ChangeAndNotify(ref _OtherAnnualItemQuantity1, value, nameof(OtherAnnualItemQuantity1), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other annual item 1.
      /// </summary>
      /// <value>
      /// The unit cost of the other annual item 1.
      /// </value>
      public decimal OtherAnnualItemUnitCost1
      {
         get
         {
            return _OtherAnnualItemUnitCost1;
         }

         set
         {
            // The annual unit cost is stored as decimal, like the capital unit costs.
            ChangeAndNotify(ref _OtherAnnualItemUnitCost1, value, nameof(OtherAnnualItemUnitCost1), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets the description of the other annual item 2.
      /// </summary>
      /// <value>
      /// The description of the other annual item 2.
      /// </value>
      public string OtherAnnualItemDescription2
      {
         get
         {
            return _OtherAnnualItemDescription2;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemDescription2, value, nameof(OtherAnnualItemDescription2), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the quantity of the other annual item 2.
      /// </summary>
      /// <value>
      /// The quantity of the other annual item 2.
      /// </value>
      public double OtherAnnualItemQuantity2
      {
         get
         {
            return _OtherAnnualItemQuantity2;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemQuantity2, value, nameof(OtherAnnualItemQuantity2), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other annual item 2.
      /// </summary>
      /// <value>
      /// The unit cost of the other annual item 2.
      /// </value>
      public decimal OtherAnnualItemUnitCost2
      {
         get
         {
            return _OtherAnnualItemUnitCost2;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemUnitCost2, value, nameof(OtherAnnualItemUnitCost2), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets the description of the other annual item 3.
      /// </summary>
      /// <value>
      /// The description of the other annual item 3.
      /// </value>
      public string OtherAnnualItemDescription3
      {
         get
         {
            return _OtherAnnualItemDescription3;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemDescription3, value, nameof(OtherAnnualItemDescription3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets  the quantity of the other annual item 3.
      /// </summary>
      /// <value>
      /// The quantity of the other annual item 3.
      /// </value>
      public double OtherAnnualItemQuantity3
      {
         get
         {
            return _OtherAnnualItemQuantity3;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemQuantity3, value, nameof(OtherAnnualItemQuantity3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the unit cost of the other annual item 3.
      /// </summary>
      /// <value>
      /// The unit cost of the other annual item 3.
      /// </value>
      public decimal OtherAnnualItemUnitCost3
      {
         get
         {
            return _OtherAnnualItemUnitCost3;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemUnitCost3, value, nameof(OtherAnnualItemUnitCost3), CalcPropertiesStringArray);
         }
      }

      /// <summary>
      /// Gets or sets the description of the other annual item 4.
      /// </summary>
      /// <value>
      /// The description of the other annual item 4.
      /// </value>
      public string OtherAnnualItemDescription4
      {
         get
         {
            return _OtherAnnualItemDescription4;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemDescription4, value, nameof(OtherAnnualItemDescription4), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the quantity of the other annual item 4.
      /// </summary>
      /// <value>
      /// The quantity of the other annual item 4.
      /// </value>
      public double OtherAnnualItemQuantity4
      {
         get
         {
            return _OtherAnnualItemQuantity4;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemQuantity4, value, nameof(OtherAnnualItemQuantity4), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the unit cost of the other annual item 4.
      /// </summary>
      /// <value>
      /// The unit cost of the other annual item 4.
      /// </value>
      public decimal OtherAnnualItemUnitCost4
      {
         get
         {
            return _OtherAnnualItemUnitCost4;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemUnitCost4, value, nameof(OtherAnnualItemUnitCost4), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the description of the other annual item 5.
      /// </summary>
      /// <value>
      /// The description of the other annual item 5.
      /// </value>
      public string OtherAnnualItemDescription5
      {
         get
         {
            return _OtherAnnualItemDescription5;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemDescription5, value, nameof(OtherAnnualItemDescription5), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets the quantity of the other annual item 5.
      /// </summary>
      /// <value>
      /// The quantity of the other annual item 5.
      /// </value>
      public double OtherAnnualItemQuantity5
      {
         get
         {
            return _OtherAnnualItemQuantity5;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemQuantity5, value, nameof(OtherAnnualItemQuantity5), CalcPropertiesStringArray);

         }
      }

      /// <summary>
      /// Gets or sets  the unit cost of the other annual item 5.
      /// </summary>
      /// <value>
      /// The unit cost of the other annual item 5.
      /// </value>
      public decimal OtherAnnualItemUnitCost5
      {
         get
         {
            return _OtherAnnualItemUnitCost5;
         }

         set
         {
            ChangeAndNotify(ref _OtherAnnualItemUnitCost5, value, nameof(OtherAnnualItemUnitCost5), CalcPropertiesStringArray);

         }
      }

      #endregion

      #endregion


      #region Polymer Calculation Functions and Properties

      /// <summary>
      /// This handles the Calculation of Activity Corrected Polymer Dose.
      /// </summary>
      /// <value>
      /// The Calculation of Activity Corrected Polymer Dose.
      /// </value>
      public double CalcDoseCorrectedForPercentageActivity
      {
         // The getter always recomputes from the inputs and never reads
         // _calcDoseCorrectedForPercentageActivity. Assigning this property therefore only raises
         // a change notification; the assigned value is never returned.
         get
         {
            // The flags are tested in a fixed order: dry, then emulsion, then pre-diluted. If more
            // than one flag is set, the first match wins, so each form's activity is used only
            // while the earlier flags are false.
            if (ShowDryPolymer)
            {
               return CalcCorrectedDoseForActivity(TargetPolymerDose, ActivityOfDryPolymer);
            }
            else if (ShowEmulsionPolymer)
            {
               return CalcCorrectedDoseForActivity(TargetPolymerDose, ActivityOfEmulsionPolymer);
            }
            else if (ShowPreDilutedPolymer)
            {
               return CalcCorrectedDoseForActivity(TargetPolymerDose, ActivityOfPreDilutedPolymer);
            }
            // When no polymer form is selected, the corrected dose is 0 rather than an error.
            return 0.0;

         }
         set
         {
            ChangeAndNotify(ref _calcDoseCorrectedForPercentageActivity, value, nameof(CalcDoseCorrectedForPercentageActivity));

         }
      }

      /// <summary>
      /// Calculate the amount of hours polymer sytem is in operartion in a  year.
      /// </summary>
      /// <value>
      /// The annual hours system is operational.
      /// </value>
      public double CalcSystemOperationalTimeAnnualHours
      {
         get
         {
            // This delegates to the static PolymerCalculations method of the same name. The
            // explicit class prefix is needed because an unqualified call inside this property
            // would resolve to the property itself.
            return PolymerCalculations.CalcSystemOperationalTimeAnnualHours(PolymerSystemOperationalTimeHrsPerDay, PolymerSystemOperationalTimeDaysPerYear);
         }
         set
         {
            ChangeAndNotify(ref _calcSystemOperationalTimeAnnualHours, value, nameof(CalcSystemOperationalTimeAnnualHours));
         }
      }

      /// <summary>
      /// Calculate the required amount of polymer per hour.
      /// </summary>
      /// <value>
      /// The calculation of polymer hourly requirement.
      /// </value>
      public double CalcPolymerHourlyRequirement
      {
         get
         {
            // The hourly requirement is built from CalcDoseCorrectedForPercentageActivity, not from
            // TargetPolymerDose. Every dry, emulsion and pre-diluted quantity below inherits that
            // choice through this property.
            return PolymerCalculations.CalcPolymerHourlyRequirement(TypicalFlow, CalcDoseCorrectedForPercentageActivity, DensityOfWater);
         }
         set
         {
            ChangeAndNotify(ref _calcPolymerHourlyRequirement, value, nameof(CalcPolymerHourlyRequirement));
         }
      }

      /// <summary>
      /// Calculate the required volume of polymer per day.
      /// </summary>
      /// <value>
      /// The calculation of polymer daily requirement.
      /// </value>
      public double CalcPolymerDailyRequirement
      {
         get
         {
            // The daily requirement depends on the hourly requirement, so changing the flow, dose
            // or water density alters the daily, annual, bag, tote and pump figures that read from
            // it.
            return PolymerCalculations.CalcPolymerDailyRequirement(CalcPolymerHourlyRequirement, PolymerSystemOperationalTimeHrsPerDay);
         }
         set
         {
            ChangeAndNotify(ref _calcPolymerDailyRequirement, value, nameof(CalcPolymerDailyRequirement));
         }
      }

      /// <summary>
      /// Calculate the required volume of polymer per year.
      /// </summary>
      /// <value>
      /// The calculation of polymer annual requirement.
      /// </value>
      public double CalcPolymerAnnualRequirement
      {
         get
         {
            // The annual requirement is hourly × annual hours, not daily × days. For example, 2
            // lb/hr over 24 h/day and 365 days/yr gives 2 × 8760 = 17520 lb/yr, which equals daily
            // × days only because both paths use the same two operating inputs.
            return PolymerCalculations.CalcPolymerAnnualRequirement(CalcPolymerHourlyRequirement, CalcSystemOperationalTimeAnnualHours);
         }
         set
         {
            ChangeAndNotify(ref _calcPolymerAnnualRequirement, value, nameof(CalcPolymerAnnualRequirement));
         }
      }

      #region Dry Polymer Functions and Properties

      /// <summary>
      /// Calculate the number of days between a 55lb bag or 1650lb super sac.
      /// </summary>
      /// <value>
      /// The calculation of the days per 55lbs bag or super sac.
      /// </value>
      public double CalcDaysPerLbsBag
      {
         get
         {
            // Bag and sack counts apply only when dry polymer is shown and one of the two dry
            // options is chosen. Any other option value falls through to 0, even in dry mode.
            if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
            {
               return CalcDaysPer55LbsBag(CalcPolymerDailyRequirement);
            }
            else if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
            {
               return CalcDaysPer1650LbsSuperSac(CalcPolymerDailyRequirement);
            }
            // The value is 0 outside dry mode or when no dry option matches.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDaysPerLbsBag, value, nameof(CalcDaysPerLbsBag));
         }
      }

      /// <summary>
      /// Calculation of the days between a 55lb bag or 1650 super sac as a string.
      /// </summary>
      /// <value>
      /// The calculation for days per 55lb bag or 1650lb sups sac as a string.
      /// </value>
      public string CalcDaysPerLbsBagString
      {
         get
         {
            // The unit label follows the same two-option test as CalcDaysPerLbsBag, so the label
            // and the number always agree. Both become empty or 0 together when neither option
            // applies.
            if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
            {
               return "days/55 lb bag";
            }
            else if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
            {
               return "days/Super Sack";
            }
            // An empty label is returned when no dry option applies.
            return "";
         }
         set
         {
            ChangeAndNotify(ref _calcDaysPerLbsBagString, value, nameof(CalcDaysPerLbsBagString));
         }
      }

      /// <summary>
      /// Calculation of the amount of 55lbs bag or 1650lb super sac per year.
      /// </summary>
      /// <value>
      /// Thecalculation of the amount of 55lbs bag or 1650lbs super sac per year.
      /// </value>
      public double CalcAnnualBagQuantity
      {
         get
         {
            // The annual quantity is taken from the annual requirement, not from days per bag.
            // Because of this, rounding in one figure does not carry into the other.
            if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
            {
               return CalcAnnual55LbsBagQuantity(CalcPolymerAnnualRequirement);
            }
            else if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
            {
               return CalcAnnual1650LbsSuperSacQuantity(CalcPolymerAnnualRequirement);
            }
            // The value is 0 outside dry mode or when no dry option matches.
            return 0.0;

         }
         set
         {
            ChangeAndNotify(ref _calcAnnualBagQuantity, value, nameof(CalcAnnualBagQuantity));
         }
      }

      /// <summary>
      /// Calculation of the amount of 55lbs bag or 1650lb super sac per year as a string.
      /// </summary>
      /// <value>
      /// Thecalculation of the amount of 55lbs bag or 1650lbs super sac per year.
      /// </value>
      public string CalcAnnualBagQuantityString
      {
         get
         {
            if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
            {
               return "# 55 lbs bags/yr";
            }
            else if (ShowDryPolymer && DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
            {
               return "# Super Sacks/yr";
            }
            // An empty label is returned when no dry option applies.
            return "";

         }
         set
         {
            ChangeAndNotify(ref _calcAnnualBagQuantityString, value, nameof(CalcAnnualBagQuantityString));
         }
      }

      /// <summary>
      /// Calculation of the volume of the volume of water used to make polymer solution.
      /// </summary>
      /// <value>
      /// The volume of water needed to dilute a polymer solution to a desired strength.
      /// </value>
      public double CalcMakeDownWaterQuantity
      {
         get
         {
            // Make-down water, solution density and every dry pump or push-water figure below
            // return 0 outside dry mode. Properties built on them therefore also read 0 when
            // another form is selected.
            if (ShowDryPolymer)
            {
               return PolymerCalculations.CalcMakeDownWaterQuantity(CalcPolymerDailyRequirement, DesiredSolutionStrengthOfMadeDownPolymer, DensityOfWater, DensityOfDryPolymer);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcMakeDownWaterQuantity, value, nameof(CalcMakeDownWaterQuantity));
         }
      }

      /// <summary>
      /// Calculation of the density of made down polymer solution.
      /// </summary>
      /// <value>
      /// The calculation of the density of made down polymer solution.
      /// </value>
      public double CalcMadeDownPolymerSolutionDensity
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The density depends on CalcMakeDownWaterQuantity, which in turn depends on the
               // daily requirement. The ShowDryPolymer test is repeated at each level, so any one
               // of these properties can be read on its own.
               return PolymerCalculations.CalcMadeDownPolymerSolutionDensity(CalcPolymerHourlyRequirement, CalcMakeDownWaterQuantity, DensityOfWater, DensityOfDryPolymer);
            }
            // The density reads 0 when dry polymer is not shown. Callers should not divide by it
            // outside dry mode.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcMadeDownPolymerSolutionDensity, value, nameof(CalcMadeDownPolymerSolutionDensity));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer pump rate in GPH.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer pump rate in GPH.
      /// </value>
      public double CalcDryPolymerHourlyPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // This hourly pump rate is a mass-based intermediate. The gallon figures come from
               // CalcDryPolymerGPHPumpRate, which divides it by the made-down density.
               return PolymerCalculations.CalcDryPolymerHourlyPumpRate(CalcPolymerHourlyRequirement, DesiredSolutionStrengthOfMadeDownPolymer);
            }
            // In non-dry modes the value is 0, so every dependent dry GPH, GPM and GPD rate is
            // also 0.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerHourlyPumpRate, value, nameof(CalcDryPolymerHourlyPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer pump daily rate in GPD.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer pump rate in GPD.
      /// </value>
      public double CalcDryPolymerDailyPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The daily figure is the hourly rate × operating hours per day. For example, 10 ×
               // 24 = 240.
               return PolymerCalculations.CalcDryPolymerDailyPumpRate(CalcDryPolymerHourlyPumpRate, PolymerSystemOperationalTimeHrsPerDay);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerDailyPumpRate, value, nameof(CalcDryPolymerDailyPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer pump annaul rate in GPY.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer pump rate in GPY.
      /// </value>
      public double CalcDryPolymerAnnualPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The annual figure chains from the daily rate × operating days per year. For
               // example, 240 × 365 = 87600.
               return PolymerCalculations.CalcDryPolymerAnnualPumpRate(CalcDryPolymerDailyPumpRate, PolymerSystemOperationalTimeDaysPerYear);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerAnnualPumpRate, value, nameof(CalcDryPolymerAnnualPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer GPM daily pump rate in GPM.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily pump rate in GPM.
      /// </value>
      public double CalcDryPolymerGPMPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The GPM rate is derived from the GPH pump rate, not from
               // CalcDryPolymerHourlyPumpRate. The order of the chain is: hourly, then GPH via
               // density, then GPM and GPD.
               return PolymerCalculations.CalcDryPolymerGPMPumpRate(CalcDryPolymerGPHPumpRate);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerGPMPumpRate, value, nameof(CalcDryPolymerGPMPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer GPH daily pump rate in GPH.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily pump rate in GPH.
      /// </value>
      public double CalcDryPolymerGPHPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // If CalcMadeDownPolymerSolutionDensity is 0, the result depends on how the shared
               // calculation handles a zero density.
               return PolymerCalculations.CalcDryPolymerGPHPumpRate(CalcDryPolymerHourlyPumpRate, CalcMadeDownPolymerSolutionDensity);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerGPHPumpRate, value, nameof(CalcDryPolymerGPHPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer GPD daily pump rate in GPD.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily pump rate in GPD.
      /// </value>
      public double CalcDryPolymerGPDPumpRate
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The day tank size is computed from this GPD value, so a change here also changes
               // CalcDryPolymerDayTankSize.
               return PolymerCalculations.CalcDryPolymerGPDPumpRate(CalcDryPolymerGPHPumpRate, PolymerSystemOperationalTimeHrsPerDay);
            }
            // As with the other dry figures, the value is 0 outside dry mode.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerGPDPumpRate, value, nameof(CalcDryPolymerGPDPumpRate));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer daily push water GPH.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily push water in GPH.
      /// </value>
      public double CalcDryPolymerPushWaterGPH
      {
         get
         {
            if (ShowDryPolymer)
            {
               // Push water mixes the hourly requirement and the daily make-down water. Both must
               // come from the same operating-hours input for the result to stay consistent.
               return PolymerCalculations.CalcDryPolymerPushWaterGPH(CalcPolymerHourlyRequirement, DesiredSolutionOfMadeDownPolymerInDilutionWater, CalcPolymerDailyRequirement, CalcMakeDownWaterQuantity);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerPushWaterGPH, value, nameof(CalcDryPolymerPushWaterGPH));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer GPM daily push water in GPM.
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily push water in GPM.
      /// </value>
      public double CalcDryPolymerPushWaterGPM
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The GPM and GPD push-water figures both derive from the GPH figure. Only the GPH
               // figure reads the dilution setting directly.
               return PolymerCalculations.CalcDryPolymerPushWaterGPM(CalcDryPolymerPushWaterGPH);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerPushWaterGPM, value, nameof(CalcDryPolymerPushWaterGPM));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer GPD daily push water in GPD.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily push water in GPD.
      /// </value>
      public double CalcDryPolymerPushWaterGPD
      {
         get
         {
            if (ShowDryPolymer)
            {
               return PolymerCalculations.CalcDryPolymerPushWaterGPD(CalcDryPolymerPushWaterGPH, PolymerSystemOperationalTimeHrsPerDay);
            }
            // The GPD push water is the GPH push water × hours per day. For example, 5 × 20 = 100.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerPushWaterGPD, value, nameof(CalcDryPolymerPushWaterGPD));
         }
      }

      /// <summary>
      /// Calculate the required dry polymer day tank size.  
      /// </summary>
      /// <value>
      /// Calculation of the required dry polymer daily tank size in gallons.
      /// </value>
      public decimal CalcDryPolymerDayTankSize
      {
         get
         {
            if (ShowDryPolymer)
            {
               // The explicit double-to-decimal cast throws OverflowException when the GPD pump
               // rate is NaN, infinite or outside the decimal range. Any upstream division by zero
               // that yields infinity or NaN will therefore surface here as an exception rather
               // than as a zero.
               return PolymerCalculations.CalcDryPolymerDayTankSize((decimal)CalcDryPolymerGPDPumpRate);
            }
            // A zero tank size is returned outside dry mode without any cast being performed.
            return 0;
         }
         set
         {
            ChangeAndNotify(ref _calcDryPolymerDayTankSize, value, nameof(CalcDryPolymerDayTankSize));
         }
      }

      #endregion

      #region Emulsion Polymer Functions and Properties

      /// <summary>
      /// Calculate the title for the polymer sizing summary section.  
      /// </summary>
      /// <value>
      /// Calculation of the title for the polymer sizing summary section.
      /// </value>
      public string CalcSizingSummaryTitle
      {
         get
         {

            // If dry polymer is shown but neither dry option matches, the code does not return
            // here. It falls through to the emulsion and pre-diluted checks and may end with an
            // empty title.
            if (ShowDryPolymer) //  Handle calculations if Dry Polymer is selected.
            {
               if (DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer55)
               {
                  return "Dry Polymer 55 lb Bags";
               }
               else if (DryPolymerOptionsProperty == RadioButtonsDryPolymerOptionsEnum.OptionDryPolymer1650)
               {
                  return "Dry Polymer 1650 lb Super Sacks";
               }

            }

            if (ShowEmulsionPolymer)  // Handle calcculation if Emulsion Polymer is selected.
            {
               return "Emulsion Polymer";

            }
            else if (ShowPreDilutedPolymer)  // Handle calculation if Pre-Diluted Polymer is selected.
            {
               // The pre-diluted title is reached only when the emulsion flag is false.
               return "Pre-Diluted Polymer";

            }

            // An empty title means that no polymer form is selected.
            return "";
         }
         set
         {
            ChangeAndNotify(ref _calcSizingSummaryTitle, value, nameof(CalcSizingSummaryTitle));
         }
      }

      /// <summary>
      /// Calculation of the required emulsion polymer volume in GPM.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required emulsion polymer volume in GPM.
      /// </value>
      public double CalcGPMVolumeEmulsionPolymerRequirement
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // The emulsion GPM figure is derived from GPH. GPH is the base volume for emulsion,
               // and GPD and GPY chain from it in turn.
               return PolymerCalculations.CalcGPMVolumeEmulsionPolymerRequirement(CalcGPHVolumeEmulsionPolymerRequirement);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPMVolumeEmulsionPolymerRequirement, value, nameof(CalcGPMVolumeEmulsionPolymerRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required emulsion polymer volume in GPH.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required emulsion polymer volume in GPH.
      /// </value>
      public double CalcGPHVolumeEmulsionPolymerRequirement
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // The emulsion volume divides the hourly requirement by DensityOfEmulsionPolymer.
               // Unlike the pre-diluted form, it applies no solution-strength input.
               return PolymerCalculations.CalcGPHVolumeEmulsionPolymerRequirement(CalcPolymerHourlyRequirement, DensityOfEmulsionPolymer);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPHVolumeEmulsionPolymerRequirement, value, nameof(CalcGPHVolumeEmulsionPolymerRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required emulsion polymer volume in GPD.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required emulsion polymer volume in GPD.
      /// </value>
      public double CalcGPDVolumeEmulsionPolymerRequirement
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               return PolymerCalculations.CalcGPDVolumeEmulsionPolymerRequirement(CalcGPHVolumeEmulsionPolymerRequirement, PolymerSystemOperationalTimeHrsPerDay);
            }
            // The daily volume is GPH × hours per day. For example, 0.5 × 24 = 12.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPDVolumeEmulsionPolymerRequirement, value, nameof(CalcGPDVolumeEmulsionPolymerRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required emulsion polymer volume in GPY.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required emulsion polymer volume in GPY.
      /// </value>
      public double CalcGPYVolumeEmulsionPolymerRequirement
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // The annual volume is daily volume × operating days per year. For example, 12 GPD
               // × 300 = 3600 GPY.
               return PolymerCalculations.CalcGPYVolumeEmulsionPolymerRequirement(CalcGPDVolumeEmulsionPolymerRequirement, PolymerSystemOperationalTimeDaysPerYear);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPYVolumeEmulsionPolymerRequirement, value, nameof(CalcGPYVolumeEmulsionPolymerRequirement));
         }
      }

      /// <summary>
      /// Calculation of the days per emulsion polymer tote.
      /// </summary>
      /// <value>
      /// The instance of the days per emulsion polymer tote calculation.
      /// </value>
      public double CalcDaysPerEmulsionPolymerTote
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // Days per tote uses the daily volume, so it rises as the operating hours per day
               // fall.
               return PolymerCalculations.CalcDaysPerEmulsionPolymerTote(CalcGPDVolumeEmulsionPolymerRequirement);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcDaysPerEmulsionPolymerTote, value, nameof(CalcDaysPerEmulsionPolymerTote));
         }
      }

      /// <summary>
      /// Calculation of the annual number of emulsion polymer totes.
      /// </summary>
      /// <value>
      /// The instance of the annual emulsion polymer tote calculation.
      /// </value>
      public double CalcAnnualEmulsionPolymerTotesQuantity
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // The tote count comes from annual volume. It does not come from 365 ÷ days per
               // tote, so it reflects operating days rather than calendar days.
               return PolymerCalculations.CalcAnnualEmulsionPolymerTotesQuantity(CalcGPYVolumeEmulsionPolymerRequirement);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcAnnualEmulsionPolymerTotesQuantity, value, nameof(CalcAnnualEmulsionPolymerTotesQuantity));
         }
      }

      /// <summary>
      /// Calculation of the emulsion polymer daily push water in GPM
      /// </summary>
      /// <value>
      /// The  instance of the emulsion polymer daily push calculation in GPM.
      /// </value>
      public double CalcEmulsionPolymerPushWaterGPM
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // Emulsion push water starts from the GPM volume, unlike the dry push water, which
               // starts from GPH. The GPH and GPD emulsion push-water figures are then scaled up
               // from this value.
               return PolymerCalculations.CalcEmulsionPolymerPushWaterGPM(CalcGPMVolumeEmulsionPolymerRequirement, DesiredSolutionOfEmulsionPolymerInDilutionWater);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcEmulsionPolymerPushWaterGPM, value, nameof(CalcEmulsionPolymerPushWaterGPM));
         }
      }

      /// <summary>
      /// Calculation of the emulsion polymer daily push water in GPH
      /// </summary>
      /// <value>
      /// The  instance of the emulsion polymer daily push calculation in GPH.
      /// </value>
      public double CalcEmulsionPolymerPushWaterGPH
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               // This converts GPM to GPH, so it depends on CalcEmulsionPolymerPushWaterGPM having
               // been computed in emulsion mode.
               return PolymerCalculations.CalcEmulsionPolymerPushWaterGPH(CalcEmulsionPolymerPushWaterGPM);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcEmulsionPolymerPushWaterGPH, value, nameof(CalcEmulsionPolymerPushWaterGPH));
         }
      }

      /// <summary>
      /// Calculation of the emulsion polymer daily push water in GPD
      /// </summary>
      /// <value>
      /// The  instance of the emulsion polymer daily push calculation in GPD.
      /// </value>
      public double CalcEmulsionPolymerPushWaterGPD
      {
         get
         {
            if (ShowEmulsionPolymer)
            {
               return PolymerCalculations.CalcEmulsionPolymerPushWaterGPD(CalcEmulsionPolymerPushWaterGPH, PolymerSystemOperationalTimeHrsPerDay);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcEmulsionPolymerPushWaterGPD, value, nameof(CalcEmulsionPolymerPushWaterGPD));
         }
      }

      #endregion

      #region Pre-Diluted Polymer Functions and Properties

      /// <summary>
      /// Calculation of the required pre-diluted emulsion volume in GPH.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required pre-diluted emulsion volume in GPH.
      /// </value>
      public double CalcGPHVolumePreDilutedEmulsionRequirement
      {
         get
         {
            if (ShowPreDilutedPolymer)
            {
               // The pre-diluted volume uses both the solution strength and the density of the
               // pre-diluted product. A zero in either input reaches the shared calculation
               // unchecked.
               return PolymerCalculations.CalcGPHVolumePreDilutedEmulsionRequirement(CalcPolymerHourlyRequirement, SolutionStrengthOfPreDilutedPolymer, DensityOfPreDilutedPolymer);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPHVolumePreDilutedEmulsionRequirement, value, nameof(CalcGPHVolumePreDilutedEmulsionRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required pre-diluted emulsion volume in GPM.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required pre-diluted emulsion volume in GPM.
      /// </value>
      public double CalcGPMVolumePreDilutedEmulsionRequirement
      {
         get
         {
            if (ShowPreDilutedPolymer)
            {
               // The pre-diluted GPM, GPD and GPY figures all chain from the GPH value, so they
               // are all 0 outside pre-diluted mode.
               return PolymerCalculations.CalcGPMVolumePreDilutedEmulsionRequirement(CalcGPHVolumePreDilutedEmulsionRequirement);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPMVolumePreDilutedEmulsionRequirement, value, nameof(CalcGPMVolumePreDilutedEmulsionRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required pre-diluted emulsion volume in GPD.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required pre-diluted emulsion volume in GPD.
      /// </value>
      public double CalcGPDVolumePreDilutedEmulsionRequirement
      {
         get
         {
            if (ShowPreDilutedPolymer)
            {
               return PolymerCalculations.CalcGPDVolumePreDilutedEmulsionRequirement(CalcGPHVolumePreDilutedEmulsionRequirement, PolymerSystemOperationalTimeHrsPerDay);
            }
            // The daily volume is GPH × hours per day, the same as in the emulsion chain.
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPDVolumePreDilutedEmulsionRequirement, value, nameof(CalcGPDVolumePreDilutedEmulsionRequirement));
         }
      }

      /// <summary>
      /// Calculation of the required pre-diluted emulsion volume in GPY.
      /// </summary>
      /// <value>
      /// The instance of the calculation of the required pre-diluted emulsion volume in GPY.
      /// </value>
      public double CalcGPYVolumePreDilutedEmulsionRequirement
      {
         get
         {
            if (ShowPreDilutedPolymer)
            {
               // The annual volume is GPD × operating days per year.
               return PolymerCalculations.CalcGPYVolumePreDilutedEmulsionRequirement(CalcGPDVolumePreDilutedEmulsionRequirement, PolymerSystemOperationalTimeDaysPerYear);
            }
            return 0.0;
         }
         set
         {
            ChangeAndNotify(ref _calcGPYVolumePreDilutedEmulsionRequirement, value, nameof(CalcGPYVolumePreDilutedEmulsionRequirement));
         }
      }

      #endregion

      
      
      #endregion
   }
}
