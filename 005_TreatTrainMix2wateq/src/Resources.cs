using System;
using System.IO;

namespace TreatTrainMix2wateq
{
    // The data files that ship in the program's data folder.
    internal static class Resources
    {
        internal static string wateq4fREYsKineticsDataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "wateq4f_REYs_kinetics.dat");
        internal static string waterQualityDefaultDataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "water_quality_default.xml");
    }
}
