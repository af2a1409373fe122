/*
 * Saves and restores the workspace folder path through Workspace.xml, and turns the output.csv
 * file in that folder into the TreatmentMixItemListOutput rows. ReadExcelOutput emits an "Initial
 * Solution" row from the first data row. It then emits one row per stage, where a stage is a run
 * of consecutive rows sharing the same Column0 value. Each stage is matched, in order, to the next
 * entry of MasterTreatmentMixItemList, and its chemical dose comes from the carried rate times
 * per-chemical purity, mixing-efficiency and weight factors.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using AMDTreat.Models;
using AMDTreat.Utilities;
using ExcelDataReader;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// OpenWorkSpace falls back to this path when the stored Workspace element is empty.
        /// </summary>
        private string workspaceDefault;

        /// <summary>
        /// Writes
        /// &lt;WorkspaceLocation&gt;&lt;Workspace&gt;path&lt;/Workspace&gt;&lt;/WorkspaceLocation&gt;,
        /// replacing the whole file each time.
        /// </summary>
        public void SaveWorkSpace()
        {
            XDocument xmlDoc = new XDocument
                (
                new XElement("WorkspaceLocation",
                new XElement("Workspace",
                Workspace))
                );

            xmlDoc.Save(PathHelper.GetCurrentDataPath("Workspace.xml"));
        }

        public void OpenWorkSpace()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or is not well-formed XML, so this
            // expects a file already written by SaveWorkSpace.
            xmlDoc.Load(PathHelper.GetCurrentDataPath("Workspace.xml"));

            // The XPath matches the root element, so this loop runs at most once, and that element
            // must have a Workspace child for InnerText to be read.
            foreach (XmlNode xmlNodeSettings in xmlDoc.SelectNodes("WorkspaceLocation"))
            {
                if (string.IsNullOrEmpty(xmlNodeSettings["Workspace"].InnerText))
                {
                    Workspace = workspaceDefault;
                }
                else
                {
                    Workspace = xmlNodeSettings["Workspace"].InnerText;
                }
            }           
        }

        private void ReadExcelOutput()
        {
            var output = Path.Combine(Workspace, @"output.csv");
            var outputCopy = Path.Combine(Workspace, @"TreatTrainMix2_water_quality_output.sel.xls");
            // The CSV is copied byte for byte under an .xls name, overwriting any earlier copy;
            // only output.csv is parsed below.
            File.Copy(output, outputCopy, true);

            using (var stream = File.Open(output, FileMode.Open, FileAccess.Read))
            {
                using (var reader = ExcelReaderFactory.CreateCsvReader(stream))
                {
                    do
                    {
                        while (reader.Read()) { }
                    } while (reader.NextResult());

                    // Without a header option, AsDataSet names columns Column0, Column1 and so on
                    // and keeps the header line as row 0, which is why rows are only handled once
                    // i > 0.
                    var result = reader.AsDataSet();
                    // i is the table row index; w counts emitted stages and indexes
                    // MasterTreatmentMixItemList; rate carries the flow value from row to row.
                    int i = 0;
                    int w = 0;
                    double rate = 0;
                    var useLastStageGPM = false;
                    TreatmentMixItemListOutput = new ObservableCollection<TreatmentMixItemOutput>();

                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        if (i > 0)
                        {
                            // The CSV must not hold more stages than MasterTreatmentMixItemList
                            // has items, since w indexes that collection directly.
                            var treatmentMixItem = MasterTreatmentMixItemList[w];
                            var treatmentpH = row["Column5"];
                            var step = w + 1;                           
                            var treatmentModule = treatmentMixItem.TreatmentModule;
                            var treatmentLayer = treatmentMixItem.TreatmentLayer;

                            var fe2 = Convert.ToDouble(row["Column12"]);
                            // Fe3 is the Column11 value minus the Column12 value; for example, 10
                            // and 4 give 6.
                            var fe3 = Convert.ToDouble(row["Column11"]) - fe2;
                            var al = Convert.ToDouble(row["Column9"]);
                            var mn = Convert.ToDouble(row["Column13"]);
                            var netAcidity = Convert.ToDouble(row["Column22"]);
                            var alkalinity = Convert.ToDouble(row["Column6"]);
                            var sulfate = Convert.ToDouble(row["Column19"]);
                            var ca = Convert.ToDouble(row["Column14"]);
                            var mg = Convert.ToDouble(row["Column15"]);
                            var na = Convert.ToDouble(row["Column16"]);

                            var totalPrecipitatedSolids =Convert.ToDouble(row["Column39"]);
                            // Mass divided by solids fraction × SG/(SG − fraction × (SG − 1)) ×
                            // 8.34 / 3.785 × 453592; with PercentSolids 20 and SG 2 the divisor is
                            // about 222,100, so 1,000,000 gives about 4.50. A zero PercentSolids
                            // gives infinity or NaN, because double division does not throw.
                            var totalVolumeOfPrecipitatedSolidsString = totalPrecipitatedSolids / ((PercentSolids / 100) * ((SpecificGavityOfPrecipitatedSolids) / (SpecificGavityOfPrecipitatedSolids - (PercentSolids / 100) * (SpecificGavityOfPrecipitatedSolids - 1))) * 8.34 / 3.785 * 453592);

                            // The first data row also yields the step-0 row with zero chemical and
                            // zero volume; it can still close a stage below if the next row's
                            // Column0 differs.
                            if (i == 1)
                            {
                                TreatmentMixItemListOutput.Add(new TreatmentMixItemOutput()
                                {
                                    TreatmentpH = Convert.ToDouble(treatmentpH),
                                    TreatmentModule = "Initial Solution",
                                    Step = 0,
                                    TreatmentLayer = "0",
                                    ChemicalAddedString = "0",
                                    ChemicalAddedForUserAdjustmentsString = "0",
                                    Fe2 = fe2,
                                    Fe3 = fe3,
                                    Al = al,
                                    Mn = mn,
                                    NetAcidity = netAcidity,
                                    Alkalinity = alkalinity,
                                    Sulfate = sulfate,
                                    Ca = ca,
                                    Mg = mg,
                                    Na = na,
                                    TotalPrecipitatedSolids = totalPrecipitatedSolids,
                                    TotalVolumeOfPrecipitatedSolids = 0,
                                });
                            }

                            // The flow rate is first taken from the second data row, not the
                            // first.
                            if (i == 2)
                            {
                                rate = Convert.ToDouble(row["Column2"]);
                            }

                            // Set at the end of the previous stage. On the first row of the next
                            // stage, rate is taken from the row after the current one, not from
                            // the current row, unless the current row is the table's last.
                            if (useLastStageGPM)
                            {
                                // Math.Min keeps the index in range when the stage's first row is
                                // the table's last.
                                rate = Convert.ToDouble(result.Tables[0].Rows[Math.Min(i + 1, result.Tables[0].Rows.Count - 1)]["Column2"]);
                                useLastStageGPM = false;
                            }

                            // Short-circuit order matters: the last-row test stops Rows[i + 1]
                            // from being read past the end. For Column0 values A, A, B in rows
                            // 1–3, row 2 closes stage A (w = 0) and row 3 closes stage B (w = 1).
                            if(result.Tables[0].Rows.Count == i + 1 || result.Tables[0].Rows[i + 1]["Column0"].ToString() != row["Column0"].ToString())
                            {
                                useLastStageGPM = true;

                                step = w + 1;
                                treatmentModule = treatmentMixItem.TreatmentModule;
                                treatmentLayer = treatmentMixItem.TreatmentLayer;

                                double solubleChemicalPurity = 0;
                                double mixingEfficiency = 0;
                                double molecularWeight = 0;
                                // An unmatched module or layer leaves purity, efficiency and
                                // weight at 0, so the dose below becomes NaN and is reset to 0.
                                if (treatmentModule == "Lime Products") 
                                {
                                    if (treatmentLayer == "Lime Products (CaO)")
                                    {
                                        solubleChemicalPurity = LimeProductsPurity;
                                        mixingEfficiency = LimeProductsMixingEfficiency;
                                        molecularWeight = 0.467531;
                                    }

                                    if (treatmentLayer == "Hydrated Lime [Ca(OH)2]")
                                    {
                                        solubleChemicalPurity = HydratedLimePurity;
                                        mixingEfficiency = HydratedLimeMixingEfficiency;
                                        molecularWeight = 0.617722;
                                    }
                                }

                                if (treatmentModule == "Caustic Soda")
                                {
                                    solubleChemicalPurity = CausticSodaPurity;
                                    mixingEfficiency = CausticSodaMixingEfficiency;

                                    var caustic = Convert.ToDouble(treatmentLayer);
                                    treatmentLayer = (treatmentLayer) + "%";

                                    // GFW is a member, so this assignment stays visible to other
                                    // code in the class.
                                    GFW = 39.997; //39.997, g/mole, gram molecular weight

                                    // For caustic = 50: (0.010609 × 50 + 1.003411) × (0.5 /
                                    // 0.039997) ≈ 1.5339 × 12.501 ≈ 19.17, giving a weight of
                                    // about 0.0522.
                                    molecularWeight = 1 / ((0.010609 * caustic + 1.003411) * (caustic / 100 / (GFW / 1000)));
                                }

                                if (treatmentModule == "Soda Ash")
                                {
                                    solubleChemicalPurity = SodaAshPurity;
                                    mixingEfficiency = SodaAshMixingEfficiency;
                                    molecularWeight = 0.883622; 
                                }

                                if (treatmentModule == "Lime Slurry")
                                {
                                    solubleChemicalPurity = LimeSlurryPurity;
                                    mixingEfficiency = LimeSlurryMixingEfficiency;

                                    var hydratedLime = Convert.ToDouble(treatmentLayer);

                                    // For hydratedLime = 30: 14157.99 / (30 + 2.27 × 70) / 7.48 ×
                                    // 0.30 ≈ 3.006, so rate is divided by about 3. The changed
                                    // rate lasts only for this stage, because the flag set above
                                    // reloads it on the next row.
                                    rate /= ((14157.99 / (100.0 - (100.0 - hydratedLime) + 2.27 * (100.0 - hydratedLime)) / 7.48 * (hydratedLime / 100.0))); 
                                    treatmentLayer = (treatmentLayer) + "%";
                                    molecularWeight = 0.617722; 
                                }

                                var description = row["Column0"];
                                _ = row["Column1"];
                                _ = row["Column3"];
                                _ = row["Column4"];

                                // Only layers "35" and "50" replace rate; any other layer keeps
                                // the carried rate. The weight stays 0 for this module.
                                if (treatmentModule == "Hydrogen Peroxide")
                                {
                                    if (treatmentLayer == "35")
                                    {
                                        rate = Wtpc35;
                                    }
                                    if (treatmentLayer == "50")
                                    {
                                        rate = Wtpc50;
                                    }
                                    treatmentLayer = (treatmentLayer) + "%";
                                }

                                // Example: rate 10, weight 0.617722, purity 90 and efficiency 80
                                // give 10 × 0.617722 / 0.9 / 0.8 ≈ 8.58.
                                var chemicalAddedForUserAdjustmentsString = rate * molecularWeight / (solubleChemicalPurity / 100) / (mixingEfficiency / 100);
                                // NaN or infinity comes from a zero purity or efficiency, or from
                                // an unmatched module that left both at 0.
                                if (double.IsNaN(chemicalAddedForUserAdjustmentsString) || double.IsPositiveInfinity(chemicalAddedForUserAdjustmentsString) || double.IsNegativeInfinity(chemicalAddedForUserAdjustmentsString))
                                {
                                    chemicalAddedForUserAdjustmentsString = 0;
                                }

                                // rate uses default ToString formatting, while the dose below uses
                                // "0.00e+00", so 8.5795 shows as "8.58e+00".
                                var chemicalAddedString = rate.ToString();
                                var chemicalAddedForUserAdjustmentsStringString = chemicalAddedForUserAdjustmentsString.ToString("0.00e+00");
                                // For hydrogen peroxide, the chemical-added column shows "0" and
                                // the adjusted column shows the raw rate instead of the computed
                                // dose.
                                if (treatmentModule == "Hydrogen Peroxide")
                                {
                                    chemicalAddedString = "0";
                                    chemicalAddedForUserAdjustmentsStringString = rate.ToString();
                                }

                                var totalPrecipitatedSolidsString = totalPrecipitatedSolids.ToString("0.00e+00");
                                var totalVolumeOfPrecipitatedSolidsStringString = totalVolumeOfPrecipitatedSolidsString.ToString("0.00e+00");

                                // Stage rows fill the string versions of the solids values, while
                                // the initial row fills the numeric TotalPrecipitatedSolids field
                                // instead.
                                TreatmentMixItemListOutput.Add(new TreatmentMixItemOutput()
                                {
                                    TreatmentpH = Convert.ToDouble(treatmentpH),
                                    TreatmentModule = treatmentModule,
                                    Step = step,
                                    TreatmentLayer = treatmentLayer,
                                    ChemicalAddedString = chemicalAddedString,
                                    ChemicalAddedForUserAdjustmentsString = chemicalAddedForUserAdjustmentsStringString,
                                    Fe2 = fe2,
                                    Fe3 = fe3,
                                    Al = al,
                                    Mn = mn,
                                    NetAcidity = netAcidity,
                                    Alkalinity = alkalinity,
                                    Sulfate = sulfate,
                                    Ca = ca,
                                    Mg = mg,
                                    Na = na,
                                    TotalPrecipitatedSolidsString = totalPrecipitatedSolidsString,
                                    TotalVolumeOfPrecipitatedSolidsString = totalVolumeOfPrecipitatedSolidsStringString,
                                });

                                // Advancing w only when a stage closes maps each Column0 run to
                                // the next master item.
                                w++;
                            }
                        }
                        // i counts every table row, including the header row that was skipped.
                        i++;
                    }
                }
            }
        }
    }
}
