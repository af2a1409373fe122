namespace AMDTreat.Models
{
    /// <summary>
    /// Cost helpers shared by the modules' "other items" tables.
    /// </summary>
    public static class SharedCalculations
    {
        public static decimal CalculateItemCost(double quantity, decimal unitCost)
        {
            return (decimal)quantity * unitCost;
        }

        public static decimal CalcOtherItemsCost(decimal item1Cost, decimal item2Cost, decimal item3Cost, decimal item4Cost, decimal item5Cost)
        {
            return item1Cost + item2Cost + item3Cost + item4Cost + item5Cost;
        }
    }
}
