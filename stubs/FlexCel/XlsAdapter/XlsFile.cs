// Stand-in for FlexCel's XlsFile (not served by any registry here): only the members that the
// program calls. Reading is handed on to ExcelDataReader; of a workbook the first sheet is read.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ExcelDataReader;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    /// <summary>The cells of one sheet of an Excel file or of a delimited text file.</summary>
    public class XlsFile
    {
        // rows[r][c] is the cell at row r + 1, column c + 1; null is an empty cell.
        private readonly List<object[]> rows = new List<object[]>();

        /// <summary>Number of rows in the sheet.</summary>
        public int RowCount { get { return rows.Count; } }

        /// <summary>Number of columns in the sheet: the last column that holds a value.</summary>
        public int ColCount
        {
            get
            {
                int count = 0;
                foreach (object[] cells in rows)
                {
                    for (int c = cells.Length; c > count; c--)
                    {
                        if (cells[c - 1] != null) { count = c; break; }
                    }
                }
                return count;
            }
        }

        /// <summary>Opens an Excel file (xls or xlsx, found by its content).</summary>
        public void Open(string fileName)
        {
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                Load(reader, 1, 1, null, false);
            }
        }

        /// <summary>
        /// Opens a text file whose fields are split by <paramref name="delimiter"/>, putting its first field
        /// at <paramref name="firstRow"/>, <paramref name="firstCol"/>. A column typed Text keeps its text;
        /// other columns (or all, when <paramref name="columnFormats"/> is null) turn numbers into numbers.
        /// The encoding is taken from a byte order mark, else UTF-8 where the text reads as such, else
        /// <paramref name="fileEncoding"/>.
        /// </summary>
        public void Open(string fileName, TFileFormats fileFormat, char delimiter, int firstRow, int firstCol, ColumnImportType[] columnFormats, Encoding fileEncoding, bool detectEncodingFromByteOrderMarks)
        {
            ExcelReaderConfiguration configuration = new ExcelReaderConfiguration();
            configuration.FallbackEncoding = fileEncoding;
            configuration.AutodetectSeparators = new char[] { delimiter };
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateCsvReader(stream, configuration))
            {
                Load(reader, firstRow, firstCol, columnFormats, true);
            }
        }

        /// <summary>The value of a cell (1-based): null when empty, else a string, double, bool or DateTime.</summary>
        public object GetCellValue(int row, int col)
        {
            if (row > rows.Count) { return null; }
            object[] cells = rows[row - 1];
            return col <= cells.Length ? cells[col - 1] : null;
        }

        private void Load(IExcelDataReader reader, int firstRow, int firstCol, ColumnImportType[] columnFormats, bool text)
        {
            rows.Clear();
            for (int r = 1; r < firstRow; r++)
            {
                rows.Add(new object[0]);
            }
            while (reader.Read())
            {
                object[] cells = new object[firstCol - 1 + reader.FieldCount];
                for (int c = 0; c < reader.FieldCount; c++)
                {
                    object value = reader.GetValue(c);
                    cells[firstCol - 1 + c] = text ? TextCellValue(value as string, columnFormats, c) : value;
                }
                rows.Add(cells);
            }
            // Empty fields make no cells, so empty lines at the end of a text make no rows.
            while (text && rows.Count > 0 && System.Array.TrueForAll(rows[rows.Count - 1], cell => cell == null))
            {
                rows.RemoveAt(rows.Count - 1);
            }
        }

        private static object TextCellValue(string text, ColumnImportType[] columnFormats, int col)
        {
            if (string.IsNullOrEmpty(text)) { return null; }
            ColumnImportType type = columnFormats != null && col < columnFormats.Length ? columnFormats[col] : ColumnImportType.General;
            double number;
            if (type == ColumnImportType.General && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
            {
                return number;
            }
            return text;
        }
    }
}
