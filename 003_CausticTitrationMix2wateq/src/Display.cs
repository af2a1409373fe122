/*
 * Shows the selected-output table of an IPhreeqc COM object in a grid form. The caller creates the
 * form, assigns PhreeqToDisplay once the run has produced selected output, then calls
 * SetupDisplayData. That method builds the grid's header columns and copies one grid row per data
 * row of the selected output. The integer constants choose which selected-output columns are read,
 * and their order in the Rows.Add call must match the order of the headers added just before it.
 * Cell alignment, fonts and number format come from the designer part of the class.
 */
using IPhreeqcCOM;
using System;
using System.Windows.Forms;

namespace CausticTitrationMix2wateq
{
    public partial class Display : Form
    {
        /// <summary>
        /// Set by the caller before SetupDisplayData runs. It is read only for RowCount and
        /// GetSelectedOutputValue, so the grid is filled from whatever selected output the object
        /// holds at that moment.
        /// </summary>
        public IPhreeqcCOM.Object PhreeqToDisplay;

        /// <summary>
        /// Indices into the selected-output columns, not into the grid. Index 1 is never read, so
        /// from ph_column onward each value lands one grid column lower. For example, fe_column 6
        /// fills grid column 5, "Fe_mg", and si_manganite_column 39 fills grid column 38.
        /// </summary>
        private const int soln_column = 0;
        private const int ph_column = 2;
        private const int caustic_moles_column = 3;
        private const int caustic_units_column = 4;
        private const int caustic_CaCO3mg_column = 5;
        private const int fe_column = 6;
        private const int fe2_column = 7;
        private const int al_column = 8;
        private const int mn_column = 9;
        private const int na_column = 10;
        private const int ca_column = 11;
        private const int mg_column = 12;
        private const int so4_column = 13;
        private const int alk_column = 14;
        private const int SC_column = 15;
        private const int tds_column = 16;
        private const int netacid_column = 17;
        private const int ppt_column = 18;
        private const int co2ppm_column = 19;
        private const int o2ppm_column = 20;
        private const int si_co2_column = 21;
        private const int si_o2_column = 22;
        private const int si_calcite_column = 23;
        private const int si_dolomite_column = 24;
        private const int si_brucite_column = 25;
        private const int si_gypsum_column = 26;
        private const int si_ettringite_column = 27;
        private const int si_portlandite_column = 28;
        private const int si_siderite_column = 29;
        private const int si_feoh2a_column = 30;
        private const int si_feoh3a_column = 31;
        private const int si_schwert_column = 32;
        private const int si_aloh3a_column = 33;
        private const int si_boehmite_column = 34;
        private const int si_basaluminite_column = 35;
        private const int si_rhodochrosite_column = 36;
        private const int si_mnoh2a_column = 37;
        private const int si_pyrochroite_column = 38;
        /// <summary>
        /// This is the highest index read, so the selected output needs at least 40 columns for
        /// every GetSelectedOutputValue call to address an existing column.
        /// </summary>
        private const int si_manganite_column = 39;
        
        /// <summary>
        /// Builds only the empty grid. No columns exist until SetupDisplayData adds them.
        /// </summary>
        public Display()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PhreeqToDisplay must be assigned first. A null value fails at the RowCount read, after
        /// the headers have already been added. Nothing is cleared beforehand, so each call appends
        /// the full set of 39 columns and all rows again.
        /// </summary>
        public void SetupDisplayData()
        {
            // The order of these Add calls fixes each grid column's position. The 39 headers must
            // line up one to one with the 39 values passed to Rows.Add below, or values will sit
            // under the wrong heading.
            grdDisplay.Columns.Add("solncolumn", "SolNum");
            grdDisplay.Columns.Add("phcolumn", "pH");
            grdDisplay.Columns.Add("causticmolescolumn", "Caustic moles");
            grdDisplay.Columns.Add("causticunitscolumn", "Caustic units corr");
            grdDisplay.Columns.Add("causticCaCO3mgcolumn", "Caustic asCaCO3mg");
            grdDisplay.Columns.Add("fecolumn", "Fe_mg");
            grdDisplay.Columns.Add("fe2column", "Fe2_mg");
            grdDisplay.Columns.Add("alcolumn", "Al_mg");
            grdDisplay.Columns.Add("mncolumn", "Mn_mg");
            grdDisplay.Columns.Add("nacolumn", "Na_mg");
            grdDisplay.Columns.Add("cacolumn", "Ca_mg");
            grdDisplay.Columns.Add("mgcolumn", "Mg_mg");
            grdDisplay.Columns.Add("so4column", "SO4_mg");
            grdDisplay.Columns.Add("alkcolumn", "Alk_mg");
            grdDisplay.Columns.Add("SCcolumn", "SpCond_uS");
            grdDisplay.Columns.Add("tdscolumn", "TDS_mg");
            grdDisplay.Columns.Add("netacidcolumn", "NetAcidity_mg");
            grdDisplay.Columns.Add("pptcolumn", "SolidsPPT_mg");
            grdDisplay.Columns.Add("CO2column", "CO2_mg");
            grdDisplay.Columns.Add("O2column", "O2_mg");
            grdDisplay.Columns.Add("SIco2column", "logPCO2");
            grdDisplay.Columns.Add("SIo2column", "logPO2");
            grdDisplay.Columns.Add("SIcalcitecolumn", "si_Calcite");
            grdDisplay.Columns.Add("SIdolomitecolumn", "si_Dolomite");
            grdDisplay.Columns.Add("SIbrucitecolumn", "si_Brucite");
            grdDisplay.Columns.Add("SIgypsumcolumn", "si_Gypsum");
            grdDisplay.Columns.Add("SIettringitecolumn", "si_Ettringite");
            grdDisplay.Columns.Add("SIportlanditecolumn", "si_Portlandite");
            grdDisplay.Columns.Add("SIsideritecolumn", "si_Siderite");
            grdDisplay.Columns.Add("SIfeoh2acolumn", "si_Fe(OH)2a");
            grdDisplay.Columns.Add("SIfeoh3acolumn", "si_Fe(OH)3a");
            grdDisplay.Columns.Add("SIschwertcolumn", "si_Schwert1.75");
            grdDisplay.Columns.Add("SIaloh3acolumn", "si_Al(OH)3a");
            grdDisplay.Columns.Add("SIboehmitecolumn", "si_Boehmite");
            grdDisplay.Columns.Add("SIbasaluminitecolumn", "si_Hydbasaluminite");
            grdDisplay.Columns.Add("SIrhodochrositecolumn", "si_Rhodochrosite");
            grdDisplay.Columns.Add("SImnoh2acolumn", "si_Mn(OH)2a");
            grdDisplay.Columns.Add("SIpyrochroitecolumn", "si_Pyrochroite");
            grdDisplay.Columns.Add("SImanganitecolumn", "si_Manganite");

            // In IPhreeqc, row 0 of the selected output holds the headings, so data starts at 1
            // and ends at RowCount - 1. For example, RowCount 4 gives i = 1, 2, 3 and three grid
            // rows. A RowCount of 1 or less adds no rows, leaving the headers only.
            for (int i = 1; i <= PhreeqToDisplay.RowCount - 1; i++)
            {
                // Values are passed as the objects returned, in the same order as the headers. The
                // designer's N6 cell format shows numeric values with six decimals and thousands
                // separators, while text values appear as they are.
                grdDisplay.Rows.Add(
                PhreeqToDisplay.GetSelectedOutputValue(i, soln_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, ph_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, caustic_moles_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, caustic_units_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, caustic_CaCO3mg_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, fe_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, fe2_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, al_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, mn_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, na_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, ca_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, mg_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, so4_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, alk_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, SC_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, tds_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, netacid_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, ppt_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, co2ppm_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, o2ppm_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_co2_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_o2_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_calcite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_dolomite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_brucite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_gypsum_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_ettringite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_portlandite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_siderite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_feoh2a_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_feoh3a_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_schwert_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_aloh3a_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_boehmite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_basaluminite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_rhodochrosite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_mnoh2a_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_pyrochroite_column),
                PhreeqToDisplay.GetSelectedOutputValue(i, si_manganite_column)
                );

            }


        }

        private void grdDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
