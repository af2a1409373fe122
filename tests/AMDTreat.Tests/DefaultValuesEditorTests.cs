using AMDTreat.Models;
using AMDTreat.ViewModels;
using Xunit;

// The defaults editor over a default-data file shipped in CurrentData. Under Mono no dialog
// coordinator can be made (its dialog type is a WPF control), so the editor gets none: a load
// shows no dialog, while a save ends in one, so only the load runs here.
public class DefaultValuesEditorTests
{
    [Fact]
    public void EditorLoadsTheShippedDecarbonationDefaults()
    {
        var vm = new DefaultValuesEditorViewModel(null, "Decarbonation", ModuleXmlMapper.GetCurrentDataXmlPath(nameof(DecarbonationViewModel)));

        Assert.Equal(79, vm.XmlItems.Count);
        var item = Assert.Single(vm.XmlItems, i => i.Name == "Alkalinity");
        Assert.Equal("100", item.Value);
    }
}
