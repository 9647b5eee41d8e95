/*
 * Sets up the inherited id-list selector for one table and shows it in a modal group-selection
 * dialog, returning whether the user confirmed.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;


internal sealed class GroupSelector : IdListSelector
{
	private ObjectListForm currentBaseList;



	public GroupSelector(MainApplication application, string tableName, DBObjectLocationEnum location, string nameField, string selectedIds, ObjectListForm baseList)
	{
		BaseApplication = application;
		ObjectTableName = tableName;
		ObjectLocation = location;
		DefaultNameField = nameField;
		SelectedIDs = selectedIds;
		CurrentBaseList = baseList;
		IsGroupSelector = true;
	}

	public ObjectListForm CurrentBaseList
	{
		get
		{
			return currentBaseList;
		}
		set
		{
			currentBaseList = value;
		}
	}

	public bool ShowSelector()
	{
		bool value = false;
		LoadSelection();
		var form = new GroupSelectForm();
		try
		{
			form.BaseObject = this;
			// Any result other than OK, including Cancel, leaves the return value false.
			if (form.ShowDialog() == DialogResult.OK)
			{
				value = true;
			}
		}
		finally
		{
			// Disposing in finally releases the dialog even if ShowDialog throws.
			form.Dispose();
		}
		return value;
	}

	protected override void DisposeManaged(bool disposing)
	{
		base.DisposeManaged(disposing);
	}
}
