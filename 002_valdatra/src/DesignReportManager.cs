/*
 * Keeps an in-memory table of design reports, built by PrintReport.CreateTable, and moves its rows
 * between XML files, a settings dialog and the database. The file methods share one pattern: check
 * that the path exists, then read into either a clone of the table or the table itself. On failure
 * they store a formatted message in ErrorMessage and return false instead of throwing.
 * SaveReportsToDatabase first reloads the table from a file through LoadReportFile and then
 * inserts or updates one database row per table row, so the table contents are replaced as a side
 * effect.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.SqlClient;

internal sealed class DesignReportManager : IDisposable {
   private bool _disposed;
   private MainApplication _baseApplication;
   private DataTable _designReportTable;
   /// <summary>
   /// Last failure text, set by the load, import and save-to-database methods and never cleared on
   /// success, so read it only after a false result.
   /// </summary>
   private string _error;

   public DesignReportManager(MainApplication baseApplication) {
      BaseApplication = baseApplication;
      // The table must exist before any other member runs, since every file method clones, fills
      // or writes it.
      CreateDesignReportTable();
   }

   public MainApplication BaseApplication {
      get { return _baseApplication; }
      set { _baseApplication = value; }
   }

   public DataTable DesignReportTable {
      get { return _designReportTable; }
      set { _designReportTable = value; }
   }

   public string ErrorMessage {
      get { return _error; }
      set { _error = value; }
   }

   /// <summary>
   /// Shows DesignReportForm with this manager as its BaseObject and returns true only when the
   /// dialog closes with OK; the using block disposes the form either way.
   /// </summary>
   public bool EditSettings() {
      DesignReportForm form;
      bool result = false;
      using (form = new DesignReportForm()) {
         form.BaseObject = this;
         if (form.ShowDialog() == DialogResult.OK) {
            result = true;
         }
      }
      return result;
   }

   /// <summary>
   /// Reads the file into a clone of the table and copies a single column value from its first row
   /// into the given row. Every other column of the row is left as it was.
   /// </summary>
   public bool LoadReportRow(string filePath, DataRow row) {
      bool result = false;
      // Clone copies the schema only, so ReadXml below parses the file against the same columns
      // without touching DesignReportTable.
      DataTable dtTemp = DesignReportTable.Clone();
      if (!File.Exists(filePath)) {
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136604), filePath);
         return result;
      }
      dtTemp.Clear();
      try {
         dtTemp.ReadXml(filePath);
      }
      catch (Exception ex) {
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136636), filePath, ex.Message);
         return result;
      }
      // AcceptChanges ends the edit opened here and resets the row state to Unchanged, so the
      // copied value is not seen as a pending change.
      row.BeginEdit();
      row[StringResources.GetString(-1775841511)] = dtTemp.Rows[0][StringResources.GetString(-1775841511)];
      row.AcceptChanges();
      result = true;
      return result;
   }

   /// <summary>
   /// Appends every row from the file to DesignReportTable without removing existing rows, unlike
   /// LoadReportFile, which clears the table first.
   /// </summary>
   public bool ImportReportFile(string filePath) {
      bool result = false;
      DataTable dtTemp = DesignReportTable.Clone();

      if (!File.Exists(filePath)) {
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136604), filePath);
         return result;
      }
      dtTemp.Clear();
      try {
         dtTemp.ReadXml(filePath);
      }
      catch (Exception ex) {
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136636), filePath, ex.Message);
         return result;
      }

      foreach (DataRow row in dtTemp.Rows) {
         DesignReportTable.ImportRow(row);
      }
      result = true;
      return result;
   }

   /// <summary>
   /// Writes the table with its schema embedded, so a later ReadXml can rebuild the column types.
   /// Any exception from WriteXml propagates to the caller; otherwise the result is always true.
   /// </summary>
   public bool SaveReportFile(string filePath) {
      DesignReportTable.WriteXml(filePath, XmlWriteMode.WriteSchema);
      return true;
   }

   /// <summary>
   /// Replaces the table contents with the rows of the XML file and returns false with ErrorMessage
   /// set if the file is absent or cannot be read.
   /// </summary>
   public bool LoadReportFile(string filePath) {
      Exception excException;
      bool importListOK = false;
      if (!File.Exists(filePath)) {
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136604), filePath);
         return importListOK;
      }
      //naplnime datovou tabulku daty z xml
      DesignReportTable.Clear();
      // The table was cleared before this read, so a failed read does not bring back the previous
      // rows.
      try {
         DesignReportTable.ReadXml(filePath);
      }
      catch (Exception ex) {
         excException = ex;
         this.ErrorMessage = string.Format(StringResources.GetString(-1776136636), filePath, excException.Message);
         return importListOK;
      }
      importListOK = true;
      return importListOK;
   }

   /// <summary>
   /// Pushes the reports file named by a resource string under the program setup folder to the
   /// database.
   /// </summary>
   public bool SaveDefaultReports(SqlTransaction transactionCls) {
      return SaveReportsToDatabase(BaseApplication.ProgramSetupPath + StringResources.GetString(-1776136455), transactionCls);
   }

   /// <summary>
   /// For each row loaded from filePath, a scalar lookup by the row's ID picks the command: when it
   /// returns null the insert text is used, otherwise the update text. The first failing command
   /// stops the loop and returns false. Rows already written are not undone here; that is up to the
   /// caller's transaction. A null transactionCls runs each command on its own.
   /// </summary>
   public bool SaveReportsToDatabase(string filePath, SqlTransaction transactionCls) {
      bool result = false;

      // A failed load leaves the message set by LoadReportFile and writes nothing.
      if (!LoadReportFile(filePath)) return result;
      foreach (DataRow row in DesignReportTable.Rows) {
         using (SqlCommand com = BaseApplication.SQLServer.SystemConnection.CreateCommand()) {
            com.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            if (transactionCls != null) com.Transaction = transactionCls;
            com.Parameters.Clear();
            // Column values are cast directly, so each column must hold the expected type; DBNull
            // or another type throws out of the method instead of setting ErrorMessage.
            Guid IDReport = (Guid)row[StringResources.GetString(-1775816048)];
            object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.GetString(-1776136489), IDReport.ToString()), BaseApplication.SQLServer.SystemConnection, transactionCls);
            if (obj == null) {
               // Insert branch: the ID parameter is added first, followed by the same ten value
               // parameters as the update branch.
               com.CommandText = StringResources.GetString(-1776136555);
               com.Parameters.AddWithValue(StringResources.GetString(-1775806873), (Guid)row[StringResources.GetString(-1775816048)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111210), (bool)row[StringResources.GetString(-1775841457)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111208), row[StringResources.GetString(-1775841488)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111498), row[StringResources.GetString(-1775841503)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111505), row[StringResources.GetString(-1775841511)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111523), (int)row[StringResources.GetString(-1775841290)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776041588), (Guid)row[StringResources.GetString(-1775780115)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776041863), row[StringResources.GetString(-1775801966)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1775993879), (DateTime)row[StringResources.GetString(-1775799348)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1775766223), (bool)row[StringResources.GetString(-1775780135)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111541), row[StringResources.GetString(-1775841305)].ToString());
            } else {
               // Update branch: the ten value parameters come first and the ID comes last.
               // SqlClient matches parameters by name, so the different order between the branches
               // does not change the binding.
               com.CommandText = StringResources.GetString(-1776111578);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111210), (bool)row[StringResources.GetString(-1775841457)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111208), row[StringResources.GetString(-1775841488)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111498), row[StringResources.GetString(-1775841503)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111505), row[StringResources.GetString(-1775841511)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1776111523), (int)row[StringResources.GetString(-1775841290)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776041588), (Guid)row[StringResources.GetString(-1775780115)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776041863), row[StringResources.GetString(-1775801966)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1775993879), (DateTime)row[StringResources.GetString(-1775799348)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1775766223), (bool)row[StringResources.GetString(-1775780135)]);
               com.Parameters.AddWithValue(StringResources.GetString(-1776111541), row[StringResources.GetString(-1775841305)].ToString());
               com.Parameters.AddWithValue(StringResources.GetString(-1775806873), (Guid)row[StringResources.GetString(-1775816048)]);
            }
            try {
               com.ExecuteNonQuery();
            }
            catch (Exception ex) {
               // The message names the file, not the row that failed.
               this.ErrorMessage = string.Format(StringResources.GetString(-1776110781), filePath, ex.Message);
               return false;
            }
         }
      }
      result = true;
      return result;
   }

   private void CreateDesignReportTable() {
      DesignReportTable = PrintReport.CreateTable();
   }

   /// <summary>
   /// Dispose pattern without a finalizer; SuppressFinalize is still called.
   /// </summary>
   public void Dispose() {
      ReleaseResources(true);
      GC.SuppressFinalize(this);
   }

   /// <summary>
   /// The _disposed flag makes repeated calls do nothing. The table is cleared, disposed and
   /// dropped only when disposing is true, as it is when the call comes from Dispose.
   /// </summary>
   protected  void ReleaseResources(bool disposing) {
      if (!_disposed) {

         if (disposing) {
            if (DesignReportTable != null) {
               DesignReportTable.Clear();
               DesignReportTable.Dispose();
               DesignReportTable = null;
            }
         }
         _disposed = true;
      }
   }
}
