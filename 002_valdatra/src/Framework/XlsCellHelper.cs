using System;
using System.Globalization;
using FlexCel.XlsAdapter;

/// <summary>
/// Reads the cells of an opened <see cref="XlsFile"/> as the imports need them. Rows and columns
/// are 1-based, as in the file.
/// </summary>
internal static class XlsCellHelper
{
    /// <summary>Text of a cell: empty for an empty cell, numbers and dates in the installation's format.</summary>
    public static string GetCellText(XlsFile xlsFile, int row, int col)
    {
        object value = xlsFile.GetCellValue(row, col);
        return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    /// <summary>The column whose header in row 1 reads as <paramref name="columnName"/> (case and outer spaces aside), or -1.</summary>
    public static int FindColumnIndex(string columnName, XlsFile xlsFile)
    {
        for (int col = 1; col <= xlsFile.ColCount; col++)
        {
            if (string.Equals(GetCellText(xlsFile, 1, col).Trim(), columnName.Trim(), StringComparison.CurrentCultureIgnoreCase))
            {
                return col;
            }
        }
        return -1;
    }

    /// <summary>
    /// The number in a cell. A number cell is taken as it stands; text is read with
    /// <paramref name="decimalSeparator"/>, or with the installation's separator when it is empty.
    /// </summary>
    public static bool TryGetCellDecimal(XlsFile xlsFile, int row, int col, string decimalSeparator, out decimal value)
    {
        object cell = xlsFile.GetCellValue(row, col);
        if (cell is double)
        {
            value = (decimal)(double)cell;
            return true;
        }
        NumberFormatInfo format = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
        if (!string.IsNullOrEmpty(decimalSeparator))
        {
            format.NumberDecimalSeparator = decimalSeparator;
        }
        return decimal.TryParse(GetCellText(xlsFile, row, col).Trim(), NumberStyles.Float, format, out value);
    }
}
