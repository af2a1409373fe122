/*
 * Checks the flow-measurement and water-quality calculators against hand-worked numbers, and the
 * map from a module's view-model name to its default-data file. Most tests call a static
 * calculation with fixed inputs. The weir test instead reads its coefficients from the shipped
 * default-data-weirs.xml, so it tracks that file's constants.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AMDTreat.Models;
using AMDTreat.Utilities;
using AMDTreat.ViewModels;
using Xunit;

// The utility tools' calculations (flow measurement, water quality) and the module file map.
public class ToolCalculationTests
{
    [Fact]
    public void PhIsAveragedThroughHydrogenIonAndZerosAreSkipped()
    {
        // The zero is dropped, then the hydrogen ions 1e-3 and 1e-5 average to 5.05e-4 mol/L,
        // whose −log10 is 3.297. That gives 3.3, not the plain mean of 4.
        Assert.Equal(3.3, pHAveragingCalculations.CalcAveragePh(new List<double> { 3, 5, 0 }), 2);
    }

    [Fact]
    public void VNotchWeirFlowGrowsWithHeadToThePower2_5()
    {
        // Head in inches: 6 in = 0.5 ft.
        Assert.Equal(2.49 * 0.17678, WeirsCalculations.CalcFlowRateForCFS(2.49, 6), 4);
    }

    [Fact]
    public void WeirsGiveTextbookFlowsFromTheShippedConstants()
    {
        // Each item's name becomes a key and its value a double; a repeated name makes
        // ToDictionary throw before any assertion runs.
        var constants = XDocument.Load(PathHelper.GetCurrentDataPath("default-data-weirs.xml")).Descendants("item")
            .ToDictionary(i => (string)i.Element("name"), i => (double)i.Element("value"));

        // 90° V-notch, 0.5 ft head: 2.49 × 0.5^2.5 = 0.440 cfs = 197.6 gpm = 0.2845 MGD.
        Assert.Equal(0.440, WeirsCalculations.CalcFlowRateForCFS(constants["ConstantVNotchAngle90CFS"], 6), 3);
        Assert.Equal(197.6, WeirsCalculations.CalcFlowRateForGPM(constants["ConstantVNotchAngle90GPM"], 6), 1);
        Assert.Equal(0.2845, WeirsCalculations.CalcFlowRateForMGD(constants["ConstantVNotchAngle90MGD"], 6), 4);
        // 1 ft contracted rectangular weir, 0.5 ft head: 3.33 × (1 − 0.1) × 0.5^1.5 = 1.060 cfs = 475.6 gpm.
        Assert.Equal(1.060, WeirsCalculations.CalcFlowRateForRectangularCFS(constants["ConstantRectangularAngleCFS"], 12, 6), 3);
        // Both lengths are in inches, a 12 in crest and a 6 in head. The 0.1 ft taken off the 1 ft
        // crest is 0.2 × the 0.5 ft head.
        Assert.Equal(475.6, WeirsCalculations.CalcFlowRateForRectangularGPM(constants["ConstantRectangularAngleGPM"], 12, 6), 1);
    }

    [Fact]
    public void FlumeFlowsConvertAndParshallFeetThroatGivesFourCfs()
    {
        Assert.Equal(448.831, FlumesCalculations.CalcFlowRateInGPM(1), 3);
        // With throat and head both 1 ft, every power of them is 1, which leaves the coefficient
        // of 4.
        Assert.Equal(4, FlumesCalculations.CalcFlowRateInCFS_Parshall_Feet(1, 1), 6);
    }

    /// <summary>
    /// The four HS terms come to 0.000109 − 0.000506 + 0.006555 + 0.011888 = 0.018046 cfs.
    /// </summary>
    [Fact]
    public void HAndCutthroatFlumesGiveFlowAtADepth()
    {
        // 0.4 ft HS flume at 0.2 ft: 0.000109 − 0.0011305·0.2^0.5 + 0.0732846·0.2^1.5 + 0.6645462·0.2^2.5.
        Assert.Equal(0.0180, FlumesCalculations.CalcFlowRateInCFS_HS_04(0.2), 4);
        // 18 in × 1 in cutthroat at 0.3 ft: 0.501 × 0.3².
        Assert.Equal(0.0451, FlumesCalculations.CalcFlowRateInCFS_CTFL_18_1(0.3), 4);
    }

    [Fact]
    public void CaliforniaPipeFlow()
    {
        Assert.Equal(1059.56, CaliforniaPipeCalculations.CalcFlowRateInGPM(12, 6), 2);
        // The gap may be typed before the diameter.
        var vm = new CAPipeMethodViewModel(null) { DistanceFromTopOfPipe = 6, PipeDiameter = 12 };
        Assert.Equal(6, vm.DistanceFromTopOfPipe);
    }

    [Fact]
    public void MassBalanceLoadInPoundsPerDay()
    {
        Assert.Equal(12.02, MassBalanceCalculations.CalcMassConcentration_lbsperday(100, 10), 2);
    }

    [Fact]
    public void AcidityFromPhAndFromFerricIron()
    {
        // pH 3 is 1e-3 mol/L of H+, or 1 meq/L, and at 50 mg CaCO3 per meq that is 50 mg/L.
        Assert.Equal(50, AcidityCalculatorCalculations.CalcpHAcidity(3), 6);
        // 55.85 mg/L Fe3+ is 1 mmol, 3 equivalents = 150 mg/L as CaCO3.
        Assert.Equal(150, AcidityCalculatorCalculations.CalcMetalAcidity(55.85, 0, 0, 0, 0, 0, 0, 0), 1);
    }

    /// <summary>
    /// pH 7 makes [H+]² 1e-14, which cancels 2.303e-14 / 2.303. Oxygen at 32/3.6 mg/L is 1/3600
    /// mol/L, which cancels the 3600, so the 10 falls one decade to 1.0.
    /// </summary>
    [Fact]
    public void AbioticIronOxidationAt25CIsOneDecadeWhenTheRateTermIsOne()
    {
        // At 25 °C the activation energy drops out; k·(DO/32000)/(2.303·[H+]²)·3600·t = 1.
        Assert.Equal(1.0, IronOxidationCalculations.CalcFinalIronConcentration_AbioticOxidation(10, 2.303e-14, 7, 32.0 / 3.6, 1, 25, 23000), 6);
    }

    [Fact]
    public void BioticIronOxidationIsOneDecadeWhenTheRateTermIsOne()
    {
        // k·bacteria·(DO/32000)·[H+]/2.303·3600·t = 1; the rate rises with [H+], unlike the abiotic one.
        Assert.Equal(1.0, IronOxidationCalculations.CalcFinalIronConcentration_BioticOxidation(10, 2.303e3, 1, 3, 32.0 / 3.6, 1), 6);
        // At pH 4 the biotic term drops to 0.1, so less than a decade oxidises and more than 1.0
        // is left.
        Assert.True(IronOxidationCalculations.CalcFinalIronConcentration_BioticOxidation(10, 2.303e3, 1, 4, 32.0 / 3.6, 1) > 1.0);
    }

    [Fact]
    public void ModuleXmlMapperFindsTheDefaultDataFile()
    {
        Assert.Equal("default-data-soda-ash.xml", ModuleXmlMapper.GetXmlFileName("SodaAshViewModel"));
        // An unknown view-model name gives null instead of an exception.
        Assert.Null(ModuleXmlMapper.GetXmlFileName("NoSuchViewModel"));
    }
}
