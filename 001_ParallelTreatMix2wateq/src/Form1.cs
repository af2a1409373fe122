using System;
using System.Windows.Forms;

namespace ParallelTreatMix2_wateq
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Button handler: the caustic name and conversion factor must be read before RunPhreeq so
        /// the simulation uses the current selection.
        /// </summary>
        private void btnGraph_Click_1(object sender, EventArgs e)
        {
            // First, read causticName and conversionFactor
            GetCausticNameAndConversionFactor();

            // Now, run your simulation
            RunPhreeq();
        }
    }
}
