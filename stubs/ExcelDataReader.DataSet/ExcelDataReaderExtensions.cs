// Stands in for the ExcelDataReader.DataSet package (not served): AsDataSet only, with no header
// row, so the columns are named Column0, Column1, ...
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Starts the reader again from its first result and turns each result into one table.
        /// A row with more fields than the rows before it adds the missing columns.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            reader.Reset();
            var dataSet = new DataSet();
            do
            {
                var table = new DataTable(reader.Name);
                while (reader.Read())
                {
                    while (table.Columns.Count < reader.FieldCount)
                        table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    var row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());
            return dataSet;
        }
    }
}
