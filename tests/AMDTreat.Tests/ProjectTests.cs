using System.Linq;
using System.Xml.Linq;
using AMDTreat.ViewModels;
using Xunit;

// The main window's project file, through MainViewModel as its Save Project and Open Project
// commands run it (without the file dialogs and windows).
public class ProjectTests
{
    [Fact]
    public void SaveProjectThenOpenProjectReopensTheModulesAndHandsOnTheirRows()
    {
        var main = new MainViewModel { CompanyName = "Keystone Coal" };
        var sodaAsh = (SodaAshViewModel)main.LoadModule(nameof(SodaAshViewModel)).ViewModel;
        sodaAsh.Flow = 200;
        main.LoadModule(nameof(LaborViewModel));
        ((PATrustFundViewModel)main.LoadModule(nameof(PATrustFundViewModel)).ViewModel).SyncWithMainUi();
        // The document goes through text, so only what the file itself holds reaches the reopened
        // project.
        var saved = XDocument.Parse(main.ProjectDocument().ToString());

        var reopened = new MainViewModel();
        reopened.LoadProject(saved);

        Assert.Equal("Keystone Coal", reopened.CompanyName);
        // Modules reopen in the order they were added.
        Assert.Equal(new[] { nameof(SodaAshViewModel), nameof(LaborViewModel), nameof(PATrustFundViewModel) },
            reopened.Modules.Select(m => m.ModuleType.Name));
        var reopenedSodaAsh = (SodaAshViewModel)reopened.Modules[0].ViewModel;
        Assert.Equal(200, reopenedSodaAsh.Flow);
        Assert.Equal(sodaAsh.CalcCapitalCostTotal, reopenedSodaAsh.CalcCapitalCostTotal);
        // Rows without a name are not carried through the file; the named ones keep their order.
        Assert.Equal(sodaAsh.RecapMaterials.Where(r => r.Name != null).Select(r => r.Name), reopenedSodaAsh.RecapMaterials.Select(r => r.Name));
        // Labor hands on only its annual cost, which the payout schedule adds into its one Annual row.
        var labor = (LaborViewModel)reopened.Modules[1].ViewModel;
        var payout = (PATrustFundViewModel)reopened.Modules[2].ViewModel;
        // The payout schedule is synced again so it pulls from the reopened modules.
        payout.SyncWithMainUi();
        Assert.Contains(payout.RecapMaterials, r => r.Name == "SodaAsh-Soda Ash Dispenser");
        Assert.Equal(reopenedSodaAsh.RecapMaterials.Concat(labor.RecapMaterials).Where(r => r.NameFixed == "Annual").Sum(r => r.MaterialCostDefault),
            payout.RecapMaterials.Single(r => r.Name == "Annual").MaterialCostDefault);
        // This guards against both sides of the sum above being 0.
        Assert.True(labor.RecapMaterials.Single().MaterialCostDefault > 0);
    }

    [Fact]
    public void HydrogenPeroxideKeepsItsExteriorPadThroughTheProjectFile()
    {
        var main = new MainViewModel();
        var hydrogenPeroxide = (HydrogenPeroxideViewModel)main.LoadModule(nameof(HydrogenPeroxideViewModel)).ViewModel;
        hydrogenPeroxide.HPExteriorSizeEstimate = 250;

        var reopened = new MainViewModel();
        reopened.LoadProject(XDocument.Parse(main.ProjectDocument().ToString()));

        Assert.Equal(250m, ((HydrogenPeroxideViewModel)reopened.Modules.Single().ViewModel).HPExteriorSizeEstimate);
    }
}
