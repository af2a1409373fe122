// A plain stand-in for the IPhreeqc COM engine (assembly IPhreeqcCOM), used where that native
// COM server cannot be had. It is NOT a geochemical solver: no speciation, no saturation indices,
// no mineral equilibria, no rate laws. It reads the accumulated input block by block and derives
// the selected-output rows from what the input gives: solutions as entered, mixes as
// fraction-weighted sums, fixed-pH (Fix_H+) targets and kinetic time steps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace IPhreeqcCOM
{
    public class Object
    {
        // One solution: description, pH, temperature and element amounts in mg per kg water
        // (element names are case-sensitive).
        private class Solution
        {
            public string Description = "";
            public double pH = 7, Temp = 25;
            public Dictionary<string, double> Amounts = new Dictionary<string, double>();
            public Solution Copy() => new Solution { Description = Description, pH = pH, Temp = Temp, Amounts = new Dictionary<string, double>(Amounts) };
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        // Pseudo-elements of the programs' input, named for the redox state they carry.
        private static readonly Dictionary<string, string> Pseudo = new Dictionary<string, string>
            { { "Fe_di", "Fe(2)" }, { "Fe_tri", "Fe(3)" }, { "Mn_di", "Mn(2)" }, { "Mn_tri", "Mn(3)" }, { "S_six", "S(6)" }, { "S_ndi", "S(-2)" }, { "N_fiv", "N(5)" } };
        // Output headings that name a component by its usual water-quality name.
        private static readonly Dictionary<string, string> Alias = new Dictionary<string, string>
            { { "SO4", "S(6)" }, { "NO3N", "N(5)" }, { "TIC", "C(4)" }, { "O2", "O(0)" } };
        // OH- supplied by one formula unit of each reactant a Fix_H+ line may name.
        private static readonly Dictionary<string, double> Hydroxide = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
            { { "NaOH", 1 }, { "Ca(OH)2", 2 }, { "Portlandite", 2 }, { "CaO", 2 }, { "Lime", 2 }, { "Na2CO3", 2 }, { "CaCO3", 2 } };
        private static readonly string[] Keywords = { "SOLUTION", "MIX", "MIX_SOLUTION", "USE", "SAVE", "END", "EQUILIBRIUM_PHASES", "KINETICS", "SELECTED_OUTPUT", "USER_PUNCH" };

        private readonly List<string> lines = new List<string>();
        private readonly List<string> errors = new List<string>();
        private readonly List<object[]> rows = new List<object[]>();
        private bool databaseLoaded;

        public string ErrorFileName { get; set; }
        public bool ErrorFileOn { get; set; }
        public bool SelectedOutputFileOn { get; set; }
        public bool OutputFileOn { get; set; }
        public string OutputFileName { get; set; }
        /// <summary>
        /// OutputStringOn is only stored here and changes nothing; in IPhreeqc it keeps the run's
        /// output so it can be read back as a string.
        /// </summary>
        public bool OutputStringOn { get; set; }

        // Counts the heading row; 0 when the input defined no selected output.
        public int RowCount => rows.Count;

        /// <summary>
        /// Only checks that the file exists, so any existing file counts as a loaded database;
        /// IPhreeqc reads and parses the database, and a malformed file gives errors there but none
        /// here.
        /// </summary>
        public int LoadDatabase(string FileName)
        {
            errors.Clear();
            databaseLoaded = File.Exists(FileName);
            if (!databaseLoaded) errors.Add("Could not open database file " + FileName + ".");
            WriteErrors();
            return errors.Count;
        }

        public void ClearAccumulatedLines() => lines.Clear();

        public void AccumulateLine(string line) => lines.Add(line);

        // The heading for row 0, else a double or a string; null out of range.
        public object GetSelectedOutputValue(int row, int col) =>
            row >= 0 && row < rows.Count && col >= 0 && col < rows[row].Length ? rows[row][col] : null;

        public int RunAccumulated()
        {
            errors.Clear();
            rows.Clear();
            if (!databaseLoaded) errors.Add("No database is loaded.");
            else Run();
            WriteErrors();
            if (SelectedOutputFileOn && selectedFile != null && rows.Count > 0)
                File.WriteAllLines(selectedFile, rows.Select(r => string.Join("\t", r.Select(Text))));
            if (OutputFileOn && OutputFileName != null)
                File.WriteAllLines(OutputFileName, new[] { "Selected-output rows (engine stand-in: amounts as given, mixed or titrated; no speciation)" }
                    .Concat(rows.Skip(1).SelectMany((r, i) => new[] { "", "Row " + (i + 1) }.Concat(r.Select((v, c) => "  " + rows[0][c] + " = " + Text(v))))));
            return errors.Count;
        }

        // Parse state of one run.
        private readonly Dictionary<int, Solution> solutions = new Dictionary<int, Solution>();
        private readonly Dictionary<int, Tuple<double, string>> fixes = new Dictionary<int, Tuple<double, string>>();
        private readonly Dictionary<int, Tuple<double, int>> kinetics = new Dictionary<int, Tuple<double, int>>();
        private List<string> headings;
        private string selectedFile;
        // The current simulation (the input up to the next END).
        private readonly List<int> defined = new List<int>(), saves = new List<int>();
        private List<Tuple<int, double>> mixParts;
        private int mixNumber;
        private string mixDescription;
        private int? useSolution, useEquilibrium, useKinetics;

        private void Run()
        {
            solutions.Clear(); fixes.Clear(); kinetics.Clear(); headings = null; selectedFile = null; EndSimulation(false);
            string block = "", units = "mg/kgw";
            int number = 0;
            double density = 1;
            Solution solution = null;
            foreach (string raw in lines.SelectMany(l => l.Split('#')[0].Split(';')))
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                string[] t = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                string key = t[0].ToUpperInvariant();
                bool keyword = Keywords.Contains(key) || Regex.IsMatch(t[0], "^[A-Z][A-Z0-9_]+$");
                if (keyword && solution != null) { Close(solution, units, density); solution = null; }
                if (keyword)
                {
                    block = key;
                    number = t.Length > 1 && int.TryParse(t[1], out int n) ? n : 1;
                    string description = t.Length > 2 ? string.Join(" ", t.Skip(2)) : "";
                    switch (key)
                    {
                        case "SOLUTION":
                            // Amounts default to mg/kgw in this stub, whereas PHREEQC takes
                            // SOLUTION amounts as mmol/kgw when no units line is given, so the
                            // same input gives different numbers.
                            solution = new Solution { Description = description }; units = "mg/kgw"; density = 1;
                            solutions[number] = solution;
                            if (!defined.Contains(number)) defined.Add(number);
                            break;
                        case "MIX": case "MIX_SOLUTION":
                            mixParts = new List<Tuple<int, double>>(); mixNumber = number; mixDescription = description; break;
                        case "EQUILIBRIUM_PHASES": fixes.Remove(number); useEquilibrium = number; break;
                        case "KINETICS": kinetics[number] = Tuple.Create(0.0, 1); useKinetics = number; break;
                        case "SELECTED_OUTPUT": headings = headings ?? new List<string>(); break;
                        case "END": EndSimulation(true); break;
                        case "USE": case "SAVE":
                            int m = t.Length > 2 && int.TryParse(t[2], out int k) ? k : 1;
                            string what = t.Length > 1 ? t[1].ToUpperInvariant() : "";
                            if (key == "SAVE" && what == "SOLUTION") saves.Add(m);
                            else if (key == "USE" && what == "SOLUTION") useSolution = m;
                            else if (key == "USE" && what == "EQUILIBRIUM_PHASES") useEquilibrium = m;
                            else if (key == "USE" && what == "KINETICS") useKinetics = m;
                            break;
                    }
                    continue;
                }
                string name = t[0].TrimStart('-');
                double value = t.Length > 1 && double.TryParse(t[1], NumberStyles.Float, Inv, out double v) ? v : double.NaN;
                switch (block)
                {
                    case "SOLUTION":
                        if (name.Equals("units", StringComparison.OrdinalIgnoreCase)) units = t.Length > 1 ? t[1] : "";
                        else if (new[] { "water", "redox", "pe" }.Contains(name, StringComparer.OrdinalIgnoreCase)) { }
                        else if (double.IsNaN(value)) errors.Add("Solution " + number + ": no number for " + name + ".");
                        else if (name.Equals("density", StringComparison.OrdinalIgnoreCase)) density = value;
                        else if (name.StartsWith("temp", StringComparison.OrdinalIgnoreCase)) solution.Temp = value;
                        else if (name.Equals("pH", StringComparison.OrdinalIgnoreCase)) solution.pH = value;
                        else solution.Amounts[Pseudo.TryGetValue(name, out string state) ? state : name] = value;
                        break;
                    case "MIX": case "MIX_SOLUTION":
                        if (int.TryParse(t[0], out int part) && !double.IsNaN(value)) mixParts.Add(Tuple.Create(part, value));
                        else errors.Add("Mix " + number + ": cannot read \"" + line + "\".");
                        break;
                    case "EQUILIBRIUM_PHASES":
                        // Any phase other than Fix_H+ is skipped without error; PHREEQC would
                        // bring the solution to equilibrium with each phase that is listed.
                        if (!name.Equals("Fix_H+", StringComparison.OrdinalIgnoreCase)) break;
                        if (t.Length > 2 && Hydroxide.ContainsKey(t[2]) && !double.IsNaN(value)) fixes[number] = Tuple.Create(-value, t[2]);
                        else errors.Add("Equilibrium phases " + number + ": cannot read \"" + line + "\" (target and a known reactant).");
                        break;
                    case "KINETICS":
                        if (!name.Equals("steps", StringComparison.OrdinalIgnoreCase)) break;
                        int inAt = Array.FindIndex(t, s => s.Equals("in", StringComparison.OrdinalIgnoreCase));
                        kinetics[number] = Tuple.Create(value, inAt > 0 && inAt + 1 < t.Length && int.TryParse(t[inAt + 1], out int steps) ? steps : 1);
                        break;
                    case "USER_PUNCH":
                        // Only the headings are read. The BASIC program lines of USER_PUNCH are
                        // ignored, and each value is derived from its heading in Value, whereas
                        // PHREEQC punches whatever the BASIC statements compute.
                        if (name.StartsWith("head", StringComparison.OrdinalIgnoreCase)) headings = t.Skip(1).ToList();
                        break;
                    case "SELECTED_OUTPUT":
                        if (name.Equals("file", StringComparison.OrdinalIgnoreCase)) selectedFile = line.Substring(t[0].Length).Trim();
                        break;
                }
            }
            if (solution != null) Close(solution, units, density);
            EndSimulation(true);
        }

        // Turns the solution's amounts into mg per kg water once its block is read.
        private void Close(Solution solution, string units, double density)
        {
            // The stub accepts only mg/L and mg/kgw, while PHREEQC also accepts units such as
            // mmol/kgw, mol/L or ppm. It turns mg/L into mg/kgw by dividing by density alone,
            // whereas PHREEQC also takes the dissolved solids out of the solution mass.
            if (units.Equals("mg/L", StringComparison.OrdinalIgnoreCase))
                foreach (string e in solution.Amounts.Keys.ToList()) solution.Amounts[e] /= density;
            else if (!units.Equals("mg/kgw", StringComparison.OrdinalIgnoreCase))
                errors.Add("Units " + units + " are not handled; give mg/kgw or mg/L.");
        }

        // Adds the simulation's rows: each solution it defined, its mix, then each reaction step.
        private void EndSimulation(bool run)
        {
            if (run)
            {
                foreach (int n in defined) AddRow(n, solutions[n], 0, 0);
                Solution state = null;
                int soln = 0;
                if (mixParts != null)
                {
                    state = Mix(); soln = mixNumber;
                    if (state != null) { if (!solutions.ContainsKey(soln)) solutions[soln] = state; AddRow(soln, state, 0, 0); state = state.Copy(); }
                }
                else if (useSolution.HasValue)
                {
                    soln = useSolution.Value;
                    if (solutions.TryGetValue(soln, out Solution used)) state = used.Copy();
                    else errors.Add("Solution " + soln + " is not defined.");
                }
                Tuple<double, string> fix = null;
                if (useEquilibrium.HasValue) fixes.TryGetValue(useEquilibrium.Value, out fix);
                Tuple<double, int> kinetic = null;
                if (useKinetics.HasValue && !kinetics.TryGetValue(useKinetics.Value, out kinetic)) errors.Add("Kinetics " + useKinetics + " is not defined.");
                if (state != null && (useEquilibrium.HasValue || kinetic != null))
                {
                    // Each step fixes the pH (if asked) on the state the last step left; the reactant
                    // is the H+ removed per kg water, divided by the OH- of one formula unit.
                    double added = 0;
                    int steps = kinetic?.Item2 ?? 1;
                    for (int k = 1; k <= steps; k++)
                    {
                        if (fix != null)
                        {
                            added += (Math.Pow(10, -state.pH) - Math.Pow(10, -fix.Item1)) / Hydroxide[fix.Item2];
                            state.pH = fix.Item1;
                        }
                        AddRow(soln, state, added, (kinetic?.Item1 ?? 0) * k / steps / 3600);
                    }
                }
                foreach (int n in saves)
                    if (state != null) solutions[n] = state.Copy();
                    else errors.Add("SAVE SOLUTION " + n + ": no solution in this simulation.");
            }
            defined.Clear(); saves.Clear(); mixParts = null; useSolution = useEquilibrium = useKinetics = null;
        }

        // Fraction-weighted sums of the parts; the pH from the weighted sum of 10^-pH. It is kept
        // as solution n unless a solution n already exists.
        private Solution Mix()
        {
            var mix = new Solution { Description = mixDescription, Temp = 0 };
            double hydrogen = 0;
            foreach (var part in mixParts)
            {
                if (!solutions.TryGetValue(part.Item1, out Solution s)) { errors.Add("Mix " + mixNumber + ": solution " + part.Item1 + " is not defined."); return null; }
                hydrogen += part.Item2 * Math.Pow(10, -s.pH);
                mix.Temp += part.Item2 * s.Temp;
                foreach (var e in s.Amounts) mix.Amounts[e.Key] = (mix.Amounts.TryGetValue(e.Key, out double c) ? c : 0) + part.Item2 * e.Value;
            }
            mix.pH = -Math.Log10(hydrogen);
            return mix;
        }

        private void AddRow(int soln, Solution s, double caustic, double hours)
        {
            if (headings == null) return;
            // The heading row holds soln and the USER_PUNCH headings only; PHREEQC's selected
            // output also writes default columns such as sim, state, dist_x, time, step, pH and pe
            // unless they are turned off.
            if (rows.Count == 0) rows.Add(new object[] { "soln" }.Concat(headings).ToArray());
            rows.Add(new object[] { (double)soln }.Concat(headings.Select(h => Value(h, s, caustic, hours))).ToArray());
        }

        private static object Value(string heading, Solution s, double caustic, double hours)
        {
            Func<string, bool> starts = p => heading.StartsWith(p, StringComparison.OrdinalIgnoreCase);
            if (starts("desc")) return s.Description;
            if (heading.Equals("pH", StringComparison.OrdinalIgnoreCase)) return s.pH;
            if (starts("temp")) return s.Temp;
            if (starts("time") || starts("hour")) return hours;
            if (starts("caustic")) return caustic;
            // A component: the text before the first '.' or '_'; a trailing digit is the redox
            // state (Fe2 is Fe(2)); a bare element sums all its states (Fe is Fe(2) + Fe(3)).
            string c = heading.Split('.', '_')[0];
            if (Alias.TryGetValue(c, out string a)) c = a;
            Match m = Regex.Match(c, "^([A-Z][a-z]?)([0-9])$");
            if (m.Success) c = m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            return s.Amounts.Where(e => e.Key == c || e.Key.StartsWith(c + "(", StringComparison.Ordinal)).Sum(e => e.Value);
        }

        private static string Text(object value) => value is double d ? d.ToString(Inv) : value?.ToString() ?? "";

        private void WriteErrors()
        {
            if (ErrorFileOn && ErrorFileName != null) File.WriteAllLines(ErrorFileName, errors.Select(e => "ERROR: " + e));
        }
    }
}
