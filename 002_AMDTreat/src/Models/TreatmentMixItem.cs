/*
 * Bindable state for one step of a treatment mix: input values, enable flags, visibility flags and
 * module-type flags, each raising change notifications through the inherited ChangeAndNotify. The
 * constructor sets display defaults, nine per-method decarbonation rates and a default pH. It also
 * wires two parameterised commands to the two selection methods. Choosing a treatment layer copies
 * the matching stored rate into DecarbonationRate and records the layer name. Choosing a limestone
 * surface area copies its value and name, and the custom choice swaps the dropdown for a custom
 * entry. Setting the up-down value also writes it into TreatmentLayer while the up-down is shown.
 */
using System.Collections.Generic;
using System.Windows.Input;
using AMDTreat.Commands;

namespace AMDTreat.Models;

/// <summary>
/// Most setters only store and notify. Only TreatmentLayerUpDownValue and the two selection methods
/// change more than their own field.
/// </summary>
public class TreatmentMixItem : PropertyChangedBase
{
    private string _name;
    private double _step;
    private string _treatmentModule;
    private string _treatmentMixModule;
    private string _treatmentLayer;
    private bool _showTreatmentLayer;
    private bool _showPercent;
    /// <summary>
    /// Held as a string; the constructor sets it to "135", while the integer DropDownWidth is a
    /// separate value left at 0.
    /// </summary>
    private string _showTreatmentDropDownWidth;
    private bool _showTreatmentDropDownLayer;
    private bool _showTreatmentUpDown;
    private double _treatmentLayerUpDownValue;
    private double _treatmentpH;
    /// <summary>
    /// Nothing here ties it to TreatmentpH; the constructor sets TreatmentpH to 7.5 and leaves this
    /// at 0.
    /// </summary>
    private double _treatmentpHMax;
    /// <summary>
    /// The Enable* flags sit beside their values, but nothing in this class reads them, so a value
    /// can still be set while its flag is false.
    /// </summary>
    private bool _enableTreatmentpH;
    private bool _enableLimestoneSurfaceArea;
    private double _retentionTime;
    private double _temperature;
    private double _treatmentModuleDropDownNumber;
    private decimal _decarbonationRate;
    private bool _enableDecarbonationRate;
    private double _limestoneSurfaceArea;
    private string _limestoneSurfaceAreaName;
    private double _fractionOfLimestone;
    private bool _enableFractionOfLimestone;
    private double _solidOrganicCarbon;
    private bool _enableSolidOrganicCarbon;
    private double _sorbentMass;
    private bool _enableSorbentMass;
    private double _fe;
    private bool _enableFe;
    private double _mn;
    private bool _enableMn;
    private double _al;
    private int _dropDownWidth;
    private bool _enableAl;

    public string Name
    {
        get => _name;
        set => ChangeAndNotify(ref _name, value);
    }

    public double Step
    {
        get => _step;
        set => ChangeAndNotify(ref _step, value);
    }

    public string TreatmentModule
    {
        get => _treatmentModule;
        set => ChangeAndNotify(ref _treatmentModule, value);
    }

    public string TreatmentMixModule
    {
        get => _treatmentMixModule;
        set => ChangeAndNotify(ref _treatmentMixModule, value);
    }

    public string TreatmentLayer
    {
        get => _treatmentLayer;
        set => ChangeAndNotify(ref _treatmentLayer, value);
    }

    public bool ShowTreatmentLayer
    {
        get => _showTreatmentLayer;
        set => ChangeAndNotify(ref _showTreatmentLayer, value);
    }

    public bool ShowPercent
    {
        get => _showPercent;
        set => ChangeAndNotify(ref _showPercent, value);
    }

    public string ShowTreatmentDropDownWidth
    {
        get => _showTreatmentDropDownWidth;
        set => ChangeAndNotify(ref _showTreatmentDropDownWidth, value);
    }

    public bool ShowTreatmentDropDownLayer
    {
        get => _showTreatmentDropDownLayer;
        set => ChangeAndNotify(ref _showTreatmentDropDownLayer, value);
    }

    public bool ShowTreatmentUpDown
    {
        get => _showTreatmentUpDown;
        set => ChangeAndNotify(ref _showTreatmentUpDown, value);
    }

    public double TreatmentLayerUpDownValue
    {
        get => _treatmentLayerUpDownValue;
        set
        {
            // Notification for the number comes first, then the string copy, so listeners see the
            // two updates in that order.
            ChangeAndNotify(ref _treatmentLayerUpDownValue, value);

            // The number overwrites TreatmentLayer only while the up-down is shown; otherwise
            // TreatmentLayer keeps the name last set by SetStepTreatmentLayerItem. The copy uses
            // double.ToString with the current culture, so 2.5 may become "2,5".
            if (ShowTreatmentUpDown)
            {
                TreatmentLayer = value.ToString();
            }
        }
    }

    public double TreatmentpH
    {
        get => _treatmentpH;
        set => ChangeAndNotify(ref _treatmentpH, value);
    }

    public double TreatmentpHMax
    {
        get => _treatmentpHMax;
        set => ChangeAndNotify(ref _treatmentpHMax, value);
    }

    public bool EnableTreatmentpH
    {
        get => _enableTreatmentpH;
        set => ChangeAndNotify(ref _enableTreatmentpH, value);
    }

    public bool EnableLimestoneSurfaceArea
    {
        get => _enableLimestoneSurfaceArea;
        set => ChangeAndNotify(ref _enableLimestoneSurfaceArea, value);
    }

    public double RetentionTime
    {
        get => _retentionTime;
        set => ChangeAndNotify(ref _retentionTime, value);
    }

    public double Temperature
    {
        get => _temperature;
        set => ChangeAndNotify(ref _temperature, value);
    }

    public double TreatmentModuleDropDownNumber
    {
        get => _treatmentModuleDropDownNumber;
        set => ChangeAndNotify(ref _treatmentModuleDropDownNumber, value);
    }

    /// <summary>
    /// SetStepTreatmentLayerItem overwrites this from one of the nine per-method rates below. A
    /// directly set value lasts only until the next selection with a recognised name.
    /// </summary>
    public decimal DecarbonationRate
    {
        get => _decarbonationRate;
        set => ChangeAndNotify(ref _decarbonationRate, value);
    }

    public bool EnableDecarbonationRate
    {
        get => _enableDecarbonationRate;
        set => ChangeAndNotify(ref _enableDecarbonationRate, value);
    }

    public double LimestoneSurfaceArea
    {
        get => _limestoneSurfaceArea;
        set => ChangeAndNotify(ref _limestoneSurfaceArea, value);
    }

    public string LimestoneSurfaceAreaName
    {
        get => _limestoneSurfaceAreaName;
        set => ChangeAndNotify(ref _limestoneSurfaceAreaName, value);
    }

    public double FractionOfLimestone
    {
        get => _fractionOfLimestone;
        set => ChangeAndNotify(ref _fractionOfLimestone, value);
    }

    public bool EnableFractionOfLimestone
    {
        get => _enableFractionOfLimestone;
        set => ChangeAndNotify(ref _enableFractionOfLimestone, value);
    }

    public double SolidOrganicCarbon
    {
        get => _solidOrganicCarbon;
        set => ChangeAndNotify(ref _solidOrganicCarbon, value);
    }

    public bool EnableSolidOrganicCarbon
    {
        get => _enableSolidOrganicCarbon;
        set => ChangeAndNotify(ref _enableSolidOrganicCarbon, value);
    }

    public double SorbentMass
    {
        get => _sorbentMass;
        set => ChangeAndNotify(ref _sorbentMass, value);
    }

    public bool EnableSorbentMass
    {
        get => _enableSorbentMass;
        set => ChangeAndNotify(ref _enableSorbentMass, value);
    }

    public double Fe
    {
        get => _fe;
        set => ChangeAndNotify(ref _fe, value);
    }

    public bool EnableFe
    {
        get => _enableFe;
        set => ChangeAndNotify(ref _enableFe, value);
    }

    public double Mn
    {
        get => _mn;
        set => ChangeAndNotify(ref _mn, value);
    }

    public bool EnableMn
    {
        get => _enableMn;
        set => ChangeAndNotify(ref _enableMn, value);
    }

    public double Al
    {
        get => _al;
        set => ChangeAndNotify(ref _al, value);
    }

    public int DropDownWidth
    {
        get => _dropDownWidth;
        set => ChangeAndNotify(ref _dropDownWidth, value);
    }

    public bool EnableAl
    {
        get => _enableAl;
        set => ChangeAndNotify(ref _enableAl, value);
    }

    private List<GeneralItem> _limestoneSurfaceAreaItems;

    /// <summary>
    /// Replacing the list raises a change notification; adding or removing items in place does not,
    /// since List&lt;T&gt; has no change events.
    /// </summary>
    public List<GeneralItem> LimestoneSurfaceAreaItems
    {
        get => _limestoneSurfaceAreaItems;
        set => ChangeAndNotify(ref _limestoneSurfaceAreaItems, value);
    }

    /// <summary>
    /// Get-only; the constructor assigns it once to a RelayCommandWithParameter that calls
    /// SetStepLimestoneSurfaceAreaItem.
    /// </summary>
    public ICommand SetStepLimestoneSurfaceAreaItemCommand { get; }

    public void SetStepLimestoneSurfaceAreaItem(object limestoneSurfaceAreaItem)
    {
        // The parameter must be a GeneralItem; any other object makes the cast throw, and null
        // fails here or on the next read.
        var item = (GeneralItem)limestoneSurfaceAreaItem;
        // Value and name are copied before the check, so the custom entry also writes its own
        // Value into LimestoneSurfaceArea.
        LimestoneSurfaceArea = item.Value;
        LimestoneSurfaceAreaName = item.Name;

        // Exact, case-sensitive match. Only the custom choice changes the visibility flags, and
        // nothing here sets them back, so ShowLSADropDown stays false until it is set again.
        if (LimestoneSurfaceAreaName == "Custom Value")
        {
            ShowLSADropDown = false;
            ShowCustomLSA = true;
        }
    }

    /// <summary>
    /// Per-aeration-method rates, seeded in the constructor. Their setters are public, so a changed
    /// rate applies at the next matching layer selection, not to the current DecarbonationRate.
    /// </summary>
    private decimal _decarbonationRateDecarbonationMaelstrom;
    private decimal _decarbonationRateDecarbonationFine;
    private decimal _decarbonationRateDecarbonationCoarse;
    private decimal _decarbonationRateDecarbonationSurface;
    private decimal _decarbonationRateDecarbonationMechanical;
    private decimal _decarbonationRateDecarbonationAeration;
    private decimal _decarbonationRateDecarbonationConveyance;
    private decimal _decarbonationRateDecarbonationOutfall;
    private decimal _decarbonationRateDecarbonationCustom;

    public decimal DecarbonationRateDecarbonationMaelstrom
    {
        get => _decarbonationRateDecarbonationMaelstrom;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationMaelstrom, value);
    }

    public decimal DecarbonationRateDecarbonationFine
    {
        get => _decarbonationRateDecarbonationFine;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationFine, value);
    }

    public decimal DecarbonationRateDecarbonationCoarse
    {
        get => _decarbonationRateDecarbonationCoarse;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationCoarse, value);
    }

    public decimal DecarbonationRateDecarbonationSurface
    {
        get => _decarbonationRateDecarbonationSurface;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationSurface, value);
    }

    public decimal DecarbonationRateDecarbonationMechanical
    {
        get => _decarbonationRateDecarbonationMechanical;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationMechanical, value);
    }

    public decimal DecarbonationRateDecarbonationAeration
    {
        get => _decarbonationRateDecarbonationAeration;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationAeration, value);
    }

    public decimal DecarbonationRateDecarbonationConveyance
    {
        get => _decarbonationRateDecarbonationConveyance;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationConveyance, value);
    }

    public decimal DecarbonationRateDecarbonationOutfall
    {
        get => _decarbonationRateDecarbonationOutfall;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationOutfall, value);
    }

    public decimal DecarbonationRateDecarbonationCustom
    {
        get => _decarbonationRateDecarbonationCustom;
        set => ChangeAndNotify(ref _decarbonationRateDecarbonationCustom, value);
    }

    private List<GeneralItem> _treatmentLayerItems;

    public List<GeneralItem> TreatmentLayerItems
    {
        get => _treatmentLayerItems;
        set => ChangeAndNotify(ref _treatmentLayerItems, value);
    }

    public ICommand SetStepTreatmentLayerItemCommand { get; }

    public void SetStepTreatmentLayerItem(object treatmentLayerItem)
    {
        // Same cast rule as the limestone handler: a parameter that is not a GeneralItem makes the
        // cast throw.
        var item = (GeneralItem)treatmentLayerItem;

        // Names must match these literals exactly; with the defaults, "Fine Bubble Diffusion"
        // copies 0.00116.
        switch (item.Name)
        {
            case "Maelstrom":
                DecarbonationRate = DecarbonationRateDecarbonationMaelstrom;
                break;
            case "Fine Bubble Diffusion":
                DecarbonationRate = DecarbonationRateDecarbonationFine;
                break;
            case "Coarse Bubble Diffusion":
                DecarbonationRate = DecarbonationRateDecarbonationCoarse;
                break;
            case "Surface Aerator":
                DecarbonationRate = DecarbonationRateDecarbonationSurface;
                break;
            case "Mechanical Aerator":
                DecarbonationRate = DecarbonationRateDecarbonationMechanical;
                break;
            case "Aeration Cascade/Level Lip Spreader":
                DecarbonationRate = DecarbonationRateDecarbonationAeration;
                break;
            case "Conveyance Ditch/Rip-Rap Spillway":
                DecarbonationRate = DecarbonationRateDecarbonationConveyance;
                break;
            case "Outfall Pipe/Water Level Structure Discharge":
                DecarbonationRate = DecarbonationRateDecarbonationOutfall;
                break;
            case "Custom":
                DecarbonationRate = DecarbonationRateDecarbonationCustom;
                break;
            // An unmatched name leaves DecarbonationRate at its previous value but still goes on
            // to set TreatmentLayer.
            default:
                break;
        }

        // Runs for every name, after the rate, so TreatmentLayer ends as the item name even if the
        // up-down path had written a number into it.
        TreatmentLayer = item.Name;
    }

    /// <summary>
    /// Module-type flags. This class sets none of them and does not keep them exclusive, so more
    /// than one can be true at once.
    /// </summary>
    private bool _isVFP;
    private bool _isLSBed;
    private bool _isALD;
    private bool _isBioreactor;
    private bool _isPond;
    private bool _isWetland;
    private bool _isMnRemovalBed;
    private bool _isLimeProduct;
    private bool _isLimeSlurry;
    private bool _isCausticSoda;
    private bool _isSodaAsh;
    private bool _isHydrogenPeroxide;
    private bool _isConveyanceDitch;
    private bool _isClarifier;
    private bool _isReactionTank;
    private bool _isDecarbonation;
    /// <summary>
    /// The dropdown and custom-entry flags for limestone surface area start as true and false from
    /// the constructor; the custom choice flips both.
    /// </summary>
    private bool _showLSADropDown;
    private bool _showCustomUpDown;
    private bool _showCustomLSA;

    public bool IsVFP
    {
        get => _isVFP;
        set => ChangeAndNotify(ref _isVFP, value);
    }

    public bool IsLSBed
    {
        get => _isLSBed;
        set => ChangeAndNotify(ref _isLSBed, value);
    }

    public bool IsALD
    {
        get => _isALD;
        set => ChangeAndNotify(ref _isALD, value);
    }

    public bool IsBioreactor
    {
        get => _isBioreactor;
        set => ChangeAndNotify(ref _isBioreactor, value);
    }

    public bool IsPond
    {
        get => _isPond;
        set => ChangeAndNotify(ref _isPond, value);
    }

    public bool IsWetland
    {
        get => _isWetland;
        set => ChangeAndNotify(ref _isWetland, value);
    }

    public bool IsMnRemovalBed
    {
        get => _isMnRemovalBed;
        set => ChangeAndNotify(ref _isMnRemovalBed, value);
    }

    public bool IsLimeProduct
    {
        get => _isLimeProduct;
        set => ChangeAndNotify(ref _isLimeProduct, value);
    }

    public bool IsLimeSlurry
    {
        get => _isLimeSlurry;
        set => ChangeAndNotify(ref _isLimeSlurry, value);
    }

    public bool IsCausticSoda
    {
        get => _isCausticSoda;
        set => ChangeAndNotify(ref _isCausticSoda, value);
    }

    public bool IsSodaAsh
    {
        get => _isSodaAsh;
        set => ChangeAndNotify(ref _isSodaAsh, value);
    }

    public bool IsHydrogenPeroxide
    {
        get => _isHydrogenPeroxide;
        set => ChangeAndNotify(ref _isHydrogenPeroxide, value);
    }

    public bool IsConveyanceDitch
    {
        get => _isConveyanceDitch;
        set => ChangeAndNotify(ref _isConveyanceDitch, value);
    }

    public bool IsClarifier
    {
        get => _isClarifier;
        set => ChangeAndNotify(ref _isClarifier, value);
    }

    public bool IsReactionTank
    {
        get => _isReactionTank;
        set => ChangeAndNotify(ref _isReactionTank, value);
    }

    public bool IsDecarbonation
    {
        get => _isDecarbonation;
        set => ChangeAndNotify(ref _isDecarbonation, value);
    }

    public bool ShowLSADropDown 
    { 
        get => _showLSADropDown;
        set => ChangeAndNotify(ref _showLSADropDown, value);
    }

    public bool ShowCustomUpDown
    {
        get => _showCustomUpDown;
        set => ChangeAndNotify(ref _showCustomUpDown, value);
    }

    public bool ShowCustomLSA
    {
        get => _showCustomLSA;
        set => ChangeAndNotify(ref _showCustomLSA, value);
    }

    #region Constructor

    public TreatmentMixItem()
    {
        // Display defaults: the treatment layer and LSA dropdown are visible and the custom
        // up-down is hidden; other flags keep their false defaults.
        ShowTreatmentDropDownWidth = "135";
        ShowTreatmentLayer = true;
        ShowLSADropDown = true;
        ShowCustomUpDown = false;
        // The commands are created here because their properties are get-only and have no setter
        // to assign later.
        SetStepTreatmentLayerItemCommand = new RelayCommandWithParameter(SetStepTreatmentLayerItem);
        SetStepLimestoneSurfaceAreaItemCommand = new RelayCommandWithParameter(SetStepLimestoneSurfaceAreaItem);
        // Each default rate goes through its notifying setter, while DecarbonationRate itself
        // stays 0 until a layer is chosen.
        DecarbonationRateDecarbonationMaelstrom = 0.031M;
        DecarbonationRateDecarbonationFine = 0.00116M;
        DecarbonationRateDecarbonationCoarse = 0.00111M;
        DecarbonationRateDecarbonationSurface = 0.001M;
        DecarbonationRateDecarbonationMechanical = 0.0006M;
        DecarbonationRateDecarbonationAeration = 0.01M;
        DecarbonationRateDecarbonationConveyance = 0.005M;
        DecarbonationRateDecarbonationOutfall = 0.0075M;
        // Custom starts at 0, so choosing "Custom" before this rate is set makes DecarbonationRate
        // 0.
        DecarbonationRateDecarbonationCustom = 0M;
        // Only the lower pH gets a default; TreatmentpHMax, RetentionTime and Temperature stay 0.
        TreatmentpH = 7.5;
    }

    #endregion
}
