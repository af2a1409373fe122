/*
 * Starts the Windows Forms application by running Form1 on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace TreatTrainMix2wateq
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
