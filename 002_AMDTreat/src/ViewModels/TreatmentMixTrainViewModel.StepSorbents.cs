/*
 * Exposes a large set of double-valued settings on TreatmentMixTrainViewModel, grouped by a name
 * prefix and a numbered suffix. Every getter returns its backing field unchanged. Every setter
 * passes four things to one shared routine, ChangeAndNotify: the field by reference, the new
 * value, the property's own name from nameof, and the CalcPropertiesStringArray method group. No
 * property here reads another's field, so as far as this code goes they can be assigned in any
 * order.
 */
using AMDTreat.Models;
using ExcelDataReader;
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AMDTreat.ViewModels
{
    public partial class TreatmentMixTrainViewModel : PropertyChangedBase
    {
        /// <summary>
        /// SSolid10 and SSolid11 use the same setter shape as every other property here. Setting
        /// SSolid10 to 4.0 becomes ChangeAndNotify(ref _sSolid10, 4.0, "SSolid10",
        /// CalcPropertiesStringArray). The setter body has no assignment of its own, so the ref is
        /// what lets that call write _sSolid10.
        /// </summary>
        public double SSolid10 { get => _sSolid10; set => ChangeAndNotify(ref _sSolid10, value, nameof(SSolid10), CalcPropertiesStringArray); }
        /// <summary>
        /// nameof resolves at compile time to "SSolid11", so renaming the property with a
        /// refactoring tool updates the string as well, where a hand-typed literal would silently
        /// drift. When copying a line to add a property, change the field, the property name and
        /// the nameof argument together. Otherwise the wrong field is written or the wrong name is
        /// reported.
        /// </summary>
        public double SSolid11 { get => _sSolid11; set => ChangeAndNotify(ref _sSolid11, value, nameof(SSolid11), CalcPropertiesStringArray); }
        /// <summary>
        /// FePC1 through FePC11 form a run of eleven properties with no unsuffixed FePC member in
        /// this block. The setters do no range check, so negative values, NaN or infinity pass
        /// unchanged to ChangeAndNotify. Any limit has to be enforced by that routine or by the
        /// caller.
        /// </summary>
        public double FePC1 { get => _fePC1; set => ChangeAndNotify(ref _fePC1, value, nameof(FePC1), CalcPropertiesStringArray); }
        public double FePC2 { get => _fePC2; set => ChangeAndNotify(ref _fePC2, value, nameof(FePC2), CalcPropertiesStringArray); }
        public double FePC3 { get => _fePC3; set => ChangeAndNotify(ref _fePC3, value, nameof(FePC3), CalcPropertiesStringArray); }
        public double FePC4 { get => _fePC4; set => ChangeAndNotify(ref _fePC4, value, nameof(FePC4), CalcPropertiesStringArray); }
        public double FePC5 { get => _fePC5; set => ChangeAndNotify(ref _fePC5, value, nameof(FePC5), CalcPropertiesStringArray); }
        public double FePC6 { get => _fePC6; set => ChangeAndNotify(ref _fePC6, value, nameof(FePC6), CalcPropertiesStringArray); }
        /// <summary>
        /// CalcPropertiesStringArray is written without parentheses, so it is a method group
        /// converted to a delegate and the setter does not run it. Whether and when it runs is
        /// decided inside ChangeAndNotify.
        /// </summary>
        public double FePC7 { get => _fePC7; set => ChangeAndNotify(ref _fePC7, value, nameof(FePC7), CalcPropertiesStringArray); }
        public double FePC8 { get => _fePC8; set => ChangeAndNotify(ref _fePC8, value, nameof(FePC8), CalcPropertiesStringArray); }
        public double FePC9 { get => _fePC9; set => ChangeAndNotify(ref _fePC9, value, nameof(FePC9), CalcPropertiesStringArray); }
        public double FePC10 { get => _fePC10; set => ChangeAndNotify(ref _fePC10, value, nameof(FePC10), CalcPropertiesStringArray); }
        public double FePC11 { get => _fePC11; set => ChangeAndNotify(ref _fePC11, value, nameof(FePC11), CalcPropertiesStringArray); }
        /// <summary>
        /// MnPC1 through MnPC11 mirror the FePC run one for one: the same eleven suffixes, the same
        /// field naming with a leading underscore and a lowercase first letter, and the same setter
        /// call.
        /// </summary>
        public double MnPC1 { get => _mnPC1; set => ChangeAndNotify(ref _mnPC1, value, nameof(MnPC1), CalcPropertiesStringArray); }
        public double MnPC2 { get => _mnPC2; set => ChangeAndNotify(ref _mnPC2, value, nameof(MnPC2), CalcPropertiesStringArray); }
        public double MnPC3 { get => _mnPC3; set => ChangeAndNotify(ref _mnPC3, value, nameof(MnPC3), CalcPropertiesStringArray); }
        public double MnPC4 { get => _mnPC4; set => ChangeAndNotify(ref _mnPC4, value, nameof(MnPC4), CalcPropertiesStringArray); }
        public double MnPC5 { get => _mnPC5; set => ChangeAndNotify(ref _mnPC5, value, nameof(MnPC5), CalcPropertiesStringArray); }
        public double MnPC6 { get => _mnPC6; set => ChangeAndNotify(ref _mnPC6, value, nameof(MnPC6), CalcPropertiesStringArray); }
        public double MnPC7 { get => _mnPC7; set => ChangeAndNotify(ref _mnPC7, value, nameof(MnPC7), CalcPropertiesStringArray); }
        public double MnPC8 { get => _mnPC8; set => ChangeAndNotify(ref _mnPC8, value, nameof(MnPC8), CalcPropertiesStringArray); }
        public double MnPC9 { get => _mnPC9; set => ChangeAndNotify(ref _mnPC9, value, nameof(MnPC9), CalcPropertiesStringArray); }
        public double MnPC10 { get => _mnPC10; set => ChangeAndNotify(ref _mnPC10, value, nameof(MnPC10), CalcPropertiesStringArray); }
        public double MnPC11 { get => _mnPC11; set => ChangeAndNotify(ref _mnPC11, value, nameof(MnPC11), CalcPropertiesStringArray); }
        /// <summary>
        /// AlPC1 through AlPC11 complete the third eleven-member run. For example, AlPC7 = 0.25
        /// calls ChangeAndNotify(ref _alPC7, 0.25, "AlPC7", CalcPropertiesStringArray). A later
        /// read of AlPC7 returns _alPC7 as ChangeAndNotify left it, because the setter itself
        /// assigns nothing.
        /// </summary>
        public double AlPC1 { get => _alPC1; set => ChangeAndNotify(ref _alPC1, value, nameof(AlPC1), CalcPropertiesStringArray); }
        public double AlPC2 { get => _alPC2; set => ChangeAndNotify(ref _alPC2, value, nameof(AlPC2), CalcPropertiesStringArray); }
        public double AlPC3 { get => _alPC3; set => ChangeAndNotify(ref _alPC3, value, nameof(AlPC3), CalcPropertiesStringArray); }
        public double AlPC4 { get => _alPC4; set => ChangeAndNotify(ref _alPC4, value, nameof(AlPC4), CalcPropertiesStringArray); }
        public double AlPC5 { get => _alPC5; set => ChangeAndNotify(ref _alPC5, value, nameof(AlPC5), CalcPropertiesStringArray); }
        public double AlPC6 { get => _alPC6; set => ChangeAndNotify(ref _alPC6, value, nameof(AlPC6), CalcPropertiesStringArray); }
        public double AlPC7 { get => _alPC7; set => ChangeAndNotify(ref _alPC7, value, nameof(AlPC7), CalcPropertiesStringArray); }
        public double AlPC8 { get => _alPC8; set => ChangeAndNotify(ref _alPC8, value, nameof(AlPC8), CalcPropertiesStringArray); }
        public double AlPC9 { get => _alPC9; set => ChangeAndNotify(ref _alPC9, value, nameof(AlPC9), CalcPropertiesStringArray); }
        public double AlPC10 { get => _alPC10; set => ChangeAndNotify(ref _alPC10, value, nameof(AlPC10), CalcPropertiesStringArray); }
        public double AlPC11 { get => _alPC11; set => ChangeAndNotify(ref _alPC11, value, nameof(AlPC11), CalcPropertiesStringArray); }
        /// <summary>
        /// Sndi stands alone with no numbered siblings here, but it follows the same contract: the
        /// getter returns _sndi and the setter routes through ChangeAndNotify with
        /// CalcPropertiesStringArray.
        /// </summary>
        public double Sndi { get => _sndi; set => ChangeAndNotify(ref _sndi, value, nameof(Sndi), CalcPropertiesStringArray); }
        /// <summary>
        /// From M2HFO on, each group has an unsuffixed member followed by suffixes 1 through 11,
        /// twelve properties per group. The FePC, MnPC and AlPC runs differ because they start at
        /// 1. M2HFO and M2HFO1 are separate properties with separate fields, _m2HFO and _m2HFO1, so
        /// setting one leaves the other's field untouched in this code.
        /// </summary>
        public double M2HFO { get => _m2HFO; set => ChangeAndNotify(ref _m2HFO, value, nameof(M2HFO), CalcPropertiesStringArray); }
        public double M2HFO1 { get => _m2HFO1; set => ChangeAndNotify(ref _m2HFO1, value, nameof(M2HFO1), CalcPropertiesStringArray); }
        public double M2HFO2 { get => _m2HFO2; set => ChangeAndNotify(ref _m2HFO2, value, nameof(M2HFO2), CalcPropertiesStringArray); }
        public double M2HFO3 { get => _m2HFO3; set => ChangeAndNotify(ref _m2HFO3, value, nameof(M2HFO3), CalcPropertiesStringArray); }
        public double M2HFO4 { get => _m2HFO4; set => ChangeAndNotify(ref _m2HFO4, value, nameof(M2HFO4), CalcPropertiesStringArray); }
        public double M2HFO5 { get => _m2HFO5; set => ChangeAndNotify(ref _m2HFO5, value, nameof(M2HFO5), CalcPropertiesStringArray); }
        public double M2HFO6 { get => _m2HFO6; set => ChangeAndNotify(ref _m2HFO6, value, nameof(M2HFO6), CalcPropertiesStringArray); }
        public double M2HFO7 { get => _m2HFO7; set => ChangeAndNotify(ref _m2HFO7, value, nameof(M2HFO7), CalcPropertiesStringArray); }
        public double M2HFO8 { get => _m2HFO8; set => ChangeAndNotify(ref _m2HFO8, value, nameof(M2HFO8), CalcPropertiesStringArray); }
        public double M2HFO9 { get => _m2HFO9; set => ChangeAndNotify(ref _m2HFO9, value, nameof(M2HFO9), CalcPropertiesStringArray); }
        public double M2HFO10 { get => _m2HFO10; set => ChangeAndNotify(ref _m2HFO10, value, nameof(M2HFO10), CalcPropertiesStringArray); }
        public double M2HFO11 { get => _m2HFO11; set => ChangeAndNotify(ref _m2HFO11, value, nameof(M2HFO11), CalcPropertiesStringArray); }
        /// <summary>
        /// HFOg, HFOs and HFOw are three parallel twelve-member groups that differ only in their
        /// final letter. The field names keep the property's spelling with a lowercase h, so HFOg5,
        /// for example, maps to _hFOg5.
        /// </summary>
        public double HFOg { get => _hFOg; set => ChangeAndNotify(ref _hFOg, value, nameof(HFOg), CalcPropertiesStringArray); }
        public double HFOg1 { get => _hFOg1; set => ChangeAndNotify(ref _hFOg1, value, nameof(HFOg1), CalcPropertiesStringArray); }
        public double HFOg2 { get => _hFOg2; set => ChangeAndNotify(ref _hFOg2, value, nameof(HFOg2), CalcPropertiesStringArray); }
        public double HFOg3 { get => _hFOg3; set => ChangeAndNotify(ref _hFOg3, value, nameof(HFOg3), CalcPropertiesStringArray); }
        public double HFOg4 { get => _hFOg4; set => ChangeAndNotify(ref _hFOg4, value, nameof(HFOg4), CalcPropertiesStringArray); }
        public double HFOg5 { get => _hFOg5; set => ChangeAndNotify(ref _hFOg5, value, nameof(HFOg5), CalcPropertiesStringArray); }
        public double HFOg6 { get => _hFOg6; set => ChangeAndNotify(ref _hFOg6, value, nameof(HFOg6), CalcPropertiesStringArray); }
        public double HFOg7 { get => _hFOg7; set => ChangeAndNotify(ref _hFOg7, value, nameof(HFOg7), CalcPropertiesStringArray); }
        public double HFOg8 { get => _hFOg8; set => ChangeAndNotify(ref _hFOg8, value, nameof(HFOg8), CalcPropertiesStringArray); }
        public double HFOg9 { get => _hFOg9; set => ChangeAndNotify(ref _hFOg9, value, nameof(HFOg9), CalcPropertiesStringArray); }
        public double HFOg10 { get => _hFOg10; set => ChangeAndNotify(ref _hFOg10, value, nameof(HFOg10), CalcPropertiesStringArray); }
        public double HFOg11 { get => _hFOg11; set => ChangeAndNotify(ref _hFOg11, value, nameof(HFOg11), CalcPropertiesStringArray); }
        /// <summary>
        /// These lines are nearly identical, which makes a copy-paste slip easy. If HFOs4 passed
        /// ref _hFOg4, it would write one group's field while notifying under another group's name.
        /// The compiler would not catch it, because all the fields are double.
        /// </summary>
        public double HFOs { get => _hFOs; set => ChangeAndNotify(ref _hFOs, value, nameof(HFOs), CalcPropertiesStringArray); }
        public double HFOs1 { get => _hFOs1; set => ChangeAndNotify(ref _hFOs1, value, nameof(HFOs1), CalcPropertiesStringArray); }
        public double HFOs2 { get => _hFOs2; set => ChangeAndNotify(ref _hFOs2, value, nameof(HFOs2), CalcPropertiesStringArray); }
        public double HFOs3 { get => _hFOs3; set => ChangeAndNotify(ref _hFOs3, value, nameof(HFOs3), CalcPropertiesStringArray); }
        public double HFOs4 { get => _hFOs4; set => ChangeAndNotify(ref _hFOs4, value, nameof(HFOs4), CalcPropertiesStringArray); }
        public double HFOs5 { get => _hFOs5; set => ChangeAndNotify(ref _hFOs5, value, nameof(HFOs5), CalcPropertiesStringArray); }
        public double HFOs6 { get => _hFOs6; set => ChangeAndNotify(ref _hFOs6, value, nameof(HFOs6), CalcPropertiesStringArray); }
        public double HFOs7 { get => _hFOs7; set => ChangeAndNotify(ref _hFOs7, value, nameof(HFOs7), CalcPropertiesStringArray); }
        public double HFOs8 { get => _hFOs8; set => ChangeAndNotify(ref _hFOs8, value, nameof(HFOs8), CalcPropertiesStringArray); }
        public double HFOs9 { get => _hFOs9; set => ChangeAndNotify(ref _hFOs9, value, nameof(HFOs9), CalcPropertiesStringArray); }
        public double HFOs10 { get => _hFOs10; set => ChangeAndNotify(ref _hFOs10, value, nameof(HFOs10), CalcPropertiesStringArray); }
        public double HFOs11 { get => _hFOs11; set => ChangeAndNotify(ref _hFOs11, value, nameof(HFOs11), CalcPropertiesStringArray); }
        /// <summary>
        /// Assigning HFOw the value it already holds still calls ChangeAndNotify, since the setter
        /// tests nothing. Any equality check that skips the notification or the
        /// CalcPropertiesStringArray delegate has to live in that method.
        /// </summary>
        public double HFOw { get => _hFOw; set => ChangeAndNotify(ref _hFOw, value, nameof(HFOw), CalcPropertiesStringArray); }
        public double HFOw1 { get => _hFOw1; set => ChangeAndNotify(ref _hFOw1, value, nameof(HFOw1), CalcPropertiesStringArray); }
        public double HFOw2 { get => _hFOw2; set => ChangeAndNotify(ref _hFOw2, value, nameof(HFOw2), CalcPropertiesStringArray); }
        public double HFOw3 { get => _hFOw3; set => ChangeAndNotify(ref _hFOw3, value, nameof(HFOw3), CalcPropertiesStringArray); }
        public double HFOw4 { get => _hFOw4; set => ChangeAndNotify(ref _hFOw4, value, nameof(HFOw4), CalcPropertiesStringArray); }
        public double HFOw5 { get => _hFOw5; set => ChangeAndNotify(ref _hFOw5, value, nameof(HFOw5), CalcPropertiesStringArray); }
        public double HFOw6 { get => _hFOw6; set => ChangeAndNotify(ref _hFOw6, value, nameof(HFOw6), CalcPropertiesStringArray); }
        public double HFOw7 { get => _hFOw7; set => ChangeAndNotify(ref _hFOw7, value, nameof(HFOw7), CalcPropertiesStringArray); }
        public double HFOw8 { get => _hFOw8; set => ChangeAndNotify(ref _hFOw8, value, nameof(HFOw8), CalcPropertiesStringArray); }
        public double HFOw9 { get => _hFOw9; set => ChangeAndNotify(ref _hFOw9, value, nameof(HFOw9), CalcPropertiesStringArray); }
        public double HFOw10 { get => _hFOw10; set => ChangeAndNotify(ref _hFOw10, value, nameof(HFOw10), CalcPropertiesStringArray); }
        public double HFOw11 { get => _hFOw11; set => ChangeAndNotify(ref _hFOw11, value, nameof(HFOw11), CalcPropertiesStringArray); }
        /// <summary>
        /// HMOg starts four more twelve-member groups, HMOg, HMOx, HMOy and HMOm. They are written
        /// with the same one-line pattern and the same lowercase-h field naming, so HMOg3, for
        /// example, maps to _hMOg3.
        /// </summary>
        public double HMOg { get => _hMOg; set => ChangeAndNotify(ref _hMOg, value, nameof(HMOg), CalcPropertiesStringArray); }
        public double HMOg1 { get => _hMOg1; set => ChangeAndNotify(ref _hMOg1, value, nameof(HMOg1), CalcPropertiesStringArray); }
        public double HMOg2 { get => _hMOg2; set => ChangeAndNotify(ref _hMOg2, value, nameof(HMOg2), CalcPropertiesStringArray); }
        public double HMOg3 { get => _hMOg3; set => ChangeAndNotify(ref _hMOg3, value, nameof(HMOg3), CalcPropertiesStringArray); }
        public double HMOg4 { get => _hMOg4; set => ChangeAndNotify(ref _hMOg4, value, nameof(HMOg4), CalcPropertiesStringArray); }
        public double HMOg5 { get => _hMOg5; set => ChangeAndNotify(ref _hMOg5, value, nameof(HMOg5), CalcPropertiesStringArray); }
        public double HMOg6 { get => _hMOg6; set => ChangeAndNotify(ref _hMOg6, value, nameof(HMOg6), CalcPropertiesStringArray); }
        public double HMOg7 { get => _hMOg7; set => ChangeAndNotify(ref _hMOg7, value, nameof(HMOg7), CalcPropertiesStringArray); }
        public double HMOg8 { get => _hMOg8; set => ChangeAndNotify(ref _hMOg8, value, nameof(HMOg8), CalcPropertiesStringArray); }
        public double HMOg9 { get => _hMOg9; set => ChangeAndNotify(ref _hMOg9, value, nameof(HMOg9), CalcPropertiesStringArray); }
        public double HMOg10 { get => _hMOg10; set => ChangeAndNotify(ref _hMOg10, value, nameof(HMOg10), CalcPropertiesStringArray); }
        public double HMOg11 { get => _hMOg11; set => ChangeAndNotify(ref _hMOg11, value, nameof(HMOg11), CalcPropertiesStringArray); }
        /// <summary>
        /// Trace for HMOx9 = 1.5: the setter evaluates nameof(HMOx9) to "HMOx9" and calls
        /// ChangeAndNotify(ref _hMOx9, 1.5, "HMOx9", CalcPropertiesStringArray). Nothing else in
        /// the setter runs before or after that call.
        /// </summary>
        public double HMOx { get => _hMOx; set => ChangeAndNotify(ref _hMOx, value, nameof(HMOx), CalcPropertiesStringArray); }
        public double HMOx1 { get => _hMOx1; set => ChangeAndNotify(ref _hMOx1, value, nameof(HMOx1), CalcPropertiesStringArray); }
        public double HMOx2 { get => _hMOx2; set => ChangeAndNotify(ref _hMOx2, value, nameof(HMOx2), CalcPropertiesStringArray); }
        public double HMOx3 { get => _hMOx3; set => ChangeAndNotify(ref _hMOx3, value, nameof(HMOx3), CalcPropertiesStringArray); }
        public double HMOx4 { get => _hMOx4; set => ChangeAndNotify(ref _hMOx4, value, nameof(HMOx4), CalcPropertiesStringArray); }
        public double HMOx5 { get => _hMOx5; set => ChangeAndNotify(ref _hMOx5, value, nameof(HMOx5), CalcPropertiesStringArray); }
        public double HMOx6 { get => _hMOx6; set => ChangeAndNotify(ref _hMOx6, value, nameof(HMOx6), CalcPropertiesStringArray); }
        public double HMOx7 { get => _hMOx7; set => ChangeAndNotify(ref _hMOx7, value, nameof(HMOx7), CalcPropertiesStringArray); }
        public double HMOx8 { get => _hMOx8; set => ChangeAndNotify(ref _hMOx8, value, nameof(HMOx8), CalcPropertiesStringArray); }
        public double HMOx9 { get => _hMOx9; set => ChangeAndNotify(ref _hMOx9, value, nameof(HMOx9), CalcPropertiesStringArray); }
        public double HMOx10 { get => _hMOx10; set => ChangeAndNotify(ref _hMOx10, value, nameof(HMOx10), CalcPropertiesStringArray); }
        public double HMOx11 { get => _hMOx11; set => ChangeAndNotify(ref _hMOx11, value, nameof(HMOx11), CalcPropertiesStringArray); }
        /// <summary>
        /// Every setter here passes the same CalcPropertiesStringArray delegate, so changing any
        /// single value, whether HMOy or HMOy11, hands ChangeAndNotify the same follow-up method.
        /// No property has its own variant.
        /// </summary>
        public double HMOy { get => _hMOy; set => ChangeAndNotify(ref _hMOy, value, nameof(HMOy), CalcPropertiesStringArray); }
        public double HMOy1 { get => _hMOy1; set => ChangeAndNotify(ref _hMOy1, value, nameof(HMOy1), CalcPropertiesStringArray); }
        public double HMOy2 { get => _hMOy2; set => ChangeAndNotify(ref _hMOy2, value, nameof(HMOy2), CalcPropertiesStringArray); }
        public double HMOy3 { get => _hMOy3; set => ChangeAndNotify(ref _hMOy3, value, nameof(HMOy3), CalcPropertiesStringArray); }
        public double HMOy4 { get => _hMOy4; set => ChangeAndNotify(ref _hMOy4, value, nameof(HMOy4), CalcPropertiesStringArray); }
        public double HMOy5 { get => _hMOy5; set => ChangeAndNotify(ref _hMOy5, value, nameof(HMOy5), CalcPropertiesStringArray); }
        public double HMOy6 { get => _hMOy6; set => ChangeAndNotify(ref _hMOy6, value, nameof(HMOy6), CalcPropertiesStringArray); }
        public double HMOy7 { get => _hMOy7; set => ChangeAndNotify(ref _hMOy7, value, nameof(HMOy7), CalcPropertiesStringArray); }
        public double HMOy8 { get => _hMOy8; set => ChangeAndNotify(ref _hMOy8, value, nameof(HMOy8), CalcPropertiesStringArray); }
        public double HMOy9 { get => _hMOy9; set => ChangeAndNotify(ref _hMOy9, value, nameof(HMOy9), CalcPropertiesStringArray); }
        public double HMOy10 { get => _hMOy10; set => ChangeAndNotify(ref _hMOy10, value, nameof(HMOy10), CalcPropertiesStringArray); }
        public double HMOy11 { get => _hMOy11; set => ChangeAndNotify(ref _hMOy11, value, nameof(HMOy11), CalcPropertiesStringArray); }
        /// <summary>
        /// None of these setters reads another property. Assigning HMOm and then HMOm1, or the
        /// reverse, therefore gives ChangeAndNotify the same arguments for each call in this code.
        /// </summary>
        public double HMOm { get => _hMOm; set => ChangeAndNotify(ref _hMOm, value, nameof(HMOm), CalcPropertiesStringArray); }
        public double HMOm1 { get => _hMOm1; set => ChangeAndNotify(ref _hMOm1, value, nameof(HMOm1), CalcPropertiesStringArray); }
        public double HMOm2 { get => _hMOm2; set => ChangeAndNotify(ref _hMOm2, value, nameof(HMOm2), CalcPropertiesStringArray); }
        public double HMOm3 { get => _hMOm3; set => ChangeAndNotify(ref _hMOm3, value, nameof(HMOm3), CalcPropertiesStringArray); }
        public double HMOm4 { get => _hMOm4; set => ChangeAndNotify(ref _hMOm4, value, nameof(HMOm4), CalcPropertiesStringArray); }
        public double HMOm5 { get => _hMOm5; set => ChangeAndNotify(ref _hMOm5, value, nameof(HMOm5), CalcPropertiesStringArray); }
        public double HMOm6 { get => _hMOm6; set => ChangeAndNotify(ref _hMOm6, value, nameof(HMOm6), CalcPropertiesStringArray); }
        public double HMOm7 { get => _hMOm7; set => ChangeAndNotify(ref _hMOm7, value, nameof(HMOm7), CalcPropertiesStringArray); }
        public double HMOm8 { get => _hMOm8; set => ChangeAndNotify(ref _hMOm8, value, nameof(HMOm8), CalcPropertiesStringArray); }
        public double HMOm9 { get => _hMOm9; set => ChangeAndNotify(ref _hMOm9, value, nameof(HMOm9), CalcPropertiesStringArray); }
        public double HMOm10 { get => _hMOm10; set => ChangeAndNotify(ref _hMOm10, value, nameof(HMOm10), CalcPropertiesStringArray); }
        public double HMOm11 { get => _hMOm11; set => ChangeAndNotify(ref _hMOm11, value, nameof(HMOm11), CalcPropertiesStringArray); }
        /// <summary>
        /// HAOg through HAOg11 form the last twelve-member group. They follow the same field-name
        /// rule, so HAOg10, for example, maps to _hAOg10.
        /// </summary>
        public double HAOg { get => _hAOg; set => ChangeAndNotify(ref _hAOg, value, nameof(HAOg), CalcPropertiesStringArray); }
        public double HAOg1 { get => _hAOg1; set => ChangeAndNotify(ref _hAOg1, value, nameof(HAOg1), CalcPropertiesStringArray); }
        public double HAOg2 { get => _hAOg2; set => ChangeAndNotify(ref _hAOg2, value, nameof(HAOg2), CalcPropertiesStringArray); }
        public double HAOg3 { get => _hAOg3; set => ChangeAndNotify(ref _hAOg3, value, nameof(HAOg3), CalcPropertiesStringArray); }
        public double HAOg4 { get => _hAOg4; set => ChangeAndNotify(ref _hAOg4, value, nameof(HAOg4), CalcPropertiesStringArray); }
        public double HAOg5 { get => _hAOg5; set => ChangeAndNotify(ref _hAOg5, value, nameof(HAOg5), CalcPropertiesStringArray); }
        public double HAOg6 { get => _hAOg6; set => ChangeAndNotify(ref _hAOg6, value, nameof(HAOg6), CalcPropertiesStringArray); }
        public double HAOg7 { get => _hAOg7; set => ChangeAndNotify(ref _hAOg7, value, nameof(HAOg7), CalcPropertiesStringArray); }
        public double HAOg8 { get => _hAOg8; set => ChangeAndNotify(ref _hAOg8, value, nameof(HAOg8), CalcPropertiesStringArray); }
        public double HAOg9 { get => _hAOg9; set => ChangeAndNotify(ref _hAOg9, value, nameof(HAOg9), CalcPropertiesStringArray); }
        public double HAOg10 { get => _hAOg10; set => ChangeAndNotify(ref _hAOg10, value, nameof(HAOg10), CalcPropertiesStringArray); }
        public double HAOg11 { get => _hAOg11; set => ChangeAndNotify(ref _hAOg11, value, nameof(HAOg11), CalcPropertiesStringArray); }
        /// <summary>
        /// HAO lacks the g of HAOg and is a separate group: here it runs from HAO through HAO10,
        /// eleven properties backed by _hAO through _hAO10. HAO and HAOg therefore never share a
        /// field.
        /// </summary>
        public double HAO { get => _hAO; set => ChangeAndNotify(ref _hAO, value, nameof(HAO), CalcPropertiesStringArray); }
        public double HAO1 { get => _hAO1; set => ChangeAndNotify(ref _hAO1, value, nameof(HAO1), CalcPropertiesStringArray); }
        public double HAO2 { get => _hAO2; set => ChangeAndNotify(ref _hAO2, value, nameof(HAO2), CalcPropertiesStringArray); }
        public double HAO3 { get => _hAO3; set => ChangeAndNotify(ref _hAO3, value, nameof(HAO3), CalcPropertiesStringArray); }
        public double HAO4 { get => _hAO4; set => ChangeAndNotify(ref _hAO4, value, nameof(HAO4), CalcPropertiesStringArray); }
        public double HAO5 { get => _hAO5; set => ChangeAndNotify(ref _hAO5, value, nameof(HAO5), CalcPropertiesStringArray); }
        public double HAO6 { get => _hAO6; set => ChangeAndNotify(ref _hAO6, value, nameof(HAO6), CalcPropertiesStringArray); }
        public double HAO7 { get => _hAO7; set => ChangeAndNotify(ref _hAO7, value, nameof(HAO7), CalcPropertiesStringArray); }
        public double HAO8 { get => _hAO8; set => ChangeAndNotify(ref _hAO8, value, nameof(HAO8), CalcPropertiesStringArray); }
        public double HAO9 { get => _hAO9; set => ChangeAndNotify(ref _hAO9, value, nameof(HAO9), CalcPropertiesStringArray); }
        /// <summary>
        /// HAO10 ends the properties in this block. Like the others it is a plain double, so any
        /// conversion from text happens before its setter is reached.
        /// </summary>
        public double HAO10 { get => _hAO10; set => ChangeAndNotify(ref _hAO10, value, nameof(HAO10), CalcPropertiesStringArray); }
    }
}
