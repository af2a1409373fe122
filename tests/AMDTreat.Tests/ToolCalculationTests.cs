using System.Collections.Generic;
using AMDTreat.Models;
using Xunit;

// The utility tools' calculations (flow measurement, water quality) and the module file map.
public class ToolCalculationTests
{
    [Fact]
    public void PhIsAveragedThroughHydrogenIonAndZerosAreSkipped()
    {
        Assert.Equal(3.3, pHAveragingCalculations.CalcAveragePh(new List<double> { 3, 5, 0 }), 2);
    }

    [Fact]
    public void VNotchWeirFlowGrowsWithHeadToThePower2_5()
    {
        // Head in inches: 6 in = 0.5 ft.
        Assert.Equal(2.49 * 0.17678, WeirsCalculations.CalcFlowRateForCFS(2.49, 6), 4);
    }

    [Fact]
    public void FlumeFlowsConvertAndParshallFeetThroatGivesFourCfs()
    {
        Assert.Equal(448.831, FlumesCalculations.CalcFlowRateInGPM(1), 3);
        Assert.Equal(4, FlumesCalculations.CalcFlowRateInCFS_Parshall_Feet(1, 1), 6);
    }

    [Fact]
    public void CaliforniaPipeFlow()
    {
        Assert.Equal(1059.56, CaliforniaPipeCalculations.CalcFlowRateInGPM(12, 6), 2);
    }

    [Fact]
    public void MassBalanceLoadInPoundsPerDay()
    {
        Assert.Equal(12.02, MassBalanceCalculations.CalcMassConcentration_lbsperday(100, 10), 2);
    }

    [Fact]
    public void AcidityFromPhAndFromFerricIron()
    {
        Assert.Equal(50, AcidityCalculatorCalculations.CalcpHAcidity(3), 6);
        // 55.85 mg/L Fe3+ is 1 mmol, 3 equivalents = 150 mg/L as CaCO3.
        Assert.Equal(150, AcidityCalculatorCalculations.CalcMetalAcidity(55.85, 0, 0, 0, 0, 0, 0, 0), 1);
    }

    [Fact]
    public void AbioticIronOxidationAt25CIsOneDecadeWhenTheRateTermIsOne()
    {
        // At 25 °C the activation energy drops out; k·(DO/32000)/(2.303·[H+]²)·3600·t = 1.
        Assert.Equal(1.0, IronOxidationCalculations.CalcFinalIronConcentration_AbioticOxidation(10, 2.303e-14, 7, 32.0 / 3.6, 1, 25, 23000), 6);
    }

    [Fact]
    public void ModuleXmlMapperFindsTheDefaultDataFile()
    {
        Assert.Equal("default-data-soda-ash.xml", ModuleXmlMapper.GetXmlFileName("SodaAshViewModel"));
        Assert.Null(ModuleXmlMapper.GetXmlFileName("NoSuchViewModel"));
    }
}
