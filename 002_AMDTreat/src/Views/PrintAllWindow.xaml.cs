/*
 * Builds a print preview window for a treatment project. The constructor walks every module in the
 * supplied columns, wraps each module's view model in a matching preview dialog, and collects the
 * dialogs' content into one list per module type plus a combined list that starts with the project
 * summary. Buttons for the module types that are present are shown; clicking one swaps the list
 * box's items source and records the choice in a selection string. Print_Click then either sends
 * the listed documents straight to a printer through a paginator or, when the print-all box is
 * checked, creates a separate print dialog for every instance of each selected module type and
 * closes this window. The preview fields double as markers that a type was found, and the
 * selection strings must match the literals Print_Click compares against.
 */
using AMDTreat.Help;
using AMDTreat.Models;
using AMDTreat.ViewModels;
using MahApps.Metro.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace AMDTreat.Views
{
    /// <summary>
    /// Interaction logic for PrintAllWindow.xaml
    /// </summary>
    public partial class PrintAllWindow : MetroWindow
    {
        #region Fields

        /// <summary>
        /// Name of the list now bound to the list box. It starts as "All" because the constructor
        /// binds the combined list first. Print_Click compares it against fixed literals such as
        /// "Clarifier" or "Bioreactor", so a click handler and its Print_Click branch must use
        /// exactly the same spelling. Otherwise that module type is skipped without any error when
        /// printing all.
        /// </summary>
        private string currentSelection = "All";

        /// <summary>
        /// One preview dialog per module type. The constructor reassigns a field for every module
        /// of its type that it meets, so afterwards the field refers only to the last instance
        /// found; every instance still lives on in the matching Content collection. Print_Click
        /// treats a non-null field as proof that at least one module of that type exists.
        /// </summary>
        public PrintDialogVerticalFlowPondPreview printWindowVFPPreview;
        public PrintDialogLimestoneBedPreview printWindowLSBPreview;
        public PrintDialogLaborPreview printWindowLaborPreview;
        public PrintDialogManganeseRemovalBedPreview printWindowMRBPreview;
        public PrintDialogAnoxicLimestoneDrainPreview printWindowALDPreview;
        public PrintDialogLimeProductsPreview printWindowLimeProductsPreview;
        public PrintDialogConveyanceDitchPreview printWindowConveyanceDitchPreview;
        public PrintDialogCausticSodaPreview printWindowCausticSodaPreview;
        public PrintDialogClarifierPreview printWindowClarifierPreview;
        public PrintDialogSamplingPreview printWindowSamplingPreview;
        public PrintDialogPumpingPreview printWindowPumpingPreview;
        public PrintDialogLimeSlurryPreview printWindowLimeSlurryPreview;
        public PrintDialogBioReactorPreview printWindowBioReactorPreview;
        public PrintDialogHydrogenPeroxidePreview printWindowHydrogenPeroxidePreview;
        public PrintDialogReactionTankPreview printWindowReactionTankPreview;
        public PrintDialogPondsPreview printWindowPondsPreview;
        public PrintDialogPolymerPreview printWindowPolymerPreview;
        public PrintDialogPotassiumPermanganatePreview printWindowPermanganatePreview;
        public PrintDialogSiteDevelopmentPreview printWindowSiteDevelopmentPreview;
        public PrintDialogSodaAshPreview printWindowSodaAshPreview;
        public PrintDialogDecarbonationPreview printWindowDecarbonationPreview;
        public PrintDialogWetlandPreview printWindowWetlandPreview;
        /// <summary>
        /// Holds the preview for the last payout module found. Print_Click builds its single payout
        /// print dialog from this preview's DataContext, so earlier payout modules appear only in
        /// PayoutScheduleContent and are not reached through this field.
        /// </summary>
        public PrintDialogPayoutSchedulePreview printWindowPayoutSchedulePreview;
        /// <summary>
        /// Shared by both bond module kinds. Plain bond and bond/trust fund previews are both
        /// written to this one field, so after construction it holds the last one met in the
        /// column-by-column bond pass.
        /// </summary>
        public PrintDialogPaBondTrustFundPreview printWindowPaBondTrustFundPreview;
        /// <summary>
        /// Preview of the project-wide summary, bound to the main print view model. Its content is
        /// always the first entry of AllContent and is never placed in a per-type list.
        /// </summary>
        public PrintDialogMainUIPreview printDialogMainUIPreview;

        /// <summary>
        /// Print dialogs created by the print-all path. Each field is reassigned for every instance
        /// of its type that is printed, so after a print-all run it refers only to the last dialog
        /// of that type; this window keeps no reference to the earlier ones.
        /// </summary>
        public PrintDialogClarifier printWindowClarifier;
        public PrintDialogCausticSoda printWindowCausticSoda;
        public PrintDialogConveyanceDitch printWindowConveyanceDitch;
        public PrintDialogLimeProducts printWindowLimeProducts;
        public PrintDialogAnoxicLimestoneDrain printDialogAnoxicLimestoneDrain;
        public PrintDialogVerticalFlowPond printDialogVerticalFlowPond;
        public PrintDialogLimestoneBed printDialogLimestoneBed;
        public PrintDialogManganeseRemovalBed printDialogManganeseRemovalBed;
        public PrintDialogLabor printDialogLabor;
        public PrintDialogSampling printDialogSampling;
        public PrintDialogPumping printDialogPumping;
        public PrintDialogLimeSlurry printDialogLimeSlurry;
        public PrintDialogBioReactor printDialogBioReactor;
        public PrintDialogHydrogenPeroxide printDialogHydrogenPeroxide;
        public PrintDialogReactionTank printDialogReactionTank;
        public PrintDialogPonds printDialogPonds;
        public PrintDialogPolymer printDialogPolymer;
        public PrintDialogPotassiumPermanganate printDialogPotassiumPermanganate;
        public PrintDialogSiteDevelopment printDialogSiteDevelopment;
        public PrintDialogSodaAsh printDialogSodaAsh;
        public PrintDialogDecarbonation printDialogDecarbonation;
        public PrintDialogWetland printDialogWetland;
        public PrintDialogPayoutSchedule printDialogPayoutSchedule;
        public PrintDialogPaBondTrustFund printDialogPaBondTrustFund;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintAllWindow" /> class.
        /// </summary>
        public PrintAllWindow()
        {
            // Only loads the XAML. Every content collection stays null and every preview field
            // stays unset, so the buttons and print paths have nothing to show or print unless the
            // overload that takes the module columns is used.
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Combined list, bound to the list box by default. It holds the summary first, then every
        /// module preview in discovery order, with the bond and payout previews appended after all
        /// other modules. The same content objects also sit in the per-type lists, so a document
        /// edited through one list is changed in the other as well.
        /// </summary>
        public ObservableCollection<object> AllContent  { get; set; }

        /// <summary>
        /// Each per-type list holds the content of every preview of one module type, in discovery
        /// order, so several modules of one kind give several entries. A click handler binds one of
        /// these lists to the list box, and Print_Click walks it to create one print dialog per
        /// entry.
        /// </summary>
        public ObservableCollection<object> VFPContent { get; set; }

        public ObservableCollection<object> LSBContent { get; set; }

        public ObservableCollection<object> MRBContent { get; set; }

        public ObservableCollection<object> LaborContent { get; set; }

        public ObservableCollection<object> ALDContent { get; set; }

        public ObservableCollection<object> LimeProductsContent { get; set; }

        public ObservableCollection<object> ConveyanceDitchContent { get; set; }

        public ObservableCollection<object> CausticSodaContent { get; set; }

        public ObservableCollection<object> ClarifierContent { get; set; }

        public ObservableCollection<object> SamplingContent { get; set; }

        public ObservableCollection<object> PumpingContent { get; set; }

        public ObservableCollection<object> LimeSlurryContent { get; set; }

        public ObservableCollection<object> BioReactorContent { get; set; }

        public ObservableCollection<object> HydrogenPeroxideContent { get; set; }

        public ObservableCollection<object> ReactionTankContent { get; set; }

        public ObservableCollection<object> PondsContent { get; set; }

        public ObservableCollection<object> PolymerContent { get; set; }

        public ObservableCollection<object> PermanganateContent { get; set; }

        public ObservableCollection<object> SiteDevelopmentContent { get; set; }

        public ObservableCollection<object> SodaAshContent { get; set; }

        public ObservableCollection<object> DecarbonationContent { get; set; }

        public ObservableCollection<object> WetlandContent { get; set; }

        public ObservableCollection<object> PayoutScheduleContent { get; set; }

        /// <summary>
        /// Receives the previews of both bond module kinds, with plain bond before bond/trust fund
        /// within each column, so PaBondTrustTool_Click shows both kinds in one list.
        /// </summary>
        public ObservableCollection<object> PaBondTrustFundContent { get; set; }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintAllWindow" /> class.
        /// </summary>
        /// <param name="columns">The columns.</param>
        /// <param name="mainUIVM">The main uivm.</param>
        public PrintAllWindow(List<ObservableCollection<ModuleItem>> columns, MainUIPrintViewModel mainUIVM)
        {
            // Initialize the Component
            this.InitializeComponent();
            
            //Hide all the buttons until their modules are found
            AllButton.Visibility = System.Windows.Visibility.Collapsed;
            // Every module-type button starts collapsed and is made visible only when the loops
            // below meet a module of that type, so the window never offers an empty category. The
            // All button is shown only after the combined list turns out to be non-empty.
            VFPButton.Visibility = System.Windows.Visibility.Collapsed;
            LSBButton.Visibility = System.Windows.Visibility.Collapsed;
            LaborButton.Visibility = System.Windows.Visibility.Collapsed;
            MRBButton.Visibility = System.Windows.Visibility.Collapsed;
            ALDButton.Visibility = System.Windows.Visibility.Collapsed;
            LimeProductsButton.Visibility = System.Windows.Visibility.Collapsed;
            ConveyanceDitchButton.Visibility = System.Windows.Visibility.Collapsed;
            CausticSodaButton.Visibility = System.Windows.Visibility.Collapsed;
            ClarifierButton.Visibility = System.Windows.Visibility.Collapsed;
            SamplingButton.Visibility = System.Windows.Visibility.Collapsed;
            PumpingButton.Visibility = System.Windows.Visibility.Collapsed;
            LimeSlurryButton.Visibility = System.Windows.Visibility.Collapsed;
            BioReactorButton.Visibility = System.Windows.Visibility.Collapsed;
            HydrogenPeroxideButton.Visibility = System.Windows.Visibility.Collapsed;
            ReactionTankButton.Visibility = System.Windows.Visibility.Collapsed;
            PondsButton.Visibility = System.Windows.Visibility.Collapsed;
            PolymerButton.Visibility = System.Windows.Visibility.Collapsed;
            PotassiumPermanganateButton.Visibility = System.Windows.Visibility.Collapsed;
            SiteDevelopmentButton.Visibility = System.Windows.Visibility.Collapsed;
            SodaAshButton.Visibility = System.Windows.Visibility.Collapsed;
            DecarbonationButton.Visibility = System.Windows.Visibility.Collapsed;
            WetlandButton.Visibility = System.Windows.Visibility.Collapsed;
            PayoutScheduleButton.Visibility = System.Windows.Visibility.Collapsed;

            //create a list of any of the units that are in the project
            AllContent = new ObservableCollection<object>();
            // Every list is created fresh before any module is scanned. The scanning loops add to
            // these lists without null checks, so this block must stay ahead of them.
            VFPContent = new ObservableCollection<object>();
            LSBContent = new ObservableCollection<object>();
            MRBContent = new ObservableCollection<object>();
            LaborContent = new ObservableCollection<object>();
            ALDContent = new ObservableCollection<object>();
            LimeProductsContent = new ObservableCollection<object>();
            ConveyanceDitchContent = new ObservableCollection<object>();
            CausticSodaContent = new ObservableCollection<object>();
            ClarifierContent = new ObservableCollection<object>();
            SamplingContent = new ObservableCollection<object>();
            PumpingContent = new ObservableCollection<object>();
            LimeSlurryContent = new ObservableCollection<object>();
            BioReactorContent = new ObservableCollection<object>();
            HydrogenPeroxideContent = new ObservableCollection<object>();
            ReactionTankContent = new ObservableCollection<object>();
            PondsContent = new ObservableCollection<object>();
            PolymerContent = new ObservableCollection<object>();
            PermanganateContent = new ObservableCollection<object>();
            SiteDevelopmentContent = new ObservableCollection<object>();
            SodaAshContent = new ObservableCollection<object>();
            DecarbonationContent = new ObservableCollection<object>();
            WetlandContent = new ObservableCollection<object>();
            PayoutScheduleContent = new ObservableCollection<object>();
            PaBondTrustFundContent = new ObservableCollection<object>();

            //Gather the Printed on Date
            string Date = "Printed on \n" + DateTime.Now.ToString("MM/dd/yyyy");

            //Add the main UI printing dialog to the main content objects list
            this.printDialogMainUIPreview = new PrintDialogMainUIPreview();
            // The summary preview is bound and its content added before any module is scanned,
            // which makes it the first document in the combined list.
            this.printDialogMainUIPreview.DataContext = mainUIVM;
            this.AllContent.Add(this.printDialogMainUIPreview.Content);

            /////////////////////
            //Preview Windows
            foreach (ObservableCollection<ModuleItem> moduleColumn in columns)
            {
                /////////////////////////////////////////////////////
                // Type of ViewModel Check                         //
                // This will add each of the open print modules    //
                // to the list of Flow Documents for the List View //
                /////////////////////////////////////////////////////

                foreach(ModuleItem moduleItem in moduleColumn.ToArray())
                {
                    //This code enables the button that prints teh desired module if there are any of that module added to the project
                    if (moduleItem.ModuleType == typeof(VerticalFlowPondViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowVFPPreview = new PrintDialogVerticalFlowPondPreview();
                        // Modules are matched by comparing their recorded ModuleType with each
                        // view model type, and a type that no branch names adds nothing in this
                        // pass. The cast holds only if the stored view model really is of the
                        // matched type; otherwise it throws InvalidCastException. The print date
                        // and the cleared IsInModulePreview flag are written to the module's view
                        // model before it becomes the preview's DataContext, so the preview binds
                        // to these values. The date text is "Printed on", a line break, and the
                        // local date as month/day/four-digit year.
                        VerticalFlowPondViewModel vfpVM = (VerticalFlowPondViewModel)moduleItem.ViewModel;
                        vfpVM.GetCurrentDate = Date;
                        vfpVM.IsInModulePreview = false;
                        this.printWindowVFPPreview.DataContext = vfpVM;
                        // The preview's Content element, not the dialog, goes into the lists, and
                        // the same element is added to both the type list and the combined list.
                        // The dialog itself is kept only in the field, which the next pond of this
                        // type overwrites.
                        this.VFPContent.Add(this.printWindowVFPPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowVFPPreview.Content);
                        //Set the Button to visible
                        this.VFPButton.Visibility = System.Windows.Visibility.Visible;
                    } 
                    else if (moduleItem.ModuleType == typeof(LimestoneBedViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowLSBPreview = new PrintDialogLimestoneBedPreview();
                        // Same steps as for the vertical flow pond: stamp the date, clear the
                        // preview flag, bind, then add the content to the limestone bed list and
                        // to the combined list.
                        LimestoneBedViewModel lsbVM = (LimestoneBedViewModel)moduleItem.ViewModel;
                        lsbVM.GetCurrentDate = Date;
                        lsbVM.IsInModulePreview = false;
                        this.printWindowLSBPreview.DataContext = lsbVM;
                        this.LSBContent.Add(this.printWindowLSBPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowLSBPreview.Content);
                        // Setting the button visible again for a second limestone bed has no
                        // further effect; one module of the type is enough to offer the category.
                        this.LSBButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(ManganeseRemovalBedViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowMRBPreview = new PrintDialogManganeseRemovalBedPreview();
                        // The manganese removal bed view model is prepared like the others, and
                        // its content goes to MRBContent, which MRB_Click binds and Print_Click
                        // walks under the selection "MRB".
                        ManganeseRemovalBedViewModel mrbVM = (ManganeseRemovalBedViewModel)moduleItem.ViewModel;
                        mrbVM.GetCurrentDate = Date;
                        mrbVM.IsInModulePreview = false;
                        this.printWindowMRBPreview.DataContext = mrbVM;
                        this.MRBContent.Add(this.printWindowMRBPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowMRBPreview.Content);
                        this.MRBButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(LaborViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowLaborPreview = new PrintDialogLaborPreview();
                        // The labor view model gets the same print date string as every other
                        // module, because Date is built once before the loops.
                        LaborViewModel laborVM = (LaborViewModel)moduleItem.ViewModel;
                        laborVM.GetCurrentDate = Date;
                        laborVM.IsInModulePreview = false;
                        this.printWindowLaborPreview.DataContext = laborVM;
                        this.LaborContent.Add(this.printWindowLaborPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowLaborPreview.Content);
                        this.LaborButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(AnoxicLimestoneDrainViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowALDPreview = new PrintDialogAnoxicLimestoneDrainPreview();
                        // Anoxic limestone drain previews go to ALDContent. In Print_Click the
                        // same list is walked, but the dialogs there use the longer prefix
                        // "AnoxicLimestoneDrain" for their suffixes.
                        AnoxicLimestoneDrainViewModel aldVM = (AnoxicLimestoneDrainViewModel)moduleItem.ViewModel;
                        aldVM.GetCurrentDate = Date;
                        aldVM.IsInModulePreview = false;
                        this.printWindowALDPreview.DataContext = aldVM;
                        this.ALDContent.Add(this.printWindowALDPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowALDPreview.Content);
                        this.ALDButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(LimeProductsViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowLimeProductsPreview = new PrintDialogLimeProductsPreview();
                        // Lime product previews fill LimeProductsContent, whose first instance is
                        // later printed with an empty suffix and later ones with numbered
                        // suffixes.
                        LimeProductsViewModel limeVM = (LimeProductsViewModel)moduleItem.ViewModel;
                        limeVM.GetCurrentDate = Date;
                        limeVM.IsInModulePreview = false;
                        this.printWindowLimeProductsPreview.DataContext = limeVM;
                        this.LimeProductsContent.Add(this.printWindowLimeProductsPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowLimeProductsPreview.Content);
                        this.LimeProductsButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(ConveyanceDitchViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowConveyanceDitchPreview = new PrintDialogConveyanceDitchPreview();
                        // The conveyance ditch view model is stamped and bound before its content
                        // is collected, so the content shown and printed already carries the date.
                        ConveyanceDitchViewModel ditchVM = (ConveyanceDitchViewModel)moduleItem.ViewModel;
                        ditchVM.GetCurrentDate = Date;
                        ditchVM.IsInModulePreview = false;
                        this.printWindowConveyanceDitchPreview.DataContext = ditchVM;
                        this.ConveyanceDitchContent.Add(this.printWindowConveyanceDitchPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowConveyanceDitchPreview.Content);
                        this.ConveyanceDitchButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(CausticSodaViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowCausticSodaPreview = new PrintDialogCausticSodaPreview();
                        // Caustic soda modules follow the same order as the other branches: view
                        // model first, binding second, then both lists, then the button.
                        CausticSodaViewModel mixerVM = (CausticSodaViewModel)moduleItem.ViewModel;
                        mixerVM.GetCurrentDate = Date;
                        mixerVM.IsInModulePreview = false;
                        this.printWindowCausticSodaPreview.DataContext = mixerVM;
                        this.CausticSodaContent.Add(this.printWindowCausticSodaPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowCausticSodaPreview.Content);
                        this.CausticSodaButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(ClarifierViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowClarifierPreview = new PrintDialogClarifierPreview();
                        // Clarifier previews fill ClarifierContent. Print_Click walks this list
                        // first among the module types when creating per-instance dialogs.
                        ClarifierViewModel clarifierVM = (ClarifierViewModel)moduleItem.ViewModel;
                        clarifierVM.GetCurrentDate = Date;
                        clarifierVM.IsInModulePreview = false;
                        this.printWindowClarifierPreview.DataContext = clarifierVM;
                        this.ClarifierContent.Add(this.printWindowClarifierPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowClarifierPreview.Content);
                        this.ClarifierButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(SamplingViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowSamplingPreview = new PrintDialogSamplingPreview();
                        // The sampling view model is prepared and collected here; its selection
                        // string in the click handler and in Print_Click is "Sampling".
                        SamplingViewModel samplingVM = (SamplingViewModel)moduleItem.ViewModel;
                        samplingVM.GetCurrentDate = Date;
                        samplingVM.IsInModulePreview = false;
                        this.printWindowSamplingPreview.DataContext = samplingVM;
                        this.SamplingContent.Add(this.printWindowSamplingPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowSamplingPreview.Content);
                        this.SamplingButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(PumpingViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPumpingPreview = new PrintDialogPumpingPreview();
                        // Pumping modules add one entry per instance to PumpingContent; the field
                        // below then points at the newest pumping preview.
                        PumpingViewModel pumpingVM = (PumpingViewModel)moduleItem.ViewModel;
                        pumpingVM.GetCurrentDate = Date;
                        pumpingVM.IsInModulePreview = false;
                        this.printWindowPumpingPreview.DataContext = pumpingVM;
                        this.PumpingContent.Add(this.printWindowPumpingPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPumpingPreview.Content);
                        this.PumpingButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(LimeSlurryViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowLimeSlurryPreview = new PrintDialogLimeSlurryPreview();
                        // Lime slurry previews go to LimeSlurryContent. As with every branch,
                        // adding to the combined list keeps the discovery order across module
                        // types.
                        LimeSlurryViewModel limeSlurryVM = (LimeSlurryViewModel)moduleItem.ViewModel;
                        limeSlurryVM.GetCurrentDate = Date;
                        limeSlurryVM.IsInModulePreview = false;
                        this.printWindowLimeSlurryPreview.DataContext = limeSlurryVM;
                        this.LimeSlurryContent.Add(this.printWindowLimeSlurryPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowLimeSlurryPreview.Content);
                        this.LimeSlurryButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(BioReactorViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowBioReactorPreview = new PrintDialogBioReactorPreview();
                        // Bioreactor content goes to BioReactorContent, while the selection string
                        // recorded for this list is spelled "Bioreactor".
                        BioReactorViewModel bioReactorVM = (BioReactorViewModel)moduleItem.ViewModel;
                        bioReactorVM.GetCurrentDate = Date;
                        bioReactorVM.IsInModulePreview = false;
                        this.printWindowBioReactorPreview.DataContext = bioReactorVM;
                        this.BioReactorContent.Add(this.printWindowBioReactorPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowBioReactorPreview.Content);
                        this.BioReactorButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(HydrogenPeroxideViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowHydrogenPeroxidePreview = new PrintDialogHydrogenPeroxidePreview();
                        // Hydrogen peroxide modules are handled like the other chemical modules:
                        // stamped, bound, then added to their own list and to the combined list.
                        HydrogenPeroxideViewModel hydrogenPeroxideVM = (HydrogenPeroxideViewModel)moduleItem.ViewModel;
                        hydrogenPeroxideVM.GetCurrentDate = Date;
                        hydrogenPeroxideVM.IsInModulePreview = false;
                        this.printWindowHydrogenPeroxidePreview.DataContext = hydrogenPeroxideVM;
                        this.HydrogenPeroxideContent.Add(this.printWindowHydrogenPeroxidePreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowHydrogenPeroxidePreview.Content);
                        this.HydrogenPeroxideButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(ReactionTankViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowReactionTankPreview = new PrintDialogReactionTankPreview();
                        // Reaction tank previews fill ReactionTankContent; the preview field is
                        // replaced for each reaction tank met.
                        ReactionTankViewModel reactionTankVM = (ReactionTankViewModel)moduleItem.ViewModel;
                        reactionTankVM.GetCurrentDate = Date;
                        reactionTankVM.IsInModulePreview = false;
                        this.printWindowReactionTankPreview.DataContext = reactionTankVM;
                        this.ReactionTankContent.Add(this.printWindowReactionTankPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowReactionTankPreview.Content);
                        this.ReactionTankButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(PondsViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPondsPreview = new PrintDialogPondsPreview();
                        // Pond previews fill PondsContent, one entry per pond module in any
                        // column.
                        PondsViewModel pondsVM = (PondsViewModel)moduleItem.ViewModel;
                        pondsVM.GetCurrentDate = Date;
                        pondsVM.IsInModulePreview = false;
                        this.printWindowPondsPreview.DataContext = pondsVM;
                        this.PondsContent.Add(this.printWindowPondsPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPondsPreview.Content);
                        this.PondsButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(PolymerViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPolymerPreview = new PrintDialogPolymerPreview();
                        // Polymer view models get the same print date and preview flag before
                        // their preview content is collected.
                        PolymerViewModel polymerVM = (PolymerViewModel)moduleItem.ViewModel;
                        polymerVM.GetCurrentDate = Date;
                        polymerVM.IsInModulePreview = false;
                        this.printWindowPolymerPreview.DataContext = polymerVM;
                        this.PolymerContent.Add(this.printWindowPolymerPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPolymerPreview.Content);
                        this.PolymerButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(PotassiumPermanganateViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPermanganatePreview = new PrintDialogPotassiumPermanganatePreview();
                        // Potassium permanganate content is stored in PermanganateContent, the
                        // list that PotassiumPermanganate_Click binds.
                        PotassiumPermanganateViewModel permanganateVM = (PotassiumPermanganateViewModel)moduleItem.ViewModel;
                        permanganateVM.GetCurrentDate = Date;
                        permanganateVM.IsInModulePreview = false;
                        this.printWindowPermanganatePreview.DataContext = permanganateVM;
                        this.PermanganateContent.Add(this.printWindowPermanganatePreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPermanganatePreview.Content);
                        this.PotassiumPermanganateButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(SiteDevelopmentViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowSiteDevelopmentPreview = new PrintDialogSiteDevelopmentPreview();
                        // Site development modules are prepared and collected here, so they appear
                        // among the treatment modules, ahead of any bond or payout previews.
                        SiteDevelopmentViewModel siteDevelopmentVM = (SiteDevelopmentViewModel)moduleItem.ViewModel;
                        siteDevelopmentVM.GetCurrentDate = Date;
                        siteDevelopmentVM.IsInModulePreview = false;
                        this.printWindowSiteDevelopmentPreview.DataContext = siteDevelopmentVM;
                        this.SiteDevelopmentContent.Add(this.printWindowSiteDevelopmentPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowSiteDevelopmentPreview.Content);
                        this.SiteDevelopmentButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(SodaAshViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowSodaAshPreview = new PrintDialogSodaAshPreview();
                        // Soda ash previews fill SodaAshContent, one per soda ash module.
                        SodaAshViewModel sodaAshVM = (SodaAshViewModel)moduleItem.ViewModel;
                        sodaAshVM.GetCurrentDate = Date;
                        sodaAshVM.IsInModulePreview = false;
                        this.printWindowSodaAshPreview.DataContext = sodaAshVM;
                        this.SodaAshContent.Add(this.printWindowSodaAshPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowSodaAshPreview.Content);
                        this.SodaAshButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(DecarbonationViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowDecarbonationPreview = new PrintDialogDecarbonationPreview();
                        // Decarbonation previews fill DecarbonationContent; the branch order here
                        // does not affect output order, which follows the modules' order in the
                        // columns.
                        DecarbonationViewModel decarbonationVM = (DecarbonationViewModel)moduleItem.ViewModel;
                        decarbonationVM.GetCurrentDate = Date;
                        decarbonationVM.IsInModulePreview = false;
                        this.printWindowDecarbonationPreview.DataContext = decarbonationVM;
                        this.DecarbonationContent.Add(this.printWindowDecarbonationPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowDecarbonationPreview.Content);
                        this.DecarbonationButton.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (moduleItem.ModuleType == typeof(WetlandViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowWetlandPreview = new PrintDialogWetlandPreview();
                        // The wetland is the last type matched in this pass; the bond and payout
                        // module types are skipped here and handled in the second pass below.
                        WetlandViewModel wetlandVM = (WetlandViewModel)moduleItem.ViewModel;
                        wetlandVM.GetCurrentDate = Date;
                        wetlandVM.IsInModulePreview = false;
                        this.printWindowWetlandPreview.DataContext = wetlandVM;
                        this.WetlandContent.Add(this.printWindowWetlandPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowWetlandPreview.Content);
                        this.WetlandButton.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
            /////////////////////////////////////////////////////////////
            foreach (ObservableCollection<ModuleItem> moduleColumn in columns)
            {
                //Go through and print PABond Second to make sure it doesnt overwrite
                foreach (ModuleItem moduleItem in moduleColumn.ToArray())
                {
                    // Bond modules are handled in a second pass over all columns after every other
                    // module type, so their previews come after all treatment modules in the
                    // combined list. Within one column three separate loops run, so that column's
                    // bond previews come before its bond/trust fund previews, which come before
                    // its payout previews. A later column's bond previews then follow the earlier
                    // column's payout previews.
                    if (moduleItem.ModuleType == typeof(PABondViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPaBondTrustFundPreview = new PrintDialogPaBondTrustFundPreview();
                        // The plain bond view model is bound to the same preview class that
                        // bond/trust fund modules use. The content is added to the shared bond
                        // list and to the combined list.
                        PABondViewModel paBondVM = (PABondViewModel)moduleItem.ViewModel;
                        paBondVM.GetCurrentDate = Date;
                        paBondVM.IsInModulePreview = false;
                        this.printWindowPaBondTrustFundPreview.DataContext = paBondVM;
                        // Each plain bond module adds an entry here, while the shared field keeps
                        // only the newest preview.
                        this.PaBondTrustFundContent.Add(this.printWindowPaBondTrustFundPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPaBondTrustFundPreview.Content);
                    }
                }

                //Go through and print PABond trust fund Second to make sure it doesnt overwrite
                foreach (ModuleItem moduleItem in moduleColumn.ToArray())
                {
                    // Bond/trust fund modules use the same preview class and list as plain bond
                    // modules. The assignment below replaces any plain bond preview stored by the
                    // previous loop in this column.
                    if (moduleItem.ModuleType == typeof(PABondTrustFundViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPaBondTrustFundPreview = new PrintDialogPaBondTrustFundPreview();
                        PABondTrustFundViewModel paBondVM = (PABondTrustFundViewModel)moduleItem.ViewModel;
                        paBondVM.GetCurrentDate = Date;
                        paBondVM.IsInModulePreview = false;
                        this.printWindowPaBondTrustFundPreview.DataContext = paBondVM;
                        this.PaBondTrustFundContent.Add(this.printWindowPaBondTrustFundPreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPaBondTrustFundPreview.Content);
                    }
                }

                //Go through and print trust fund payout module Last
                foreach (ModuleItem moduleItem in moduleColumn.ToArray())
                {
                    // Payout modules are gathered last in each column. Unlike the bond kinds, they
                    // have their own list and a button that is made visible here.
                    if (moduleItem.ModuleType == typeof(PATrustFundViewModel))
                    {
                        //Add the opened print module to the content list
                        this.printWindowPayoutSchedulePreview = new PrintDialogPayoutSchedulePreview();
                        // The payout view model is stamped and bound like the others. Its preview
                        // field is what Print_Click later uses for the single payout dialog.
                        PATrustFundViewModel payoutScheduleVM = (PATrustFundViewModel)moduleItem.ViewModel;
                        payoutScheduleVM.GetCurrentDate = Date;
                        payoutScheduleVM.IsInModulePreview = false;
                        this.printWindowPayoutSchedulePreview.DataContext = payoutScheduleVM;
                        this.PayoutScheduleContent.Add(printWindowPayoutSchedulePreview.Content);
                        //Add it to the list of all contents
                        this.AllContent.Add(this.printWindowPayoutSchedulePreview.Content);
                        // The payout button appears once any payout module is found; it binds
                        // PayoutScheduleContent, which holds every payout preview.
                        this.PayoutScheduleButton.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }

            //Set the items source on the list box
            if (this.AllContent != null && this.AllContent.Count > 0)
            {
                // The list box is bound only after all passes, so it starts on the complete
                // combined list. The outer test always passes because the summary was added first,
                // and the inner test guards the page-break trimming below, which needs at least
                // one item.
                this.listbox.ItemsSource = this.AllContent;
                this.AllButton.Visibility = System.Windows.Visibility.Visible;
                //Loop through and find the last element to remove the heading
                if (this.listbox.Items != null && this.listbox.Items.Count > 0)
                {
                    // The loop counts up to the last list box item so that only that document is
                    // trimmed. The foreach casts every item to FlowDocumentScrollViewer, so every
                    // preview's Content must be such a viewer or the loop throws
                    // InvalidCastException. With the summary, two vertical flow ponds and a
                    // wetland, Items.Count is 4, and only the wetland viewer, reached when count
                    // becomes 4, is edited.
                    int count = 0;
                    foreach (System.Windows.Controls.FlowDocumentScrollViewer paginator in this.listbox.Items)
                    {
                        count += 1;
                        if (count == this.listbox.Items.Count)
                        {
                            // The viewer must expose a FlowDocument registered under the name
                            // "flowDocument". If it is missing, doc is null and the next lookup
                            // throws.
                            System.Windows.Documents.FlowDocument doc = (System.Windows.Documents.FlowDocument)paginator.FindName("flowDocument");

                            //Remove the pagebreak you just added
                            System.Windows.Documents.Paragraph pageBreak6 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak6");
                            // Up to seven page-break paragraphs and their heading labels are
                            // looked up by name. A preview that does not define a given name
                            // yields null for it.
                            System.Windows.Documents.Paragraph pageBreak5 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak5");
                            System.Windows.Documents.Paragraph pageBreak4 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak4");
                            System.Windows.Documents.Paragraph pageBreak3 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak3");
                            System.Windows.Documents.Paragraph pageBreak2 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak2");
                            System.Windows.Documents.Paragraph pageBreak1 = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak1");
                            System.Windows.Documents.Paragraph pageBreak = (System.Windows.Documents.Paragraph)doc.FindName("PageBreak");

                            //Removing the Headings from the last element so theres no headings at the end of the printing
                            Label lblPageBreak6 = (Label)doc.FindName("lblPageBreak6");
                            Label lblPageBreak5 = (Label)doc.FindName("lblPageBreak5");
                            Label lblPageBreak4 = (Label)doc.FindName("lblPageBreak4");
                            Label lblPageBreak3 = (Label)doc.FindName("lblPageBreak3");
                            Label lblPageBreak2 = (Label)doc.FindName("lblPageBreak2");
                            Label lblPageBreak1 = (Label)doc.FindName("lblPageBreak1");
                            Label lblPageBreak = (Label)doc.FindName("lblPageBreak");

                            // Only the highest-numbered page break that has both its paragraph and
                            // its label is removed, because the chain stops at the first match;
                            // lower-numbered breaks stay. For a document that defines PageBreak,
                            // PageBreak1 and their labels, the checks for 6 down to 2 fail,
                            // PageBreak1 is removed and PageBreak remains. A paragraph without its
                            // label is passed over in favour of the next lower number.
                            if (pageBreak6 != null && lblPageBreak6 != null)
                            {
                                // The paragraph is found again by name instead of reusing the
                                // variable above; both lookups use the same name in the same
                                // document. Removing it from Blocks changes the shared document,
                                // so the break is also gone when the per-type list containing this
                                // content is shown.
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak6"));
                            }
                            else if (pageBreak5 != null && lblPageBreak5 != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak5"));
                            }
                            else if (pageBreak4 != null && lblPageBreak4 != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak4"));
                            }
                            else if (pageBreak3 != null && lblPageBreak3 != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak3"));
                            }
                            else if (pageBreak2 != null && lblPageBreak2 != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak2"));
                            }
                            else if (pageBreak1 != null && lblPageBreak1 != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak1"));
                            }
                            else if (pageBreak != null && lblPageBreak != null)
                            {
                                doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak"));
                            }
                        }
                    }
                }

            }
        }

        #region Button Click events

        /// <summary>
        /// Selecting a list only rebinds the list box and records its name. No document is rebuilt,
        /// so page breaks removed earlier stay removed.
        /// </summary>
        private void All_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.AllContent;
            currentSelection = "All";
        }

        private void VFP_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.VFPContent;
            // The recorded names are the literals Print_Click tests. Changing one here without
            // changing the matching comparison there drops that type from print-all runs.
            currentSelection = "VFP";
        }

        private void LSB_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.LSBContent;
            currentSelection = "LSB";
        }

        private void Labor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.LaborContent;
            currentSelection = "Labor";
        }

        private void MRB_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.MRBContent;
            currentSelection = "MRB";
        }

        private void ALD_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.ALDContent;
            // Records the short name "ALD", which is what Print_Click tests for this type, even
            // though its dialogs use a longer prefix.
            currentSelection = "ALD";
        }

        private void LimeProducts_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.LimeProductsContent;
            currentSelection = "LimeProducts";
        }

        private void ConveyanceDitch_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.ConveyanceDitchContent;
            currentSelection = "ConveyanceDitch";
        }

        private void CausticSoda_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.CausticSodaContent;
            currentSelection = "CausticSoda";
        }

        private void Clarifier_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.ClarifierContent;
            currentSelection = "Clarifier";
        }

        private void Sampling_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.SamplingContent;
            currentSelection = "Sampling";
        }

        private void Pumping_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PumpingContent;
            currentSelection = "Pumping";
        }

        private void LimeSlurry_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.LimeSlurryContent;
            currentSelection = "LimeSlurry";
        }

        private void BioReactor_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.BioReactorContent;
            // Spelled "Bioreactor" to match the comparison in Print_Click, not the BioReactor
            // spelling of the button and the list.
            currentSelection = "Bioreactor";
        }

        private void HydrogenPeroxide_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.HydrogenPeroxideContent;
            currentSelection = "HydrogenPeroxide";
        }

        private void ReactionTank_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.ReactionTankContent;
            currentSelection = "ReactionTank";
        }

        private void Ponds_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PondsContent;
            currentSelection = "Ponds";
        }

        private void Polymer_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PolymerContent;
            currentSelection = "Polymer";
        }

        private void PotassiumPermanganate_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PermanganateContent;
            // Records "PotassiumPermanganate" although the list is named PermanganateContent;
            // Print_Click tests this full spelling.
            currentSelection = "PotassiumPermanganate";
        }

        private void SiteDevelopment_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.SiteDevelopmentContent;
            currentSelection = "SiteDevelopment";
        }

        private void SodaAsh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.SodaAshContent;
            currentSelection = "SodaAsh";
        }

        private void Decarbonation_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.DecarbonationContent;
            currentSelection = "Decarbonation";
        }

        private void Wetland_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.WetlandContent;
            currentSelection = "Wetland";
        }

        private void PayoutSchedule_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PayoutScheduleContent;
            // Binds every payout preview for viewing, although the print-all path builds its
            // dialog only from the last payout preview stored in the field.
            currentSelection = "PayoutSchedule";
        }

        private void PaBondTrustTool_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            listbox.ItemsSource = this.PaBondTrustFundContent;
            // Binds the shared list of both bond kinds; no button for it is toggled in the
            // constructor.
            currentSelection = "PaBondTrustFund";
        }

        #endregion

        /// <summary>
        /// Handles the Click event of the <see cref="Print" /> control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void Print_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //Cursor to Waiting
            Mouse.OverrideCursor = Cursors.Wait;

            // IsChecked is a nullable bool. Only an explicit false prints the listed documents
            // directly; true or an undetermined state takes the print-all path below.
            if (this.CheckBoxPrintAll.IsChecked == false)
            {
                // Direct printing uses whatever list is bound, either the combined list or one
                // type's list. The window is closed afterwards whether or not the printer dialog
                // was confirmed.
                PrintDocuments();
            }
            else
            {

                #region Get Each of the Data for All the modules and call the dialogs

                // The print-all path leaves the list box alone and instead creates a separate
                // print dialog for each module instance. A block runs only if a preview of its
                // type was found and the current selection is that type or "All". With the
                // combined list selected, every type present is printed; with one type selected,
                // only that type is printed.
                if (this.printWindowClarifierPreview != null)
                {
                    if (this.currentSelection == "Clarifier" || this.currentSelection == "All")
                    {
                        string prefix = "Clarifier";
                        string suffix = "";
                        // Instances are numbered by position. The first gets an empty suffix and
                        // each later one gets the prefix, an underscore and its zero-based index,
                        // so three clarifiers give "", "Clarifier_1" and "Clarifier_2".
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in ClarifierContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            // The view model is read back from the viewer's DataContext, which
                            // resolves to the view model assigned to its preview dialog in the
                            // constructor. The cast needs that to be a ClarifierViewModel.
                            ClarifierViewModel clarifierVM = (ClarifierViewModel)fds.DataContext;
                            // The dialog receives the view model, null as its second argument, and
                            // the suffix. Each iteration overwrites the field, so only the last
                            // clarifier dialog stays referenced here.
                            this.printWindowClarifier = new PrintDialogClarifier(clarifierVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowCausticSodaPreview != null)
                {
                    if (this.currentSelection == "CausticSoda" || this.currentSelection == "All")
                    {
                        // Same numbering as for clarifiers: a second caustic soda module's dialog
                        // gets "CausticSoda_1".
                        string prefix = "CausticSoda";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in CausticSodaContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            CausticSodaViewModel causticVM = (CausticSodaViewModel)fds.DataContext;
                            // One caustic soda dialog is created per entry in CausticSodaContent,
                            // in the order the modules were found.
                            this.printWindowCausticSoda = new PrintDialogCausticSoda(causticVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowConveyanceDitchPreview != null)
                {
                    if (this.currentSelection == "ConveyanceDitch" || this.currentSelection == "All")
                    {
                        // Prefix used only for the second and later ditches, giving
                        // "ConveyanceDitch_1", "ConveyanceDitch_2" and so on.
                        string prefix = "ConveyanceDitch";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in ConveyanceDitchContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            ConveyanceDitchViewModel conveyanceDitchVM = (ConveyanceDitchViewModel)fds.DataContext;
                            this.printWindowConveyanceDitch = new PrintDialogConveyanceDitch(conveyanceDitchVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowALDPreview != null)
                {
                    if (this.currentSelection == "ALD" || this.currentSelection == "All")
                    {
                        // The prefix is the full module name rather than the "ALD" selection
                        // string, so the second drain's suffix is "AnoxicLimestoneDrain_1".
                        string prefix = "AnoxicLimestoneDrain";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in ALDContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            AnoxicLimestoneDrainViewModel aldVM = (AnoxicLimestoneDrainViewModel)fds.DataContext;
                            // The drain dialog is stored in a field named in the printDialog style
                            // rather than the printWindow style; the behaviour is the same as for
                            // the other dialogs.
                            this.printDialogAnoxicLimestoneDrain = new PrintDialogAnoxicLimestoneDrain(aldVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowLimeProductsPreview != null)
                {
                    if (this.currentSelection == "LimeProducts" || this.currentSelection == "All")
                    {
                        // With two lime product modules, the first dialog gets "" and the second
                        // "LimeProducts_1".
                        string prefix = "LimeProducts";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in LimeProductsContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            LimeProductsViewModel limeVM = (LimeProductsViewModel)fds.DataContext;
                            this.printWindowLimeProducts = new PrintDialogLimeProducts(limeVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowVFPPreview != null)
                {
                    if (this.currentSelection == "VFP" || this.currentSelection == "All")
                    {
                        // The prefix spells out the module while the selection string is "VFP"; a
                        // second pond's suffix is "VerticalFlowPond_1".
                        string prefix = "VerticalFlowPond";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in VFPContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            VerticalFlowPondViewModel vfpVM = (VerticalFlowPondViewModel)fds.DataContext;
                            this.printDialogVerticalFlowPond = new PrintDialogVerticalFlowPond(vfpVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowLSBPreview != null)
                {
                    if (this.currentSelection == "LSB" || this.currentSelection == "All")
                    {
                        // The limestone bed prefix likewise differs from its "LSB" selection
                        // string.
                        string prefix = "LimestoneBed";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in LSBContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            LimestoneBedViewModel lsbVM = (LimestoneBedViewModel)fds.DataContext;
                            this.printDialogLimestoneBed = new PrintDialogLimestoneBed(lsbVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowMRBPreview != null)
                {
                    if (this.currentSelection == "MRB" || this.currentSelection == "All")
                    {
                        // A second manganese removal bed is printed with the suffix
                        // "ManganeseRemovalBed_1".
                        string prefix = "ManganeseRemovalBed";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in MRBContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            ManganeseRemovalBedViewModel mrbVM = (ManganeseRemovalBedViewModel)fds.DataContext;
                            this.printDialogManganeseRemovalBed = new PrintDialogManganeseRemovalBed(mrbVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowLaborPreview != null)
                {
                    if (this.currentSelection == "Labor" || this.currentSelection == "All")
                    {
                        // Labor dialogs follow the same numbering; a single labor module gets only
                        // the empty suffix.
                        string prefix = "Labor";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in LaborContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            LaborViewModel laborVM = (LaborViewModel)fds.DataContext;
                            this.printDialogLabor = new PrintDialogLabor(laborVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowSamplingPreview != null)
                {
                    if (this.currentSelection == "Sampling" || this.currentSelection == "All")
                    {
                        // Sampling instances after the first are suffixed "Sampling_1",
                        // "Sampling_2" and so on.
                        string prefix = "Sampling";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in SamplingContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            SamplingViewModel samplingVM = (SamplingViewModel)fds.DataContext;
                            this.printDialogSampling = new PrintDialogSampling(samplingVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowPumpingPreview != null)
                {
                    if (this.currentSelection == "Pumping" || this.currentSelection == "All")
                    {
                        // Pumping dialogs are numbered from their position in PumpingContent, not
                        // from any value on the view model.
                        string prefix = "Pumping";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in PumpingContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            PumpingViewModel pumpingVM = (PumpingViewModel)fds.DataContext;
                            this.printDialogPumping = new PrintDialogPumping(pumpingVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowLimeSlurryPreview != null)
                {
                    if (this.currentSelection == "LimeSlurry" || this.currentSelection == "All")
                    {
                        // Lime slurry uses the same prefix as its selection string.
                        string prefix = "LimeSlurry";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in LimeSlurryContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            LimeSlurryViewModel limeSlurryVM = (LimeSlurryViewModel)fds.DataContext;
                            this.printDialogLimeSlurry = new PrintDialogLimeSlurry(limeSlurryVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowBioReactorPreview != null)
                {
                    if (this.currentSelection == "Bioreactor" || this.currentSelection == "All")
                    {
                        // The prefix is "Bioreactor", the same spelling that BioReactor_Click
                        // records.
                        string prefix = "Bioreactor";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in BioReactorContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            BioReactorViewModel bioreactorVM = (BioReactorViewModel)fds.DataContext;
                            this.printDialogBioReactor = new PrintDialogBioReactor(bioreactorVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowHydrogenPeroxidePreview != null)
                {
                    if (this.currentSelection == "HydrogenPeroxide" || this.currentSelection == "All")
                    {
                        // Hydrogen peroxide dialogs are created in list order, one per module.
                        string prefix = "HydrogenPeroxide";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in HydrogenPeroxideContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            HydrogenPeroxideViewModel hydrogenPeroxideVM = (HydrogenPeroxideViewModel)fds.DataContext;
                            this.printDialogHydrogenPeroxide = new PrintDialogHydrogenPeroxide(hydrogenPeroxideVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowReactionTankPreview != null)
                {
                    if (this.currentSelection == "ReactionTank" || this.currentSelection == "All")
                    {
                        // A second reaction tank's dialog is suffixed "ReactionTank_1".
                        string prefix = "ReactionTank";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in ReactionTankContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            ReactionTankViewModel reactiontTankVM = (ReactionTankViewModel)fds.DataContext;
                            this.printDialogReactionTank = new PrintDialogReactionTank(reactiontTankVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowPondsPreview != null)
                {
                    if (this.currentSelection == "Ponds" || this.currentSelection == "All")
                    {
                        // Ponds follow the same scheme; the count advances after each dialog, so
                        // suffix indexes match list positions.
                        string prefix = "Ponds";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in PondsContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            PondsViewModel pondsVM = (PondsViewModel)fds.DataContext;
                            this.printDialogPonds = new PrintDialogPonds(pondsVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowPolymerPreview != null)
                {
                    if (this.currentSelection == "Polymer" || this.currentSelection == "All")
                    {
                        // Polymer dialogs are created one per entry in PolymerContent.
                        string prefix = "Polymer";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in PolymerContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            PolymerViewModel polymerVM = (PolymerViewModel)fds.DataContext;
                            this.printDialogPolymer = new PrintDialogPolymer(polymerVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowPermanganatePreview != null)
                {
                    if (this.currentSelection == "PotassiumPermanganate" || this.currentSelection == "All")
                    {
                        // The prefix here is the full name, which matches the selection string
                        // recorded for this type.
                        string prefix = "PotassiumPermanganate";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in PermanganateContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            PotassiumPermanganateViewModel permanganateVM = (PotassiumPermanganateViewModel)fds.DataContext;
                            this.printDialogPotassiumPermanganate = new PrintDialogPotassiumPermanganate(permanganateVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowSiteDevelopmentPreview != null)
                {
                    if (this.currentSelection == "SiteDevelopment" || this.currentSelection == "All")
                    {
                        // A second site development module is printed with the suffix
                        // "SiteDevelopment_1".
                        string prefix = "SiteDevelopment";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in SiteDevelopmentContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            SiteDevelopmentViewModel siteDevelopmentVM = (SiteDevelopmentViewModel)fds.DataContext;
                            this.printDialogSiteDevelopment = new PrintDialogSiteDevelopment(siteDevelopmentVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowSodaAshPreview != null)
                {
                    if (this.currentSelection == "SodaAsh" || this.currentSelection == "All")
                    {
                        // Soda ash dialogs use the same numbering scheme as the other per-instance
                        // types.
                        string prefix = "SodaAsh";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in SodaAshContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            SodaAshViewModel sodaAshVM = (SodaAshViewModel)fds.DataContext;
                            this.printDialogSodaAsh = new PrintDialogSodaAsh(sodaAshVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowDecarbonationPreview != null)
                {
                    if (this.currentSelection == "Decarbonation" || this.currentSelection == "All")
                    {
                        // Decarbonation instances after the first receive the "Decarbonation_"
                        // prefix with their index.
                        string prefix = "Decarbonation";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in DecarbonationContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            DecarbonationViewModel decarbonationVM = (DecarbonationViewModel)fds.DataContext;
                            this.printDialogDecarbonation = new PrintDialogDecarbonation(decarbonationVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowWetlandPreview != null)
                {
                    if (this.currentSelection == "Wetland" || this.currentSelection == "All")
                    {
                        // Wetland is the last type that gets one dialog per instance; the two
                        // blocks after it create at most one dialog each.
                        string prefix = "Wetland";
                        string suffix = "";
                        int count = 0;
                        foreach (FlowDocumentScrollViewer fds in WetlandContent)
                        {
                            if (count > 0)
                            {
                                suffix = prefix + "_" + count.ToString();
                            }
                            WetlandViewModel causticVM = (WetlandViewModel)fds.DataContext;
                            this.printDialogWetland = new PrintDialogWetland(causticVM, null, suffix);
                            count++;
                        }
                    }
                }

                if (this.printWindowPayoutSchedulePreview != null)
                {
                    if (this.currentSelection == "PayoutSchedule" || this.currentSelection == "All")
                    {
                        // Only one payout dialog is made, from the DataContext of the last payout
                        // preview stored by the constructor, with null for both remaining
                        // arguments. The DataContext is cast to PATrustFundViewModel, so the
                        // stored preview must be bound to a payout view model.
                        this.printDialogPayoutSchedule = new PrintDialogPayoutSchedule((PATrustFundViewModel)this.printWindowPayoutSchedulePreview.DataContext, null, null);
                    }
                }

                // No loop over PaBondTrustFundContent runs here, so at most one bond dialog is
                // created per print-all run, regardless of how many bond modules the list holds.
                if (this.printWindowPaBondTrustFundPreview != null)
                {
                    if (this.currentSelection == "PaBondTrustFund" || this.currentSelection == "All")
                    {
                        // The preview's DataContext, a bond or a bond/trust fund view model, is
                        // passed on. Whichever bond module was found last supplies it.
                        this.printDialogPaBondTrustFund = new PrintDialogPaBondTrustFund(this.printWindowPaBondTrustFundPreview.DataContext, null, null);
                    }
                }

                #endregion Get Each of the Data for All the modules and call the dialogs
            }

            //Cursor to Default
            Mouse.OverrideCursor = null;

            //CLose the window so the individual dialogs can close and prompt the print dialog
            this.Close();
        }

        #region Printing

        /// <summary>
        /// Prints the documents currently bound to the list box as one job. Every named page break
        /// from PageBreak to PageBreak6 is removed from each document first, whereas the
        /// constructor's trim removed at most one break from the last document. The removal edits
        /// the shared documents, so the breaks are also gone from the window's other lists
        /// afterwards. Nothing happens when the list box is empty.
        /// </summary>
        private void PrintDocuments()
        {
            if (this.listbox.Items != null && this.listbox.Items.Count > 0)
            {
                // As in the constructor, the foreach casts every item to FlowDocumentScrollViewer,
                // and each viewer must expose a document named "flowDocument".
                foreach (System.Windows.Controls.FlowDocumentScrollViewer paginator in this.listbox.Items)
                {
                    //Remove pagebreaks if they exist
                    System.Windows.Documents.FlowDocument doc = (System.Windows.Documents.FlowDocument)paginator.FindName("flowDocument");

                    // Each name is checked and, if the lookup returns a paragraph, that paragraph
                    // is removed from the document's blocks. A document that never defined the
                    // name is left unchanged.
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak1") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak1"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak2") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak2"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak3") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak3"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak4") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak4"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak5") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak5"));
                    }
                    if ((System.Windows.Documents.Paragraph)doc.FindName("PageBreak6") != null)
                    {
                        doc.Blocks.Remove((System.Windows.Documents.Paragraph)doc.FindName("PageBreak6"));
                    }
                }

                // The paginator is given the list box itself rather than a single document, and it
                // is built before the printer dialog opens.
                AMDTreat.Help.ProgramPaginator paginator2 = new AMDTreat.Help.ProgramPaginator(this.listbox);

                System.Windows.Controls.PrintDialog pd = new System.Windows.Controls.PrintDialog();
                // GetValueOrDefault turns a null dialog result into false, so cancelling or
                // closing the printer dialog prints nothing.
                if ((bool)pd.ShowDialog().GetValueOrDefault())
                {
                    //Cursor to Waiting
                    Mouse.OverrideCursor = Cursors.Wait;

                    // The page size is the printer's printable area with 90 added to the width. A
                    // printable area 720 wide and 960 high gives a page of 810 by 960.
                    paginator2.PageSize = new System.Windows.Size(pd.PrintableAreaWidth + 90, pd.PrintableAreaHeight);

                    // The job is sent under the description "AMDTreatOutput". The wait cursor set
                    // just before covers this call and is cleared once PrintDocument returns.
                    pd.PrintDocument(paginator2, "AMDTreatOutput");

                    //Cursor to Default
                    Mouse.OverrideCursor = null;

                }


            }
        }

        #endregion Printing
    }
}
