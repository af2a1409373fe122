using System.Linq;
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
}
