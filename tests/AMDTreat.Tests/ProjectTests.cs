/*
 * Checks that a project written by MainViewModel.ProjectDocument and read back by LoadProject into
 * a fresh MainViewModel restores the company name, the module order, the modules' inputs and the
 * recap rows that the financial-assurance tools pull from them. Each test loads modules through
 * LoadModule, edits some values, turns the document into a string and parses it again, then
 * compares the reopened modules with the originals. One test runs under the de-DE culture, whose
 * decimal separator is a comma. A reflection helper flattens each module's row lists into strings
 * so that whole modules can be compared at once.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AMDTreat.Models;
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
        // Parsing the string form, instead of passing the XDocument itself, means the reopened
        // project gets only what the text keeps.
        var saved = XDocument.Parse(main.ProjectDocument().ToString());

        var reopened = new MainViewModel();
        reopened.LoadProject(saved);

        Assert.Equal("Keystone Coal", reopened.CompanyName);
        Assert.Equal(new[] { nameof(SodaAshViewModel), nameof(LaborViewModel), nameof(PATrustFundViewModel) },
            reopened.Modules.Select(m => m.ModuleType.Name));
        var reopenedSodaAsh = (SodaAshViewModel)reopened.Modules[0].ViewModel;
        Assert.Equal(200, reopenedSodaAsh.Flow);
        Assert.Equal(sodaAsh.CalcCapitalCostTotal, reopenedSodaAsh.CalcCapitalCostTotal);
        // Unnamed rows are filtered from the saved side only, so the reopened list is expected to
        // hold just the named rows, in the same order.
        Assert.Equal(sodaAsh.RecapMaterials.Where(r => r.Name != null).Select(r => r.Name), reopenedSodaAsh.RecapMaterials.Select(r => r.Name));
        // Labor hands on only its annual cost, which the payout schedule adds into its one Annual row.
        var labor = (LaborViewModel)reopened.Modules[1].ViewModel;
        var payout = (PATrustFundViewModel)reopened.Modules[2].ViewModel;
        // Syncing again after reopening pulls the rows from the reopened modules, so the Annual
        // row checked below comes from their reloaded costs.
        payout.SyncWithMainUi();
        Assert.Contains(payout.RecapMaterials, r => r.Name == "SodaAsh-Soda Ash Dispenser");
        Assert.Equal(reopenedSodaAsh.RecapMaterials.Concat(labor.RecapMaterials).Where(r => r.NameFixed == "Annual").Sum(r => r.MaterialCostDefault),
            payout.RecapMaterials.Single(r => r.Name == "Annual").MaterialCostDefault);
        Assert.True(labor.RecapMaterials.Single().MaterialCostDefault > 0);
    }

    [Fact]
    public void TheFinancialToolsRowsComeBackWithTheirFractionsAndSitesUnderACommaDecimalCulture()
    {
        // The culture is restored in finally, so a failed assertion does not leave later tests
        // running under a comma culture.
        var culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var main = new MainViewModel();
            var sodaAsh = (SodaAshViewModel)main.LoadModule(nameof(SodaAshViewModel)).ViewModel;
            sodaAsh.Flow = 200;
            // Values with fractions, such as 99.5, 1234.5, 7.5 and 2500.25, would come back
            // changed if a number were written or read with the current culture's separator.
            sodaAsh.RecapMaterials[0].MaterialCostCustom = 99.5m;
            var bond = (PABondViewModel)main.LoadModule(nameof(PABondViewModel)).ViewModel;
            bond.CreateSite = true;
            bond.SyncWithMainUi();
            bond.CreateSite2 = true;
            bond.RecapMaterialsGrid2.Add(new RecapMaterial { Name = "Pump", MaterialCostDefault = 1234.5m, LifeCycle = 7.5, PercentReplacement = 100, IsSelected = true });
            ((PABondTrustFundViewModel)main.LoadModule(nameof(PABondTrustFundViewModel)).ViewModel).PullAmdTreatData = true;
            ((PATrustFundViewModel)main.LoadModule(nameof(PATrustFundViewModel)).ViewModel).SyncWithMainUi();
            var trust = (PATrustViewModel)main.LoadModule(nameof(PATrustViewModel)).ViewModel;
            trust.Site1RecapMaterials.Add(new RecapMaterial { Name = "Liner", MaterialCostDefault = 2500.25m, LifeCycle = 12.5, PercentReplacement = 100, IsSelected = true });

            var reopened = new MainViewModel();
            reopened.LoadProject(XDocument.Parse(main.ProjectDocument().ToString()));

            // Comparing by index relies on LoadProject reopening the modules in their saved order,
            // as the first test checks.
            for (int i = 0; i < main.Modules.Count; i++)
            {
                Assert.Equal(Rows(main.Modules[i].ViewModel), Rows(reopened.Modules[i].ViewModel));
            }
            Assert.Contains(((PABondViewModel)reopened.Modules[1].ViewModel).RecapMaterialsGrid2, r => r.Name == "Pump" && r.LifeCycle == 7.5);
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }

    // Each named row's name, life cycle and costs, from every row list the module keeps.
    private static string[] Rows(object module)
    {
        // Only properties typed exactly as ObservableCollection<RecapMaterial> count, and a null
        // collection counts as empty. The strings use the current culture on both sides, so they
        // compare alike under de-DE.
        return module.GetType().GetProperties().Where(p => p.PropertyType == typeof(ObservableCollection<RecapMaterial>))
            .SelectMany(p => (IEnumerable<RecapMaterial>)p.GetValue(module) ?? Enumerable.Empty<RecapMaterial>())
            .Where(r => !string.IsNullOrEmpty(r.Name))
            .Select(r => string.Join(" ", r.Name, r.LifeCycle, r.MaterialCostDefault, r.MaterialCostCustom)).ToArray();
    }

    [Fact]
    public void HydrogenPeroxideKeepsItsExteriorPadThroughTheProjectFile()
    {
        var main = new MainViewModel();
        var hydrogenPeroxide = (HydrogenPeroxideViewModel)main.LoadModule(nameof(HydrogenPeroxideViewModel)).ViewModel;
        hydrogenPeroxide.HPExteriorSizeEstimate = 250;

        var reopened = new MainViewModel();
        reopened.LoadProject(XDocument.Parse(main.ProjectDocument().ToString()));

        // The only module is Hydrogen Peroxide, so Single finds it, and the pad size comes back as
        // a decimal 250.
        Assert.Equal(250m, ((HydrogenPeroxideViewModel)reopened.Modules.Single().ViewModel).HPExteriorSizeEstimate);
    }
}
