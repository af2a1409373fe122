using System;
using System.IO;

namespace CausticTitrationMix2wateq
{
    // The data files that ship in the program's data folder.
    internal static class Resources
    {
        internal static string phreeqcAmdtreatDataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "phreeqcAMDTreat.dat");
        internal static string waterQualityDefaultDataFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "water_quality_default.xml");
    }
}
