/*
 * Edits a RoundingCard in a form: LoadFromObject copies its properties into the controls, and
 * SaveToObject writes them back and calls Save. SaveToObject returns true only when both the base
 * check and Save succeed. The two combo boxes map their selected index straight to enum values by
 * cast, so the order of items in InitializeComponent must follow the enum order. The number series
 * picker is reloaded by ID after a pick through AgendaItemListModule or an edit through
 * NumberSeries, and each of those helpers is disposed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using valdatra;

internal sealed class DocumentSettingsEditor : BaseEditForm
{
	private IContainer components;

	private GuardedTabControl mainTabControl;

	private TabPage mainTabPage;

	private EntityPicker numberSeriesPicker;

	private Label numberSeriesLabel;

	private IconTextField settingsHeaderField;

	private Label nameLabel;

	private TextBox nameTextBox;

	private IconTextField generalHeaderField;

	private TextBox codeTextBox;

	private Label codeLabel;

	private Label titleLabel;

	private TextBox titleTextBox;

	private Label roundingLabel;

	public ComboBox roundingComboBox;

	private Label roundingDifferenceLabel;

	public ComboBox roundingDifferenceComboBox;

	private GuardedTabControl textTabControl;

	private TabPage textBeforeTabPage;

	private NoteEditor textBeforeEditor;

	private TabPage textAfterTabPage;

	private NoteEditor textAfterEditor;

	public DocumentSettingsEditor()
	{
		InitializeComponent();
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		nameTextBox.Text = (base.BaseObject as RoundingCard).Nazev;
		codeTextBox.Text = (base.BaseObject as RoundingCard).Code;
		numberSeriesPicker.LoadFromDatabase((base.BaseObject as RoundingCard).BaseApplication.SQLServer.AgendaConnection, StringResources.Get(-1775863049), StringResources.Get(-1775815170), (base.BaseObject as RoundingCard).CisloDokladuRada_ID);
		titleTextBox.Text = (base.BaseObject as RoundingCard).Nadpis;
		// The SelectedIndex setter throws ArgumentOutOfRangeException for an index outside the
		// list, so Rounding must stay within 0 to 3 and DissolutionRounding within 0 to 2. These
		// ranges match the item counts set up in InitializeComponent.
		roundingComboBox.SelectedIndex = (int)(base.BaseObject as RoundingCard).Rounding;
		roundingDifferenceComboBox.SelectedIndex = (int)(base.BaseObject as RoundingCard).DissolutionRounding;
		// PlatceDPH picks one of two label texts and shows or hides the difference combo and its
		// label. When they are hidden, the combo's index is still loaded here and saved back
		// unchanged.
		roundingLabel.Text = (base.BaseObject as RoundingCard).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.Get(-1776134963) : StringResources.Get(-1776086915);
		roundingDifferenceComboBox.Visible = (base.BaseObject as RoundingCard).BaseApplication.CurrentFirma.PlatceDPH;
		roundingDifferenceLabel.Visible = (base.BaseObject as RoundingCard).BaseApplication.CurrentFirma.PlatceDPH;
		textBeforeEditor.AssignSource((base.BaseObject as RoundingCard).BaseApplication);
		textBeforeEditor.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
		textBeforeEditor.editor.Rtf = (base.BaseObject as RoundingCard).TextPred;
		textAfterEditor.AssignSource((base.BaseObject as RoundingCard).BaseApplication);
		textAfterEditor.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
		textAfterEditor.editor.Rtf = (base.BaseObject as RoundingCard).TextZa;
		// Any exception from focusing the name box is swallowed, so ApplyControlSettings, which
		// runs over the whole control tree, is still reached.
		try
		{
			nameTextBox.Select();
		}
		catch
		{
		}
		ApplyControlSettings(Controls);
	}

	protected override bool SaveToObject()
	{
		bool flag = false;
		if (!base.SaveToObject())
		{
			return flag;
		}
		(base.BaseObject as RoundingCard).Nazev = nameTextBox.Text;
		(base.BaseObject as RoundingCard).Code = codeTextBox.Text;
		(base.BaseObject as RoundingCard).CisloDokladuRada_ID = numberSeriesPicker.SelectedId();
		(base.BaseObject as RoundingCard).Nadpis = titleTextBox.Text;
		(base.BaseObject as RoundingCard).Rounding = (ZaokrouhleniTypeEnum)roundingComboBox.SelectedIndex;
		(base.BaseObject as RoundingCard).DissolutionRounding = (RozpusteniZaokrouhleniTypeEnum)roundingDifferenceComboBox.SelectedIndex;
		(base.BaseObject as RoundingCard).TextPred = textBeforeEditor.editor.Rtf;
		(base.BaseObject as RoundingCard).TextZa = textAfterEditor.editor.Rtf;
		// Every property has already been overwritten by this point, so a failed Save leaves the
		// edited values on the object. The error text is built from the card's ErrorMessage, and
		// false is returned.
		if (!(base.BaseObject as RoundingCard).Save())
		{
			(base.BaseObject as RoundingCard).BaseApplication.ShowErrorMessage(string.Format(StringResources.Get(-1775824133), ((RoundingCard)BaseObject).ErrorMessage));
			return flag;
		}
		flag = true;
		return flag;
	}

	protected override void HandleKeyDown(object sender, KeyEventArgs e)
	{
		// Enter without Ctrl is kept from base.HandleKeyDown while either text tab is selected.
		// Ctrl+Enter, and any key while another tab is selected, still reach the base handler.
		if (textTabControl.GetSelectedTab() == textBeforeTabPage && !e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}
		if (textTabControl.GetSelectedTab() == textAfterTabPage && !e.Control && e.KeyCode == Keys.Return)
		{
			return;
		}
		base.HandleKeyDown(sender, e);
	}

	private void SelectNumberSeries(object sender, EventArgs e)
	{
		SelectNumberSeries();
	}

	private void SelectNumberSeries()
	{
		AgendaItemListModule module = new AgendaItemListModule((base.BaseObject as RoundingCard).BaseApplication);
		try
		{
			// The prefilter is added before RunStandalone. The picker is reloaded only when the
			// module returns true, and it uses the module's SelectedID.
			module.PreFilterExpressionList.Add(StringResources.Get(-1776135000));
			if (module.RunStandalone())
			{
				numberSeriesPicker.LoadFromDatabase((base.BaseObject as RoundingCard).BaseApplication.SQLServer.AgendaConnection, StringResources.Get(-1775863049), StringResources.Get(-1775815170), module.SelectedID);
			}
		}
		finally
		{
            module.Dispose();
		}
	}

	private void EditNumberSeries(object sender, EventArgs e)
	{
		EditNumberSeries();
	}

	private void EditNumberSeries()
	{
		NumberSeries numberSeries = new NumberSeries((base.BaseObject as RoundingCard).BaseApplication);
		try
		{
			// Edit receives the currently selected ID. On success, the picker reloads with
			// numberSeries.Id rather than the earlier selection.
			if (numberSeries.Edit(numberSeriesPicker.SelectedId()))
			{
				numberSeriesPicker.LoadFromDatabase((base.BaseObject as RoundingCard).BaseApplication.SQLServer.AgendaConnection, StringResources.Get(-1775863049), StringResources.Get(-1775815170), numberSeries.Id);
			}
		}
		finally
		{
            numberSeries.Dispose();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Detaches the two picker handlers that InitializeComponent attached, before the base
			// class disposes the controls.
			if (numberSeriesPicker != null)
			{
				numberSeriesPicker.RemoveClearRequested(EditNumberSeries);
			}
			if (numberSeriesPicker != null)
			{
				numberSeriesPicker.RemoveSelectionRequested(SelectNumberSeries);
			}
		}
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		mainTabControl = new GuardedTabControl();
		mainTabPage = new TabPage();
		textTabControl = new GuardedTabControl();
		textBeforeTabPage = new TabPage();
		textBeforeEditor = new NoteEditor();
		textAfterTabPage = new TabPage();
		textAfterEditor = new NoteEditor();
		roundingDifferenceLabel = new Label();
		roundingDifferenceComboBox = new ComboBox();
		roundingLabel = new Label();
		roundingComboBox = new ComboBox();
		titleLabel = new Label();
		titleTextBox = new TextBox();
		codeTextBox = new TextBox();
		codeLabel = new Label();
		numberSeriesPicker = new EntityPicker();
		numberSeriesLabel = new Label();
		settingsHeaderField = new IconTextField();
		nameLabel = new Label();
		nameTextBox = new TextBox();
		generalHeaderField = new IconTextField();
		mainTabControl.SuspendLayout();
		mainTabPage.SuspendLayout();
		textTabControl.SuspendLayout();
		textBeforeTabPage.SuspendLayout();
		textAfterTabPage.SuspendLayout();
		SuspendLayout();
		mainTabControl.Controls.Add(mainTabPage);
		mainTabControl.Dock = DockStyle.Fill;
		mainTabControl.ItemSize = new Size(58, 1);
		mainTabControl.Location = new Point(0, 25);
		mainTabControl.Name = StringResources.Get(-1775813084);
		mainTabControl.SetSelectedIndex(0);
		mainTabControl.SetSelectionEnabled(false);
		mainTabControl.Size = new Size(971, 620);
		mainTabControl.TabIndex = 4;
		mainTabPage.BackColor = SystemColors.Control;
		mainTabPage.Controls.Add(textTabControl);
		mainTabPage.Controls.Add(roundingDifferenceLabel);
		mainTabPage.Controls.Add(roundingDifferenceComboBox);
		mainTabPage.Controls.Add(roundingLabel);
		mainTabPage.Controls.Add(roundingComboBox);
		mainTabPage.Controls.Add(titleLabel);
		mainTabPage.Controls.Add(titleTextBox);
		mainTabPage.Controls.Add(codeTextBox);
		mainTabPage.Controls.Add(codeLabel);
		mainTabPage.Controls.Add(numberSeriesPicker);
		mainTabPage.Controls.Add(numberSeriesLabel);
		mainTabPage.Controls.Add(settingsHeaderField);
		mainTabPage.Controls.Add(nameLabel);
		mainTabPage.Controls.Add(nameTextBox);
		mainTabPage.Controls.Add(generalHeaderField);
		mainTabPage.Location = new Point(4, 5);
		mainTabPage.Name = StringResources.Get(-1775773601);
		mainTabPage.Padding = new Padding(3);
		mainTabPage.Size = new Size(963, 611);
		mainTabPage.TabIndex = 0;
		mainTabPage.Text = StringResources.Get(-1775773617);
		textTabControl.Controls.Add(textBeforeTabPage);
		textTabControl.Controls.Add(textAfterTabPage);
		textTabControl.Location = new Point(16, 216);
		textTabControl.Name = StringResources.Get(-1776134274);
		textTabControl.SetSelectedIndex(0);
		textTabControl.SetSelectionEnabled(true);
		textTabControl.Size = new Size(936, 381);
		textTabControl.TabIndex = 143;
		textBeforeTabPage.BackColor = SystemColors.Control;
		textBeforeTabPage.Controls.Add(textBeforeEditor);
		textBeforeTabPage.Location = new Point(4, 24);
		textBeforeTabPage.Name = StringResources.Get(-1776061122);
		textBeforeTabPage.Padding = new Padding(3);
		textBeforeTabPage.Size = new Size(928, 353);
		textBeforeTabPage.TabIndex = 0;
		textBeforeTabPage.Text = StringResources.Get(-1776061137);
		textBeforeEditor.SetSource(null);
		textBeforeEditor.Dock = DockStyle.Fill;
		textBeforeEditor.SetLocked(false);
		textBeforeEditor.Location = new Point(3, 3);
		textBeforeEditor.Name = StringResources.Get(-1776060944);
		textBeforeEditor.Size = new Size(922, 347);
		textBeforeEditor.TabIndex = 1;
		textAfterTabPage.BackColor = SystemColors.Control;
		textAfterTabPage.Controls.Add(textAfterEditor);
		textAfterTabPage.Location = new Point(4, 24);
		textAfterTabPage.Name = StringResources.Get(-1776060946);
		textAfterTabPage.Padding = new Padding(3);
		textAfterTabPage.Size = new Size(928, 353);
		textAfterTabPage.TabIndex = 1;
		textAfterTabPage.Text = StringResources.Get(-1776060975);
		textAfterEditor.SetSource(null);
		textAfterEditor.Dock = DockStyle.Fill;
		textAfterEditor.SetLocked(false);
		textAfterEditor.Location = new Point(3, 3);
		textAfterEditor.Name = StringResources.Get(-1776061016);
		textAfterEditor.Size = new Size(922, 347);
		textAfterEditor.TabIndex = 2;
		roundingDifferenceLabel.AutoSize = true;
		roundingDifferenceLabel.Location = new Point(48, 181);
		roundingDifferenceLabel.Name = StringResources.Get(-1775854258);
		roundingDifferenceLabel.Size = new Size(136, 15);
		roundingDifferenceLabel.TabIndex = 141;
		roundingDifferenceLabel.Text = StringResources.Get(-1775854289);
		roundingDifferenceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		roundingDifferenceComboBox.FormattingEnabled = true;
		ComboBox.ObjectCollection items = roundingDifferenceComboBox.Items;
		object[] array = new object[3];
		array[0] = StringResources.Get(-1775854888);
		array[1] = StringResources.Get(-1775854917);
		array[2] = StringResources.Get(-1775854955);
		items.AddRange(array);
		roundingDifferenceComboBox.Location = new Point(187, 178);
		roundingDifferenceComboBox.Name = StringResources.Get(-1775854232);
		roundingDifferenceComboBox.Size = new Size(208, 23);
		roundingDifferenceComboBox.TabIndex = 140;
		roundingLabel.AutoSize = true;
		roundingLabel.Location = new Point(13, 151);
		roundingLabel.Name = StringResources.Get(-1776048806);
		roundingLabel.Size = new Size(15, 15);
		roundingLabel.TabIndex = 135;
		roundingLabel.Text = StringResources.Get(-1775815831);
		roundingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		roundingComboBox.FormattingEnabled = true;
		ComboBox.ObjectCollection items2 = roundingComboBox.Items;
		object[] array2 = new object[4];
		array2[0] = StringResources.Get(-1775854088);
		array2[1] = StringResources.Get(-1775854126);
		array2[2] = StringResources.Get(-1775854142);
		array2[3] = StringResources.Get(-1775854160);
		items2.AddRange(array2);
		roundingComboBox.Location = new Point(187, 148);
		roundingComboBox.Name = StringResources.Get(-1775854162);
		roundingComboBox.Size = new Size(208, 23);
		roundingComboBox.TabIndex = 134;
		titleLabel.AutoSize = true;
		titleLabel.Location = new Point(94, 121);
		titleLabel.Name = StringResources.Get(-1776061971);
		titleLabel.Size = new Size(90, 15);
		titleLabel.TabIndex = 133;
		titleLabel.Text = StringResources.Get(-1775971004);
		titleTextBox.Location = new Point(187, 118);
		titleTextBox.MaxLength = 50;
		titleTextBox.Name = StringResources.Get(-1776062378);
		titleTextBox.Size = new Size(238, 23);
		titleTextBox.TabIndex = 132;
		codeTextBox.Location = new Point(491, 30);
		codeTextBox.MaxLength = 10;
		codeTextBox.Name = StringResources.Get(-1775810578);
		codeTextBox.Size = new Size(52, 23);
		codeTextBox.TabIndex = 38;
		codeLabel.AutoSize = true;
		codeLabel.Location = new Point(416, 33);
		codeLabel.Name = StringResources.Get(-1775810563);
		codeLabel.Size = new Size(72, 15);
		codeLabel.TabIndex = 37;
		codeLabel.Text = StringResources.Get(-1775833561);
		numberSeriesPicker.AllowEdit(false);
		numberSeriesPicker.Font = new Font(StringResources.Get(-1775816343), 9f);
		numberSeriesPicker.Location = new Point(187, 88);
		numberSeriesPicker.MaximumSize = new Size(2333, 23);
		numberSeriesPicker.MaxLength(32767);
		numberSeriesPicker.Name = StringResources.Get(-1776134303);
		numberSeriesPicker.EditBackColor(Color.FromArgb(255, 255, 225));
		numberSeriesPicker.Size = new Size(239, 23);
		numberSeriesPicker.TabIndex = 1;
		numberSeriesPicker.EmptyTooltip(StringResources.Get(-1775821986));
		numberSeriesPicker.SelectedTooltip(StringResources.Get(-1775822043));
		numberSeriesPicker.ClearTooltip(null);
		numberSeriesPicker.AddSelectionRequested(SelectNumberSeries);
		numberSeriesPicker.AddClearRequested(EditNumberSeries);
		numberSeriesLabel.AutoSize = true;
		numberSeriesLabel.Location = new Point(17, 91);
		numberSeriesLabel.Name = StringResources.Get(-1775820265);
		numberSeriesLabel.Size = new Size(167, 15);
		numberSeriesLabel.TabIndex = 34;
		numberSeriesLabel.Text = StringResources.Get(-1776134329);
		settingsHeaderField.SetText(StringResources.Get(-1775910349));
		settingsHeaderField.Location = new Point(7, 65);
		settingsHeaderField.Name = StringResources.Get(-1775887146);
		settingsHeaderField.Size = new Size(945, 21);
		settingsHeaderField.TabIndex = 33;
		settingsHeaderField.TabStop = false;
		nameLabel.AutoSize = true;
		nameLabel.Location = new Point(21, 33);
		nameLabel.Name = StringResources.Get(-1775822361);
		nameLabel.Size = new Size(83, 15);
		nameLabel.TabIndex = 32;
		nameLabel.Text = StringResources.Get(-1776135722);
		nameTextBox.Location = new Point(107, 30);
		nameTextBox.MaxLength = 50;
		nameTextBox.Name = StringResources.Get(-1775822347);
		nameTextBox.Size = new Size(297, 23);
		nameTextBox.TabIndex = 0;
		generalHeaderField.SetText(StringResources.Get(-1776135844));
		generalHeaderField.Location = new Point(7, 7);
		generalHeaderField.Name = StringResources.Get(-1775819807);
		generalHeaderField.Size = new Size(945, 21);
		generalHeaderField.TabIndex = 2;
		generalHeaderField.TabStop = false;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(971, 645);
		base.Controls.Add(mainTabControl);
		Name = StringResources.Get(-1776134398);
		Text = StringResources.Get(-1776134398);
		base.Controls.SetChildIndex(mainTabControl, 0);
		mainTabControl.ResumeLayout(false);
		mainTabPage.ResumeLayout(false);
		mainTabPage.PerformLayout();
		textTabControl.ResumeLayout(false);
		textBeforeTabPage.ResumeLayout(false);
		textAfterTabPage.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
