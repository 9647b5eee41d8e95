// Stand-in for Money S3's database engine (COM library mon2kdbe): not the real engine.
// A table is one file holding a DataSet written as XML with its schema (DataSet.WriteXml(path,
// XmlWriteMode.WriteSchema)); its first DataTable is the table. An index is a column name, or the
// name of a UniqueConstraint of the table for an index over several columns (MultiSeek2).
using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace mon2kdbe
{
    public class BFTableClass
    {
        /// <summary>Result of a call that worked.</summary>
        public const int OK = 0;
        /// <summary>Next: the cursor is on the last record (or the table is empty).</summary>
        public const int EndOfTable = 1;
        /// <summary>Update without a current record.</summary>
        public const int NoRecord = 2;
        /// <summary>Seek/MultiSeek2: no record has the key.</summary>
        public const int KeyNotFound = 4;
        /// <summary>Update: the file could not be written or a unique index would be broken.</summary>
        public const int WriteFailed = 5;
        /// <summary>SetIndex: the table has no such index.</summary>
        public const int IndexNotFound = 6;
        /// <summary>Seek/MultiSeek2: the cursor is on the record with the key.</summary>
        public const int Found = 7;
        /// <summary>Open: the table file is missing or unreadable.</summary>
        public const int FileNotFound = 12;

        private string path;
        private DataSet dataSet;
        private DataTable table;
        private DataView view;
        private DataColumn[] indexColumns;
        private int position = -1;
        private DataRow newRow;

        public int Open(string tablePath)
        {
            Close();
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(tablePath, XmlReadMode.ReadSchema);
                if (ds.Tables.Count == 0)
                {
                    return FileNotFound;
                }
                dataSet = ds;
                table = ds.Tables[0];
            }
            catch (Exception)
            {
                return FileNotFound;
            }
            path = tablePath;
            view = new DataView(table);
            indexColumns = new DataColumn[0];
            position = view.Count > 0 ? 0 : -1;
            return OK;
        }

        public int Close()
        {
            dataSet = null;
            table = null;
            view = null;
            newRow = null;
            position = -1;
            return OK;
        }

        public int SetIndex(string indexName)
        {
            DataColumn[] columns;
            if (!string.IsNullOrEmpty(indexName) && table.Columns.Contains(indexName))
            {
                columns = new DataColumn[] { table.Columns[indexName] };
            }
            else if (!string.IsNullOrEmpty(indexName) && table.Constraints[indexName] is UniqueConstraint)
            {
                columns = ((UniqueConstraint)table.Constraints[indexName]).Columns;
            }
            else
            {
                return IndexNotFound;
            }
            indexColumns = columns;
            string[] sort = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                sort[i] = "[" + columns[i].ColumnName + "]";
            }
            view.Sort = string.Join(", ", sort);
            position = view.Count > 0 ? 0 : -1;
            return OK;
        }

        public int RecCount
        {
            get { return table.Rows.Count; }
        }

        public int Top()
        {
            newRow = null;
            position = view.Count > 0 ? 0 : -1;
            return position < 0 ? EndOfTable : OK;
        }

        public int Bottom()
        {
            newRow = null;
            position = view.Count - 1;
            return position < 0 ? EndOfTable : OK;
        }

        public int Next()
        {
            if (position < 0 || position + 1 >= view.Count)
            {
                return EndOfTable;
            }
            position++;
            return OK;
        }

        public int Seek(object key)
        {
            return Find(new object[] { key });
        }

        public int MultiSeek2(object key1, object key2)
        {
            return Find(new object[] { key1, key2 });
        }

        /// <summary>Starts a new record; set_Value fills it and Update adds it to the table.</summary>
        public int Append()
        {
            newRow = table.NewRow();
            return OK;
        }

        /// <summary>Writes the appended or current record and saves the table file; the cursor stays on it.</summary>
        public int Update()
        {
            DataRow row = Current();
            if (row == null)
            {
                return NoRecord;
            }
            try
            {
                if (row == newRow)
                {
                    table.Rows.Add(row);
                    newRow = null;
                }
                table.AcceptChanges();
                dataSet.WriteXml(path, XmlWriteMode.WriteSchema);
            }
            catch (Exception)
            {
                table.RejectChanges();
                return WriteFailed;
            }
            position = -1;
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i].Row == row)
                {
                    position = i;
                }
            }
            return OK;
        }

        public object get_Value(string field)
        {
            object value = Current()[field];
            return value == DBNull.Value ? null : value;
        }

        public void set_Value(string field, object value)
        {
            Current()[field] = value ?? DBNull.Value;
        }

        public Guid get_ValueAsGUID(string field)
        {
            object value = get_Value(field);
            if (value == null)
            {
                return Guid.Empty;
            }
            return value is Guid ? (Guid)value : new Guid(value.ToString());
        }

        private DataRow Current()
        {
            if (newRow != null)
            {
                return newRow;
            }
            if (position < 0 || position >= view.Count)
            {
                throw new InvalidOperationException("mon2kdbe: no current record");
            }
            return view[position].Row;
        }

        private int Find(object[] keys)
        {
            if (indexColumns.Length != keys.Length)
            {
                return KeyNotFound;
            }
            object[] values = new object[keys.Length];
            try
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    values[i] = Convert.ChangeType(keys[i], indexColumns[i].DataType, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                return KeyNotFound;
            }
            int found = view.Find(values);
            if (found < 0)
            {
                return KeyNotFound;
            }
            newRow = null;
            position = found;
            return Found;
        }
    }
}
