using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using Xunit;

// The treatment mix train's steps, through its view model as the window's step choice drives it.
public class TreatmentMixTrainTests
{
    [Fact]
    public void AVerticalFlowPondStepKeepsItsLimestoneLayersSettingsAndTargetPh()
    {
        var vm = new TreatmentMixTrainViewModel(null) { Source1pH = 6, SorbentMassVFPLimestone = 7, SolidOrganicCarbonVFPLimestone = 3 };
        vm.SetTreatmentModuleStep1Command.Execute(new GeneralItem { Name = "VFP", Value = 1 });
        var limestone = vm.TreatmentMixItemList.Single(i => i.TreatmentLayer == "Limestone Layer");
        Assert.Equal(7, limestone.SorbentMass);

        // The source is corrected to 4.5 and the step given a target of 6, above the floor of 5.5;
        // a later change to the other source keeps it.
        vm.Source1pH = 4.5;
        limestone.TreatmentpH = 6;
        vm.Source2pH = 3;
        Assert.Equal(6, limestone.TreatmentpH);
    }

    [Fact]
    public void ACausticStepTakesTheGibbsiteChoiceAndTheTemperatureRampIsWrittenWithAPeriod()
    {
        var vm = new TreatmentMixTrainViewModel(null) { Workspace = Path.GetTempPath(), Source1Temp = 12.5 };
        vm.SetTreatmentModuleStep1Command.Execute(new GeneralItem { Name = "Caustic Soda", Value = 10 });
        var step = vm.TreatmentMixItemList.Single();
        step.TreatmentpH = 8.5;
        step.Fe = 100;
        step.Mn = 0;
        step.Al = 0;
        vm.SetGibbsiteNameCommand.Execute(new GeneralItem { Name = "-1.0", Value = 7 });

        // Run as on a machine whose decimal separator is a comma.
        var culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try { vm.ShowMessageDialogCommandRunPhreeq.Execute(null); }
        finally { Thread.CurrentThread.CurrentCulture = culture; }

        var input = EngineInput(vm);
        // The caustic block and the step's own EQUILIBRIUM_PHASES both take the choice.
        Assert.Equal(2, input.Count(l => l.Trim().StartsWith("Al(OH)3(a) ")));
        Assert.Equal(2, input.Count(l => l == "    Al(OH)3(a) -1.0 1e-10"));
        Assert.Contains(input, l => l.StartsWith("12.5 ' ' "));
    }

    [Fact]
    public void TheTotalRetentionTimeIsTheSumOfTheStepsRowsAfterEachChoice()
    {
        var vm = new TreatmentMixTrainViewModel(null) { RetentionTimeVFPWater = 1, RetentionTimeVFPCompost = 2, RetentionTimeVFPLimestone = 3, RetentionTimePondsWater = 5 };
        vm.SetTreatmentModuleStep1Command.Execute(new GeneralItem { Name = "VFP", Value = 1 });
        Assert.Equal(6, vm.CalcTotalRetentionTime);
        vm.SetTreatmentModuleStep2Command.Execute(new GeneralItem { Name = "Ponds", Value = 5 });
        Assert.Equal(11, vm.CalcTotalRetentionTime);
    }

    // The lines the run handed the engine, as the engine stand-in holds them.
    private static List<string> EngineInput(TreatmentMixTrainViewModel vm)
    {
        object engine = typeof(TreatmentMixTrainViewModel).GetField("Phreeq", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vm);
        return (List<string>)engine.GetType().GetField("lines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
    }
}
