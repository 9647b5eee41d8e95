/*
 * Edits an AutomaticActionRecord in a single-page dialog. LoadFromObject copies the record's
 * fields into the controls, and the event handlers keep the dependent lists and control states in
 * step while the user edits. SaveToObject then validates the input, writes it back and calls
 * Record.Save. The action type combo's selected index is cast straight to AutomaticActionTypeEnum,
 * so its five items must stay in enum order. Sheet, group and general filter values live as
 * strings in their buttons' Tag between load and save. The handlers do nothing while IsLoading is
 * true, so filling the controls during load does not reload lists or clear filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

internal sealed class AutomaticActionEditForm : BaseEditForm
{
	private IContainer components;
	private GuardedTabControl mainTabControl;
	private TabPage mainTabPage;
	private Panel contentPanel;
	private Label noteLabel;
	private TextBox noteTextBox;
	private Label codeLabel;
	private TextBox codeTextBox;
	private Label nameLabel;
	private TextBox nameTextBox;
	private IconTextField basicInfoField;
	private Panel headerPanel;
	private TableLayoutPanel headerLayout;
	private IconTextField headerTitleField;
	private Label headerInfoLabel;
	private PictureBox headerPictureBox;
	private ComboBox actionTypeComboBox;
	private Label actionTypeLabel;
	private ComboBox objectTypeComboBox;
	private Label objectTypeLabel;
	private ComboBox actionComboBox;
	private Label actionLabel;
	private ComboBox pluginConfigComboBox;
	private Label pluginConfigLabel;
	/// <summary>
	/// Its Tag carries the selected sheet ID string from LoadFromObject, through EditSheetFilter,
	/// to SaveToObject.
	/// </summary>
	private Button sheetFilterButton;
	private CheckBox useSheetFilterCheckBox;
	private CheckBox groupFilterNegateCheckBox;
	/// <summary>
	/// Its Tag carries the selected group ID string, following the same path as sheetFilterButton.
	/// </summary>
	private Button groupFilterButton;
	private CheckBox useGroupFilterCheckBox;
	private CheckBox sheetFilterNegateCheckBox;
	/// <summary>
	/// Its Tag carries the filter settings XML string, built by EditFilterSettings.
	/// </summary>
	private Button filterButton;
	private CheckBox useFilterCheckBox;
	/// <summary>
	/// Starts disabled on every load and is enabled only after the user confirms in
	/// changeLastRunButton_Click.
	/// </summary>
	private NullableDateEdit diffExportLastRunEdit;
	private CheckBox useDiffExportCheckBox;
	private Label diffExportLastRunLabel;
	private Button changeLastRunButton;

	public AutomaticActionEditForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The as cast yields null when BaseObject is some other type, and every member below that
	/// dereferences Record would then throw.
	/// </summary>
	private AutomaticActionRecord Record
	{
		get { return BaseObject as AutomaticActionRecord; }
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		TitleItem.Text = StringResources.GetString(-1775806383);
		HelpItem.Visible = true;
		HelpItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		// This keeps the stored last-run date read-only until changeLastRunButton_Click unlocks
		// it.
		diffExportLastRunEdit.Enabled = false;
		// The object type list must be bound before its SelectedValue is set below, or the stored
		// object name matches no item.
		FillObjectTypes();
		actionComboBox.DisplayMember = StringResources.GetString(-1775814679);
		actionComboBox.ValueMember = StringResources.GetString(-1775806414);
		// The action list is built for the stored type and object and bound before ActionID is
		// selected, with DisplayMember and ValueMember set first.
		actionComboBox.DataSource = Record.LoadListItems(Record.ActionType, Record.ActionObjectName);
		nameTextBox.Text = Record.Nazev;
		codeTextBox.Text = Record.Code;
		noteTextBox.Text = Record.Note;
		// The enum value is used as the item index, so enum value 2 selects the third item.
		actionTypeComboBox.SelectedIndex = (int)Record.ActionType;
		objectTypeComboBox.SelectedValue = Record.ActionObjectName;
		actionComboBox.SelectedValue = Record.ActionID;
		// Plugin configs are looked up from the action selected just above, so this must follow
		// it. It resets the selection to -1, and the next line restores the stored shortcut.
		LoadPluginConfigs();
		pluginConfigComboBox.SelectedValue = Record.ActionPluginConfigShortcut;
		useSheetFilterCheckBox.Checked = Record.UseSheetFilter;
		sheetFilterButton.Tag = Record.SheetFilterIDs;
		sheetFilterNegateCheckBox.Checked = Record.SheetFilterNegace;
		useGroupFilterCheckBox.Checked = Record.UseGroupFilter;
		groupFilterButton.Tag = Record.GroupFilterIDs;
		groupFilterNegateCheckBox.Checked = Record.GroupFilterNegace;
		useFilterCheckBox.Checked = Record.UseFilter;
		filterButton.Tag = Record.FilterSettingsXMLString;
		useDiffExportCheckBox.Checked = Record.UseDiffExport;
		diffExportLastRunEdit.DateValue = Record.DiffExportLastRunDateTime;
		// Any exception from moving focus is swallowed so that loading continues.
		try
		{
			nameTextBox.Select();
		}
		catch
		{
		}

		ApplyStyles(Controls);
	}

	protected override bool SaveToObject()
	{
		// If the base check fails, nothing is written to the record.
		if (!base.SaveToObject())
		{
			return false;
		}

		// The hint depends on the type. For Export or Import it is formatted with the object
		// type's display text; for the three plugin types it is a fixed string; for any other
		// index it stays empty.
		if (actionComboBox.SelectedValue == null)
		{
			string hint = string.Empty;
			switch ((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex)
			{
			case AutomaticActionTypeEnum.PluginExport:
			case AutomaticActionTypeEnum.PluginImport:
			case AutomaticActionTypeEnum.PluginUniversal:
				hint = StringResources.GetString(-1775806426);
				break;
			case AutomaticActionTypeEnum.Export:
			case AutomaticActionTypeEnum.Import:
				hint = string.Format(StringResources.GetString(-1775805637), objectTypeComboBox.Text);
				break;
			}

			Record.BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1775805868), actionLabel.Text, hint));
			return false;
		}

		// The three plugin types also need a config selected; other types skip this check.
		switch ((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex)
		{
		case AutomaticActionTypeEnum.PluginExport:
		case AutomaticActionTypeEnum.PluginImport:
		case AutomaticActionTypeEnum.PluginUniversal:
			if (pluginConfigComboBox.SelectedValue == null)
			{
				Record.BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1775805894), pluginConfigLabel.Text));
				return false;
			}
			break;
		}

		// The check applies only while the filter is visible, so a checked but hidden filter
		// (Import or plugin import types) does not block saving. A checked filter whose Tag is an
		// empty string is rejected.
		if (useSheetFilterCheckBox.Visible && useSheetFilterCheckBox.Checked && string.IsNullOrEmpty(sheetFilterButton.Tag.ToString()))
		{
			Record.BaseApplication.ShowMessage(StringResources.GetString(-1775805948));
			return false;
		}

		if (useGroupFilterCheckBox.Visible && useGroupFilterCheckBox.Checked && string.IsNullOrEmpty(groupFilterButton.Tag.ToString()))
		{
			Record.BaseApplication.ShowMessage(StringResources.GetString(-1775805139));
			return false;
		}

		// All checks above run before any field is assigned, so a rejected save leaves Record
		// unchanged.
		Record.Nazev = nameTextBox.Text;
		Record.Code = codeTextBox.Text;
		Record.Note = noteTextBox.Text;
		Record.ActionType = (AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex;
		Record.ActionObjectName = objectTypeComboBox.SelectedValue.ToString();
		Record.ActionID = actionComboBox.SelectedValue.ToString();
		// Non-plugin types store an empty shortcut, dropping any value left from an earlier plugin
		// type.
		switch ((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex)
		{
		case AutomaticActionTypeEnum.PluginExport:
		case AutomaticActionTypeEnum.PluginImport:
		case AutomaticActionTypeEnum.PluginUniversal:
			Record.ActionPluginConfigShortcut = pluginConfigComboBox.SelectedValue.ToString();
			break;
		default:
			Record.ActionPluginConfigShortcut = string.Empty;
			break;
		}

		Record.UseSheetFilter = useSheetFilterCheckBox.Checked;
		Record.SheetFilterIDs = sheetFilterButton.Tag.ToString();
		Record.SheetFilterNegace = sheetFilterNegateCheckBox.Checked;
		Record.UseGroupFilter = useGroupFilterCheckBox.Checked;
		Record.GroupFilterIDs = groupFilterButton.Tag.ToString();
		Record.GroupFilterNegace = groupFilterNegateCheckBox.Checked;
		Record.UseFilter = useFilterCheckBox.Checked;
		Record.FilterSettingsXMLString = filterButton.Tag.ToString();
		Record.UseDiffExport = useDiffExportCheckBox.Checked;
		Record.DiffExportLastRunDateTime = diffExportLastRunEdit.DateValue;
		// A failed Save shows Record.ErrorMessage and returns false even though the fields above
		// are already assigned.
		if (!Record.Save())
		{
			Record.BaseApplication.ShowError(string.Format(StringResources.GetString(-1775824133), Record.ErrorMessage));
			return false;
		}

		return true;
	}

	/// <summary>
	/// Labels, visibility and enabled states are derived only from the current action type and
	/// checkbox states, so it can be called any number of times.
	/// </summary>
	protected override void UpdateControlStates()
	{
		bool visible;
		AutomaticActionTypeEnum actionType = (AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex;
		switch (actionType)
		{
		case AutomaticActionTypeEnum.Export:
			actionLabel.Text = StringResources.GetString(-1775805384);
			break;
		case AutomaticActionTypeEnum.Import:
			actionLabel.Text = StringResources.GetString(-1775805421);
			break;
		default:
			actionLabel.Text = StringResources.GetString(-1775805430);
			break;
		}

		// The plugin config controls are shown only for PluginExport, PluginImport and
		// PluginUniversal.
		visible = false;
		switch (actionType)
		{
		case AutomaticActionTypeEnum.PluginExport:
		case AutomaticActionTypeEnum.PluginImport:
		case AutomaticActionTypeEnum.PluginUniversal:
			visible = true;
			break;
		}

		pluginConfigLabel.Visible = visible;
		pluginConfigComboBox.Visible = visible;
		// The filter and differential export controls are shown only for Export and PluginExport.
		visible = false;
		switch ((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex)
		{
		case AutomaticActionTypeEnum.Export:
		case AutomaticActionTypeEnum.PluginExport:
			visible = true;
			break;
		}

		useSheetFilterCheckBox.Visible = visible;
		sheetFilterButton.Visible = visible;
		sheetFilterNegateCheckBox.Visible = visible;
		useGroupFilterCheckBox.Visible = visible;
		groupFilterButton.Visible = visible;
		groupFilterNegateCheckBox.Visible = visible;
		useFilterCheckBox.Visible = visible;
		filterButton.Visible = visible;
		useDiffExportCheckBox.Visible = visible;
		diffExportLastRunLabel.Visible = visible;
		diffExportLastRunEdit.Visible = visible;
		changeLastRunButton.Visible = visible;
		// The last-run label and button are enabled only while the differential export is on; the
		// date field's own Enabled state is left to LoadFromObject and
		// changeLastRunButton_Click.
		if (visible)
		{
			diffExportLastRunLabel.Enabled = useDiffExportCheckBox.Checked;
			changeLastRunButton.Enabled = useDiffExportCheckBox.Checked;
		}

		// These enabled states follow their checkboxes even while the controls are hidden.
		sheetFilterButton.Enabled = useSheetFilterCheckBox.Checked;
		sheetFilterNegateCheckBox.Enabled = useSheetFilterCheckBox.Checked;
		groupFilterButton.Enabled = useGroupFilterCheckBox.Checked;
		groupFilterNegateCheckBox.Enabled = useGroupFilterCheckBox.Checked;
		filterButton.Enabled = useFilterCheckBox.Checked;
	}

	protected override void HandleKeyDown(object sender, KeyEventArgs e)
	{
		// A plain Enter in the note box returns before the base handler, so the base never sees
		// it. Ctrl+Enter still reaches the base.
		if (noteTextBox.Focused && !e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}

		base.HandleKeyDown(sender, e);
	}

	protected override void ShowHelp()
	{
		base.ShowHelp();
		// The topic key comes from resources and is opened in the application's program help file.
		Help.ShowHelp(this, Record.BaseApplication.ProgramHelpFile, StringResources.GetString(-1775805209));
	}

	/// <summary>
	/// Six object types are listed, and each first NamedValue argument has a matching branch in
	/// CreateListForm and CreateFilterSettings. Here DisplayMember and ValueMember are set after
	/// DataSource.
	/// </summary>
	private void FillObjectTypes()
	{
		List<NamedValue> objectTypes = new List<NamedValue>();
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775827665), StringResources.GetString(-1775805221)));
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775827682), StringResources.GetString(-1775805238)));
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775827712), StringResources.GetString(-1775805252)));
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775819765), StringResources.GetString(-1775805267)));
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775805302), StringResources.GetString(-1775804546)));
		objectTypes.Add(new NamedValue(StringResources.GetString(-1775827471), StringResources.GetString(-1775804574)));
		objectTypeComboBox.DataSource = objectTypes;
		objectTypeComboBox.DisplayMember = StringResources.GetString(-1775814679);
		objectTypeComboBox.ValueMember = StringResources.GetString(-1775806414);
	}

	private void actionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			// The actions are reloaded for the new type with the current object, and the selection
			// is cleared so an action from the old list cannot be saved. Filter values are kept.
			actionComboBox.DataSource = Record.LoadListItems((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex, objectTypeComboBox.SelectedValue.ToString());
			actionComboBox.SelectedIndex = -1;
			UpdateControlStates();
		}
	}

	private void objectTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			// Sheet, group and general filter values are cleared as well, because their IDs and
			// XML belong to the previous object type. The differential export settings are not
			// touched.
			actionComboBox.DataSource = Record.LoadListItems((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex, objectTypeComboBox.SelectedValue.ToString());
			actionComboBox.SelectedIndex = -1;
			useSheetFilterCheckBox.Checked = false;
			sheetFilterButton.Tag = string.Empty;
			sheetFilterNegateCheckBox.Checked = false;
			useGroupFilterCheckBox.Checked = false;
			groupFilterButton.Tag = string.Empty;
			groupFilterNegateCheckBox.Checked = false;
			useFilterCheckBox.Checked = false;
			filterButton.Tag = string.Empty;
			UpdateControlStates();
		}
	}

	private void actionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			// Only plugin types reload configs; for other types the config combo keeps its list
			// but is hidden.
			switch ((AutomaticActionTypeEnum)actionTypeComboBox.SelectedIndex)
			{
			case AutomaticActionTypeEnum.PluginExport:
			case AutomaticActionTypeEnum.PluginImport:
			case AutomaticActionTypeEnum.PluginUniversal:
				LoadPluginConfigs();
				break;
			}

			UpdateControlStates();
		}
	}

	private void LoadPluginConfigs()
	{
		// Setting DataSource to null first drops the old list. With no action selected, the combo
		// stays empty.
		pluginConfigComboBox.DataSource = null;
		if (actionComboBox.SelectedValue != null)
		{
			pluginConfigComboBox.DataSource = Record.LoadValueListItems(actionComboBox.SelectedValue.ToString());
			pluginConfigComboBox.DisplayMember = StringResources.GetString(-1775814679);
			pluginConfigComboBox.ValueMember = StringResources.GetString(-1775806414);
		}

		// No config is preselected, so SaveToObject rejects a plugin type until the user picks
		// one.
		pluginConfigComboBox.SelectedIndex = -1;
	}

	private void useSheetFilterCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			UpdateControlStates();
		}
	}

	private void useGroupFilterCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			UpdateControlStates();
		}
	}

	private void useFilterCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			UpdateControlStates();
		}
	}

	private void sheetFilterButton_Click(object sender, EventArgs e)
	{
		EditSheetFilter();
	}

	private void EditSheetFilter()
	{
		Cursor = Cursors.WaitCursor;
		string objectType = objectTypeComboBox.SelectedValue.ToString();
		ObjectListForm listForm = CreateListForm(objectType);
		// The current Tag is passed to the chooser as the starting selection. SelectedIDs replaces
		// it only when ShowChooser returns true; otherwise the old IDs stay.
		ObjectListForm2 chooser = new ObjectListForm2(Record.BaseApplication, string.Format(StringResources.GetString(-1775804588), objectType), DBObjectLocationEnum.Agenda, StringResources.GetString(-1775815170), sheetFilterButton.Tag.ToString(), listForm);
		try
		{
			chooser.WindowCaption = StringResources.GetString(-1775804604);
			chooser.InfoText = StringResources.GetString(-1775804615);
			chooser.NonExistentIDWarningMessage = StringResources.GetString(-1775804522);
			if (chooser.ShowChooser())
			{
				sheetFilterButton.Tag = chooser.SelectedIDs;
			}
		}
		finally
		{
			// The chooser is disposed whether or not the dialog was confirmed.
			chooser.Dispose();
		}

		Cursor = Cursors.Default;
	}

	private void groupFilterButton_Click(object sender, EventArgs e)
	{
		EditGroupFilter();
	}

	private void EditGroupFilter()
	{
		Cursor = Cursors.WaitCursor;
		string objectType = objectTypeComboBox.SelectedValue.ToString();
		ObjectListForm listForm = CreateListForm(objectType);
		// This follows the same pattern as EditSheetFilter. The Tag changes only when ShowSelector
		// returns true.
		GroupSelector selector = new GroupSelector(Record.BaseApplication, string.Format(StringResources.GetString(-1775804909), objectType), DBObjectLocationEnum.Agenda, StringResources.GetString(-1775815170), groupFilterButton.Tag.ToString(), listForm);
		try
		{
			selector.WindowCaption = StringResources.GetString(-1775804925);
			selector.InfoText = StringResources.GetString(-1775804702);
			selector.NonExistentIDWarningMessage = StringResources.GetString(-1775812257);
			if (selector.ShowSelector())
			{
				groupFilterButton.Tag = selector.SelectedIDs;
			}
		}
		finally
		{
			selector.Dispose();
		}

		Cursor = Cursors.Default;
	}

	private void filterButton_Click(object sender, EventArgs e)
	{
		EditFilterSettings();
	}

	private void EditFilterSettings()
	{
		Cursor = Cursors.WaitCursor;
		string objectType = objectTypeComboBox.SelectedValue.ToString();
		// The settings object is built from the current XML. Its XML replaces the Tag only when
		// CanSave returns true.
		SettingsBase settings = CreateFilterSettings(objectType, filterButton.Tag.ToString());
		if (settings.CanSave())
		{
			filterButton.Tag = settings.SettingsXMLString;
		}

		Cursor = Cursors.Default;
	}

	/// <summary>
	/// The selected object type value is compared with the same resource strings passed first to
	/// NamedValue in FillObjectTypes, and each match creates its own list form. A value matching
	/// none of them returns null.
	/// </summary>
	private ObjectListForm CreateListForm(string objectType)
	{
		ObjectListForm result = null;
		if (objectType == StringResources.GetString(-1775819765))
		{
			result = new AddressListModule(Record.BaseApplication);
		}
		else if (objectType == StringResources.GetString(-1775805302))
		{
			result = new PriceListModule(Record.BaseApplication);
		}
		else if (objectType == StringResources.GetString(-1775827665))
		{
			result = new AgendaList2(Record.BaseApplication);
		}
		else if (objectType == StringResources.GetString(-1775827682))
		{
			result = new AgendaListModule3(Record.BaseApplication);
		}
		else if (objectType == StringResources.GetString(-1775827712))
		{
			result = new OrderSelector(Record.BaseApplication);
		}
		else if (objectType == StringResources.GetString(-1775827471))
		{
			result = new FallbackActionObject(Record.BaseApplication);
		}

		return result;
	}

	/// <summary>
	/// This uses the same six keys as CreateListForm, but picks the filter settings class that
	/// parses the given XML. An unmatched value returns null.
	/// </summary>
	private SettingsBase CreateFilterSettings(string objectType, string settingsXml)
	{
		SettingsBase result = null;
		if (objectType == StringResources.GetString(-1775819765))
		{
			result = new CompanyAddressFilter(Record.BaseApplication, settingsXml);
		}
		else if (objectType == StringResources.GetString(-1775805302))
		{
			result = new ProductFilterSettings(Record.BaseApplication, settingsXml);
		}
		else if (objectType == StringResources.GetString(-1775827665))
		{
			result = new ObjectFilterSettings(Record.BaseApplication, settingsXml);
		}
		else if (objectType == StringResources.GetString(-1775827682))
		{
			result = new ReportFilter(Record.BaseApplication, settingsXml);
		}
		else if (objectType == StringResources.GetString(-1775827712))
		{
			result = new DocumentFilter(Record.BaseApplication, settingsXml);
		}
		else if (objectType == StringResources.GetString(-1775827471))
		{
			result = new NameCommentFilter(Record.BaseApplication, settingsXml);
		}

		return result;
	}

	private void useDiffExportCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoading)
		{
			UpdateControlStates();
		}
	}

	private void changeLastRunButton_Click(object sender, EventArgs e)
	{
		// Any answer other than Yes leaves the date field locked.
		if (Record.BaseApplication.ShowMessage(StringResources.GetString(-1775812156), StringResources.GetString(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
		{
			return;
		}

		// Once unlocked, the date field stays enabled until the next load. A later
		// UpdateControlStates call re-enables the button whenever differential export is checked.
		diffExportLastRunEdit.Enabled = true;
		changeLastRunButton.Enabled = false;
	}

	protected override void Dispose(bool disposing)
	{
		// This unhooks every handler wired in InitializeComponent before the components and the
		// base form are disposed.
		if (disposing)
		{
			if (objectTypeComboBox != null)
			{
				objectTypeComboBox.SelectedIndexChanged -= objectTypeComboBox_SelectedIndexChanged;
			}

			if (actionTypeComboBox != null)
			{
				actionTypeComboBox.SelectedIndexChanged -= actionTypeComboBox_SelectedIndexChanged;
			}

			if (actionComboBox != null)
			{
				actionComboBox.SelectedIndexChanged -= actionComboBox_SelectedIndexChanged;
			}

			if (useSheetFilterCheckBox != null)
			{
				useSheetFilterCheckBox.CheckedChanged -= useSheetFilterCheckBox_CheckedChanged;
			}

			if (useGroupFilterCheckBox != null)
			{
				useGroupFilterCheckBox.CheckedChanged -= useGroupFilterCheckBox_CheckedChanged;
			}

			if (useFilterCheckBox != null)
			{
				useFilterCheckBox.CheckedChanged -= useFilterCheckBox_CheckedChanged;
			}

			if (sheetFilterButton != null)
			{
				sheetFilterButton.Click -= sheetFilterButton_Click;
			}

			if (groupFilterButton != null)
			{
				groupFilterButton.Click -= groupFilterButton_Click;
			}

			if (filterButton != null)
			{
				filterButton.Click -= filterButton_Click;
			}

			if (useDiffExportCheckBox != null)
			{
				useDiffExportCheckBox.CheckedChanged -= useDiffExportCheckBox_CheckedChanged;
			}

			if (changeLastRunButton != null)
			{
				changeLastRunButton.Click -= changeLastRunButton_Click;
			}
		}

		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// This builds the control tree and wires the change and click handlers that Dispose removes.
	/// The date edit's NullDate equals its MinValue, so that date is shown as the empty NullValue.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AutomaticActionEditForm));
		mainTabControl = new GuardedTabControl();
		mainTabPage = new TabPage();
		contentPanel = new Panel();
		changeLastRunButton = new Button();
		diffExportLastRunLabel = new Label();
		diffExportLastRunEdit = new NullableDateEdit(components);
		useDiffExportCheckBox = new CheckBox();
		filterButton = new Button();
		useFilterCheckBox = new CheckBox();
		groupFilterNegateCheckBox = new CheckBox();
		groupFilterButton = new Button();
		useGroupFilterCheckBox = new CheckBox();
		sheetFilterNegateCheckBox = new CheckBox();
		sheetFilterButton = new Button();
		useSheetFilterCheckBox = new CheckBox();
		pluginConfigComboBox = new ComboBox();
		pluginConfigLabel = new Label();
		actionComboBox = new ComboBox();
		actionLabel = new Label();
		objectTypeComboBox = new ComboBox();
		objectTypeLabel = new Label();
		actionTypeComboBox = new ComboBox();
		actionTypeLabel = new Label();
		noteLabel = new Label();
		noteTextBox = new TextBox();
		codeLabel = new Label();
		codeTextBox = new TextBox();
		nameLabel = new Label();
		nameTextBox = new TextBox();
		basicInfoField = new IconTextField();
		headerPanel = new Panel();
		headerLayout = new TableLayoutPanel();
		headerTitleField = new IconTextField();
		headerInfoLabel = new Label();
		headerPictureBox = new PictureBox();
		mainTabControl.SuspendLayout();
		mainTabPage.SuspendLayout();
		contentPanel.SuspendLayout();
		((ISupportInitialize)diffExportLastRunEdit.GetProperties().CalendarTimeProperties).BeginInit();
		((ISupportInitialize)diffExportLastRunEdit.GetProperties()).BeginInit();
		headerPanel.SuspendLayout();
		headerLayout.SuspendLayout();
		((ISupportInitialize)headerPictureBox).BeginInit();
		SuspendLayout();
		// 
		// mainTabControl
		// 
		mainTabControl.Controls.Add(mainTabPage);
		mainTabControl.Dock = DockStyle.Fill;
		mainTabControl.ItemSize = new Size(74, 1);
		mainTabControl.Location = new Point(0, 25);
		mainTabControl.Name = StringResources.GetString(-1775813084);
		mainTabControl.SetSelectedIndex(0);
		mainTabControl.SetSelectionEnabled(false);
		mainTabControl.Size = new Size(754, 450);
		mainTabControl.TabIndex = 12;
		// 
		// mainTabPage
		// 
		mainTabPage.BackColor = SystemColors.Control;
		mainTabPage.Controls.Add(contentPanel);
		mainTabPage.Controls.Add(headerPanel);
		mainTabPage.Location = new Point(4, 5);
		mainTabPage.Name = StringResources.GetString(-1775801459);
		mainTabPage.Padding = new Padding(3);
		mainTabPage.Size = new Size(746, 441);
		mainTabPage.TabIndex = 0;
		mainTabPage.Text = StringResources.GetString(-1775801459);
		// 
		// contentPanel
		// 
		contentPanel.Controls.Add(changeLastRunButton);
		contentPanel.Controls.Add(diffExportLastRunLabel);
		contentPanel.Controls.Add(diffExportLastRunEdit);
		contentPanel.Controls.Add(useDiffExportCheckBox);
		contentPanel.Controls.Add(filterButton);
		contentPanel.Controls.Add(useFilterCheckBox);
		contentPanel.Controls.Add(groupFilterNegateCheckBox);
		contentPanel.Controls.Add(groupFilterButton);
		contentPanel.Controls.Add(useGroupFilterCheckBox);
		contentPanel.Controls.Add(sheetFilterNegateCheckBox);
		contentPanel.Controls.Add(sheetFilterButton);
		contentPanel.Controls.Add(useSheetFilterCheckBox);
		contentPanel.Controls.Add(pluginConfigComboBox);
		contentPanel.Controls.Add(pluginConfigLabel);
		contentPanel.Controls.Add(actionComboBox);
		contentPanel.Controls.Add(actionLabel);
		contentPanel.Controls.Add(objectTypeComboBox);
		contentPanel.Controls.Add(objectTypeLabel);
		contentPanel.Controls.Add(actionTypeComboBox);
		contentPanel.Controls.Add(actionTypeLabel);
		contentPanel.Controls.Add(noteLabel);
		contentPanel.Controls.Add(noteTextBox);
		contentPanel.Controls.Add(codeLabel);
		contentPanel.Controls.Add(codeTextBox);
		contentPanel.Controls.Add(nameLabel);
		contentPanel.Controls.Add(nameTextBox);
		contentPanel.Controls.Add(basicInfoField);
		contentPanel.Dock = DockStyle.Fill;
		contentPanel.Location = new Point(3, 88);
		contentPanel.Name = StringResources.GetString(-1775811745);
		contentPanel.Size = new Size(740, 350);
		contentPanel.TabIndex = 4;
		// 
		// changeLastRunButton
		// 
		changeLastRunButton.Location = new Point(591, 312);
		changeLastRunButton.Name = StringResources.GetString(-1775811776);
		changeLastRunButton.Size = new Size(143, 23);
		changeLastRunButton.TabIndex = 68;
		changeLastRunButton.Text = StringResources.GetString(-1775811797);
		changeLastRunButton.UseVisualStyleBackColor = true;
		changeLastRunButton.Click += changeLastRunButton_Click;
		// 
		// diffExportLastRunLabel
		// 
		diffExportLastRunLabel.AutoSize = true;
		diffExportLastRunLabel.Location = new Point(397, 292);
		diffExportLastRunLabel.Name = StringResources.GetString(-1775811588);
		diffExportLastRunLabel.Size = new Size(181, 15);
		diffExportLastRunLabel.TabIndex = 67;
		diffExportLastRunLabel.Text = StringResources.GetString(-1775811621);
		// 
		// diffExportLastRunEdit
		// 
		diffExportLastRunEdit.DateTimeType = NullableDateEdit.DateTimeTypeEnum.DateTime;
		diffExportLastRunEdit.EditValue = null;
		diffExportLastRunEdit.Location = new Point(591, 290);
		diffExportLastRunEdit.Name = StringResources.GetString(-1775811708);
		diffExportLastRunEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
		diffExportLastRunEdit.NullValue = string.Empty;
		diffExportLastRunEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
		diffExportLastRunEdit.GetProperties().Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		diffExportLastRunEdit.GetProperties().CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
		diffExportLastRunEdit.GetProperties().CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		diffExportLastRunEdit.GetProperties().CalendarTimeProperties.Mask.EditMask = StringResources.GetString(-1775816633);
		diffExportLastRunEdit.GetProperties().CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
		diffExportLastRunEdit.GetProperties().DisplayFormat.FormatString = StringResources.GetString(-1775811997);
		diffExportLastRunEdit.GetProperties().DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
		diffExportLastRunEdit.GetProperties().EditFormat.FormatString = StringResources.GetString(-1775811997);
		diffExportLastRunEdit.GetProperties().EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
		diffExportLastRunEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
		diffExportLastRunEdit.GetProperties().Mask.EditMask = StringResources.GetString(-1775811997);
		diffExportLastRunEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
		diffExportLastRunEdit.GetProperties().MaxValue = new DateTime(9998, 12, 31, 0, 0, 0, 0);
		diffExportLastRunEdit.GetProperties().MinValue = new DateTime(1753, 1, 1, 0, 0, 0, 0);
		diffExportLastRunEdit.GetProperties().NullDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
		diffExportLastRunEdit.GetProperties().VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
		diffExportLastRunEdit.IsRequired = false;
		diffExportLastRunEdit.Size = new Size(143, 20);
		diffExportLastRunEdit.TabIndex = 66;
		diffExportLastRunEdit.BoundValue = null;
		// 
		// useDiffExportCheckBox
		// 
		useDiffExportCheckBox.AutoSize = true;
		useDiffExportCheckBox.Location = new Point(380, 267);
		useDiffExportCheckBox.Name = StringResources.GetString(-1775812008);
		useDiffExportCheckBox.Size = new Size(255, 19);
		useDiffExportCheckBox.TabIndex = 65;
		useDiffExportCheckBox.Text = StringResources.GetString(-1775812048);
		useDiffExportCheckBox.UseVisualStyleBackColor = true;
		useDiffExportCheckBox.CheckedChanged += useDiffExportCheckBox_CheckedChanged;
		// 
		// filterButton
		// 
		filterButton.Location = new Point(151, 312);
		filterButton.Name = StringResources.GetString(-1775811859);
		filterButton.Size = new Size(120, 23);
		filterButton.TabIndex = 64;
		filterButton.Text = StringResources.GetString(-1775811879);
		filterButton.UseVisualStyleBackColor = true;
		filterButton.Click += filterButton_Click;
		// 
		// useFilterCheckBox
		// 
		useFilterCheckBox.AutoSize = true;
		useFilterCheckBox.Location = new Point(14, 315);
		useFilterCheckBox.Name = StringResources.GetString(-1775811920);
		useFilterCheckBox.Size = new Size(80, 19);
		useFilterCheckBox.TabIndex = 63;
		useFilterCheckBox.Text = StringResources.GetString(-1775811924);
		useFilterCheckBox.UseVisualStyleBackColor = true;
		useFilterCheckBox.CheckedChanged += useFilterCheckBox_CheckedChanged;
		// 
		// groupFilterNegateCheckBox
		// 
		groupFilterNegateCheckBox.AutoSize = true;
		groupFilterNegateCheckBox.Location = new Point(277, 291);
		groupFilterNegateCheckBox.Name = StringResources.GetString(-1775811953);
		groupFilterNegateCheckBox.Size = new Size(64, 19);
		groupFilterNegateCheckBox.TabIndex = 62;
		groupFilterNegateCheckBox.Text = StringResources.GetString(-1775820983);
		groupFilterNegateCheckBox.UseVisualStyleBackColor = true;
		// 
		// groupFilterButton
		// 
		groupFilterButton.Location = new Point(151, 288);
		groupFilterButton.Name = StringResources.GetString(-1775811229);
		groupFilterButton.Size = new Size(120, 23);
		groupFilterButton.TabIndex = 61;
		groupFilterButton.Text = StringResources.GetString(-1775804925);
		groupFilterButton.UseVisualStyleBackColor = true;
		groupFilterButton.Click += groupFilterButton_Click;
		// 
		// useGroupFilterCheckBox
		// 
		useGroupFilterCheckBox.AutoSize = true;
		useGroupFilterCheckBox.Location = new Point(14, 291);
		useGroupFilterCheckBox.Name = StringResources.GetString(-1775811240);
		useGroupFilterCheckBox.Size = new Size(131, 19);
		useGroupFilterCheckBox.TabIndex = 60;
		useGroupFilterCheckBox.Text = StringResources.GetString(-1775811279);
		useGroupFilterCheckBox.UseVisualStyleBackColor = true;
		useGroupFilterCheckBox.CheckedChanged += useGroupFilterCheckBox_CheckedChanged;
		// 
		// sheetFilterNegateCheckBox
		// 
		sheetFilterNegateCheckBox.AutoSize = true;
		sheetFilterNegateCheckBox.Location = new Point(277, 267);
		sheetFilterNegateCheckBox.Name = StringResources.GetString(-1775811305);
		sheetFilterNegateCheckBox.Size = new Size(64, 19);
		sheetFilterNegateCheckBox.TabIndex = 59;
		sheetFilterNegateCheckBox.Text = StringResources.GetString(-1775820983);
		sheetFilterNegateCheckBox.UseVisualStyleBackColor = true;
		// 
		// sheetFilterButton
		// 
		sheetFilterButton.Location = new Point(151, 264);
		sheetFilterButton.Name = StringResources.GetString(-1775811317);
		sheetFilterButton.Size = new Size(120, 23);
		sheetFilterButton.TabIndex = 58;
		sheetFilterButton.Text = StringResources.GetString(-1775804604);
		sheetFilterButton.UseVisualStyleBackColor = true;
		sheetFilterButton.Click += sheetFilterButton_Click;
		// 
		// useSheetFilterCheckBox
		// 
		useSheetFilterCheckBox.AutoSize = true;
		useSheetFilterCheckBox.Location = new Point(14, 267);
		useSheetFilterCheckBox.Name = StringResources.GetString(-1775811104);
		useSheetFilterCheckBox.Size = new Size(111, 19);
		useSheetFilterCheckBox.TabIndex = 57;
		useSheetFilterCheckBox.Text = StringResources.GetString(-1775811111);
		useSheetFilterCheckBox.UseVisualStyleBackColor = true;
		useSheetFilterCheckBox.CheckedChanged += useSheetFilterCheckBox_CheckedChanged;
		// 
		// pluginConfigComboBox
		// 
		pluginConfigComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		pluginConfigComboBox.FormattingEnabled = true;
		pluginConfigComboBox.Location = new Point(591, 223);
		pluginConfigComboBox.Name = StringResources.GetString(-1775811151);
		pluginConfigComboBox.Size = new Size(144, 23);
		pluginConfigComboBox.TabIndex = 56;
		// 
		// pluginConfigLabel
		// 
		pluginConfigLabel.AutoSize = true;
		pluginConfigLabel.Location = new Point(591, 205);
		pluginConfigLabel.Name = StringResources.GetString(-1775811171);
		pluginConfigLabel.Size = new Size(71, 15);
		pluginConfigLabel.TabIndex = 55;
		pluginConfigLabel.Text = StringResources.GetString(-1775811463);
		// 
		// actionComboBox
		// 
		actionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		actionComboBox.FormattingEnabled = true;
		actionComboBox.Location = new Point(14, 223);
		actionComboBox.Name = StringResources.GetString(-1775811497);
		actionComboBox.Size = new Size(570, 23);
		actionComboBox.TabIndex = 54;
		actionComboBox.SelectedIndexChanged += actionComboBox_SelectedIndexChanged;
		// 
		// actionLabel
		// 
		actionLabel.AutoSize = true;
		actionLabel.Location = new Point(14, 205);
		actionLabel.Name = StringResources.GetString(-1775811515);
		actionLabel.Size = new Size(15, 15);
		actionLabel.TabIndex = 53;
		actionLabel.Text = StringResources.GetString(-1775815831);
		// 
		// objectTypeComboBox
		// 
		objectTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		objectTypeComboBox.FormattingEnabled = true;
		objectTypeComboBox.Location = new Point(298, 179);
		objectTypeComboBox.Name = StringResources.GetString(-1775811533);
		objectTypeComboBox.Size = new Size(286, 23);
		objectTypeComboBox.TabIndex = 52;
		objectTypeComboBox.SelectedIndexChanged += objectTypeComboBox_SelectedIndexChanged;
		// 
		// objectTypeLabel
		// 
		objectTypeLabel.AutoSize = true;
		objectTypeLabel.Location = new Point(298, 161);
		objectTypeLabel.Name = StringResources.GetString(-1775820187);
		objectTypeLabel.Size = new Size(122, 15);
		objectTypeLabel.TabIndex = 51;
		objectTypeLabel.Text = StringResources.GetString(-1775811543);
		// 
		// actionTypeComboBox
		// 
		actionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		actionTypeComboBox.FormattingEnabled = true;
		actionTypeComboBox.Items.AddRange(new object[]
		{
			StringResources.GetString(-1775811571),
			StringResources.GetString(-1775811334),
			StringResources.GetString(-1775811349),
			StringResources.GetString(-1775811424),
			StringResources.GetString(-1775810695)
		});
		actionTypeComboBox.Location = new Point(14, 179);
		actionTypeComboBox.Name = StringResources.GetString(-1775810756);
		actionTypeComboBox.Size = new Size(278, 23);
		actionTypeComboBox.TabIndex = 50;
		actionTypeComboBox.SelectedIndexChanged += actionTypeComboBox_SelectedIndexChanged;
		// 
		// actionTypeLabel
		// 
		actionTypeLabel.AutoSize = true;
		actionTypeLabel.Location = new Point(14, 161);
		actionTypeLabel.Name = StringResources.GetString(-1775820265);
		actionTypeLabel.Size = new Size(122, 15);
		actionTypeLabel.TabIndex = 49;
		actionTypeLabel.Text = StringResources.GetString(-1775810776);
		// 
		// noteLabel
		// 
		noteLabel.AutoSize = true;
		noteLabel.Location = new Point(14, 74);
		noteLabel.Name = StringResources.GetString(-1775810801);
		noteLabel.Size = new Size(62, 15);
		noteLabel.TabIndex = 48;
		noteLabel.Text = StringResources.GetString(-1775821716);
		// 
		// noteTextBox
		// 
		noteTextBox.Location = new Point(14, 92);
		noteTextBox.MaxLength = 0;
		noteTextBox.Multiline = true;
		noteTextBox.Name = StringResources.GetString(-1775821697);
		noteTextBox.ScrollBars = ScrollBars.Vertical;
		noteTextBox.Size = new Size(721, 66);
		noteTextBox.TabIndex = 47;
		// 
		// codeLabel
		// 
		codeLabel.AutoSize = true;
		codeLabel.Location = new Point(591, 30);
		codeLabel.Name = StringResources.GetString(-1775810563);
		codeLabel.Size = new Size(55, 15);
		codeLabel.TabIndex = 38;
		codeLabel.Text = StringResources.GetString(-1775806091);
		// 
		// codeTextBox
		// 
		codeTextBox.CharacterCasing = CharacterCasing.Upper;
		codeTextBox.Location = new Point(591, 48);
		codeTextBox.MaxLength = 10;
		codeTextBox.Name = StringResources.GetString(-1775810578);
		codeTextBox.Size = new Size(144, 23);
		codeTextBox.TabIndex = 35;
		// 
		// nameLabel
		// 
		nameLabel.AutoSize = true;
		nameLabel.Location = new Point(14, 30);
		nameLabel.Name = StringResources.GetString(-1775822361);
		nameLabel.Size = new Size(135, 15);
		nameLabel.TabIndex = 37;
		nameLabel.Text = StringResources.GetString(-1775810606);
		// 
		// nameTextBox
		// 
		nameTextBox.Location = new Point(14, 48);
		nameTextBox.MaxLength = 100;
		nameTextBox.Name = StringResources.GetString(-1775822347);
		nameTextBox.Size = new Size(570, 23);
		nameTextBox.TabIndex = 36;
		// 
		// basicInfoField
		// 
		basicInfoField.SetText(StringResources.GetString(-1775810633));
		basicInfoField.Location = new Point(7, 7);
		basicInfoField.Name = StringResources.GetString(-1775810649);
		basicInfoField.Size = new Size(727, 21);
		basicInfoField.TabIndex = 3;
		// 
		// headerPanel
		// 
		headerPanel.Controls.Add(headerLayout);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(3, 3);
		headerPanel.Name = StringResources.GetString(-1775810672);
		headerPanel.Size = new Size(740, 85);
		headerPanel.TabIndex = 3;
		// 
		// headerLayout
		// 
		headerLayout.ColumnCount = 2;
		headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44f));
		headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		headerLayout.Controls.Add(headerTitleField, 0, 0);
		headerLayout.Controls.Add(headerInfoLabel, 1, 1);
		headerLayout.Controls.Add(headerPictureBox, 0, 1);
		headerLayout.Dock = DockStyle.Fill;
		headerLayout.Location = new Point(0, 0);
		headerLayout.Margin = new Padding(0);
		headerLayout.Name = StringResources.GetString(-1775802838);
		headerLayout.Padding = new Padding(7, 0, 15, 0);
		headerLayout.RowCount = 2;
		headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
		headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		headerLayout.Size = new Size(740, 85);
		headerLayout.TabIndex = 6;
		// 
		// headerTitleField
		// 
		headerTitleField.SetText(StringResources.GetString(-1775810686));
		headerLayout.SetColumnSpan(headerTitleField, 2);
		headerTitleField.Dock = DockStyle.Fill;
		headerTitleField.Location = new Point(7, 0);
		headerTitleField.Margin = new Padding(0);
		headerTitleField.Name = StringResources.GetString(-1775810679);
		headerTitleField.Size = new Size(718, 18);
		headerTitleField.TabIndex = 3;
		// 
		// headerInfoLabel
		// 
		headerInfoLabel.Dock = DockStyle.Fill;
		headerInfoLabel.ForeColor = SystemColors.ControlText;
		headerInfoLabel.Location = new Point(51, 18);
		headerInfoLabel.Margin = new Padding(0);
		headerInfoLabel.Name = StringResources.GetString(-1775801787);
		headerInfoLabel.Size = new Size(674, 67);
		headerInfoLabel.TabIndex = 5;
		headerInfoLabel.Text = resources.GetString(StringResources.GetString(-1775810971));
		// 
		// headerPictureBox
		// 
		headerPictureBox.Dock = DockStyle.Fill;
		headerPictureBox.Image = (Image)resources.GetObject(StringResources.GetString(-1775810992));
		headerPictureBox.Location = new Point(15, 18);
		headerPictureBox.Margin = new Padding(8, 0, 0, 0);
		headerPictureBox.Name = StringResources.GetString(-1775810993);
		headerPictureBox.Size = new Size(36, 67);
		headerPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		headerPictureBox.TabIndex = 4;
		headerPictureBox.TabStop = false;
		// 
		// AutomaticActionEditForm
		// 
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(754, 475);
		Controls.Add(mainTabControl);
		Name = StringResources.GetString(-1775811024);
		Text = StringResources.GetString(-1775811024);
		Controls.SetChildIndex(mainTabControl, 0);
		mainTabControl.ResumeLayout(false);
		mainTabPage.ResumeLayout(false);
		contentPanel.ResumeLayout(false);
		contentPanel.PerformLayout();
		((ISupportInitialize)diffExportLastRunEdit.GetProperties().CalendarTimeProperties).EndInit();
		((ISupportInitialize)diffExportLastRunEdit.GetProperties()).EndInit();
		headerPanel.ResumeLayout(false);
		headerLayout.ResumeLayout(false);
		headerLayout.PerformLayout();
		((ISupportInitialize)headerPictureBox).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
