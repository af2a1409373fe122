/*
 * Clicking the graph button calls GetCausticNameAndConversionFactor, then RunPhreeq, in that
 * order, with no other work in this handler.
 */
using System;
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region Events

        private void btnGraph_Click_1(System.Object sender, System.EventArgs e)
        {
            GetCausticNameAndConversionFactor();
            RunPhreeq();
        }
        #endregion
    }
}
