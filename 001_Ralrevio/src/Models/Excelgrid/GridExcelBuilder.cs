/*
 * Turns a grid model into an NPOI HSSF workbook with a single sheet. Row 0 holds the header-meta
 * strings, row 1 holds the column names, and each item of model.Data.Items gets a row from index 2
 * on. Cell values are found by reflection, so each column name must match a public property of the
 * item.
 */
using System;
using System.Collections;
using System.Linq;
using NPOI.HSSF.UserModel;
using PS.Helpers;

namespace Ralrevio.Models.Excelgrid
{
    /// <summary>Writes a report grid into an .xls workbook: the header-meta row, the column titles, one row per item.</summary>
    public static class GridExcelBuilder
    {
        public static HSSFWorkbook Build<T>(GridModel<T> model, string[] columnNames, string[] headerMeta)
        {
            var workbook = new HSSFWorkbook();
            var sheet = workbook.CreateSheet("Report");

            var metaRow = sheet.CreateRow(0);
            for (int i = 0; i < headerMeta.Length; i++)
                metaRow.CreateCell(i).SetCellValue(headerMeta[i] ?? "");

            var titleRow = sheet.CreateRow(1);
            for (int i = 0; i < columnNames.Length; i++)
                titleRow.CreateCell(i).SetCellValue(columnNames[i]);

            int rowIndex = 2;
            foreach (var item in model.Data.Items)
            {
                var row = sheet.CreateRow(rowIndex++);
                for (int i = 0; i < columnNames.Length; i++)
                {
                    // A column with no matching property gives an empty cell rather than an error,
                    // through Text(null).
                    var property = item.GetType().GetProperty(columnNames[i]);
                    row.CreateCell(i).SetCellValue(Text(property == null ? null : property.GetValue(item, null)));
                }
            }
            return workbook;
        }

        private static string Text(object value)
        {
            if (value == null)
                return "";
            // Strings are enumerable too, so they are excluded here; any other collection becomes
            // one cell, e.g. a list of 1 and 2 gives "1, 2".
            if (value is IEnumerable && !(value is string))
                return string.Join(", ", ((IEnumerable)value).Cast<object>());
            return Convert.ToString(value);
        }
    }
}
