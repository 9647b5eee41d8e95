using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using valdatra;

/// <summary>
/// The helpers of SettingsContainer.DatabaseSettings that work with the session (open cards,
/// the user's settings store).
/// </summary>
internal sealed partial class SettingsContainer
{
	public static partial class DatabaseSettings
	{
		#region Record locks
		/// <summary>
		/// Whether the record may be opened for editing in the module: no card of the program holds
		/// it open.
		/// </summary>
		public static bool CanLockRecord(Guid id, ProgramModuleEnum module, SqlConnection connection, SqlTransaction transaction, MainApplication application)
		{
			return !application.IsRecordLocked(id);
		}

		#endregion

		#region Grid layouts
		/// <summary>
		/// Applies the layout that SaveGridLayout stored for the user under the form and grid name
		/// (column order, widths, sorting). Without a stored sorting (or with defaultsOnly) the grid
		/// is sorted by the default column.
		/// </summary>
		public static void LoadGridLayout(AddressGrid grid, MainApplication application, string objectName, string gridName, string sortColumn, DevExpress.Data.ColumnSortOrder sortOrder, DBObjectLocationEnum location, bool defaultsOnly)
		{
			string layout = defaultsOnly ? string.Empty : application.UserSettings.ReadUserString(objectName, gridName, string.Empty, location);
			string[] parts = layout.Split('|');
			foreach (string columnText in parts[0].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] values = columnText.Split(',');
				DevExpress.XtraGrid.Columns.GridColumn column = values.Length == 3 ? grid.GridView.Columns[values[0]] : null;
				if (column != null)
				{
					column.VisibleIndex = int.Parse(values[1], CultureInfo.InvariantCulture);
					column.Width = int.Parse(values[2], CultureInfo.InvariantCulture);
				}
			}
			string[] sort = parts.Length > 1 ? parts[1].Split(',') : new string[0];
			if (sort.Length == 2 && grid.GridView.Columns[sort[0]] != null)
			{
				grid.SortByColumn(sort[0], (DevExpress.Data.ColumnSortOrder)int.Parse(sort[1], CultureInfo.InvariantCulture));
			}
			else if (!string.IsNullOrEmpty(sortColumn))
			{
				grid.SortByColumn(sortColumn, sortOrder);
			}
		}

		/// <summary>
		/// Stores the grid's column order, widths and first sort column under the form and grid
		/// name, for the user ownerId (Guid.Empty: the logged-in user).
		/// </summary>
		public static void SaveGridLayout(AddressGrid grid, MainApplication application, string objectName, string gridName, DBObjectLocationEnum location, Guid ownerId)
		{
			StringBuilder layout = new StringBuilder();
			foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.GridView.Columns)
			{
				layout.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2};", column.FieldName, column.VisibleIndex, column.Width);
			}
			if (grid.GridView.SortInfo.Count > 0)
			{
				layout.AppendFormat(CultureInfo.InvariantCulture, "|{0},{1}", grid.GridView.SortInfo[0].Column.FieldName, (int)grid.GridView.SortInfo[0].SortOrder);
			}
			application.UserSettings.WriteOwnerString(objectName, gridName, layout.ToString(), location, ownerId == Guid.Empty ? application.CurrentUser.Id : ownerId);
		}

		public static void SetGridInterface(AddressGrid grid, MainApplication application, string objectName, string gridName, string sortColumn, DevExpress.Data.ColumnSortOrder sortOrder, DBObjectLocationEnum location, bool defaultsOnly) { LoadGridLayout(grid, application, objectName, gridName, sortColumn, sortOrder, location, defaultsOnly); }
		public static void SaveRadio(AddressGrid grid, MainApplication application, string objectName, string gridName, DBObjectLocationEnum location, Guid ownerId) { SaveGridLayout(grid, application, objectName, gridName, location, ownerId); }
		#endregion
	}
}
