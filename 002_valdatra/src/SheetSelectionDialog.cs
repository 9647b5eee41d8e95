/*
 * Shows a modal picker for a sheet and, optionally, a group, driven by a SheetSelector the caller
 * assigns to BaseObject before showing the form. On Load, LoadData copies captions, info text,
 * both lists and the enable and visibility flags from BaseObject into the controls. OK writes the
 * chosen IDs back into that same object and closes with DialogResult.OK. Cancel closes without
 * writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
/// <summary>
/// 工作表与分组选择对话框
/// </summary>
internal sealed class SheetSelectionDialog : Form
{
	private IContainer components;
	private ToolStrip toolStrip;
	private ToolStripButton okButton;
	private ToolStripButton cancelButton;
	private Panel contentPanel;
	private GroupBox groupBox;
	private ComboBox groupComboBox;
	private GroupBox sheetBox;
	private ComboBox sheetComboBox;
	private Label infoLabel;
	private IconTextField headerField;
	private IconTextField selectField;
	/// <summary>
	/// Serves as both input and output: it is read when the form loads and written on OK, so the
	/// caller reads its result from the same instance.
	/// </summary>
	private SheetSelector baseObject;
	/// <summary>
	/// 选择对象
	/// </summary>
	public SheetSelector BaseObject
	{
		get
		{
			return baseObject;
		}
		set
		{
			baseObject = value;
		}
	}
	/// <summary>
	/// 拾取附加数据页面
	/// </summary>
	public SheetSelectionDialog()
	{
		InitializeComponent();
	}
	private bool LoadData()
	{
		Text = StringResources.hic(-1776012125);
		groupBox.Text = BaseObject.SelectGroupCaption;
		sheetBox.Text = BaseObject.SelectSheetCaption;
		infoLabel.Text = BaseObject.InfoText;
		// An empty or null SelectCaption falls back to a resource string.
		selectField.SetText(string.IsNullOrEmpty(BaseObject.SelectCaption) ? StringResources.hic(-1776012144) : BaseObject.SelectCaption);
		sheetComboBox.DataSource = BaseObject.SheetList;
		sheetComboBox.DisplayMember = StringResources.hic(-1775815170);
		sheetComboBox.ValueMember = StringResources.hic(-1775816048);
		groupComboBox.DataSource = BaseObject.GroupList;
		// Both combo boxes bind to the same display and value member names, so sheet and group
		// items must expose the same properties.
		groupComboBox.DisplayMember = StringResources.hic(-1775815170);
		groupComboBox.ValueMember = StringResources.hic(-1775816048);
		// Disabling only locks a combo box. Hiding removes its whole group box. In both cases
		// ApplySelection still reads its SelectedValue.
		sheetComboBox.Enabled = !BaseObject.DisableSheet;
		groupComboBox.Enabled = !BaseObject.DisableGroup;
		sheetBox.Visible = !BaseObject.HideSheet;
		groupBox.Visible = !BaseObject.HideGroup;
		return true;
	}
	/// <summary>
	/// 设置返回的值。
	/// </summary>
	/// <returns></returns>
	private bool ApplySelection()
	{
		// SelectedValue is unboxed straight to Guid, so the sheet list needs a selected item whose
		// value member is a Guid. A sheet without groups leaves the group's SelectedValue null,
		// and the group is then Guid.Empty.
		BaseObject.SelectedSheetID = (Guid)sheetComboBox.SelectedValue;
		BaseObject.SelectedGroupID = (Guid?)groupComboBox.SelectedValue ?? Guid.Empty;
		return true;
	}
	private void OkButton_Click(object sender, EventArgs e)
	{
		Confirm();
	}
	/// <summary>
	/// 完成选择数据。
	/// </summary>
	private void Confirm()
	{
		toolStrip.Select();
		// ApplySelection always returns true, so OK always closes the dialog.
		if (ApplySelection())
		{
			// Assigning DialogResult on a modal form closes it.
			DialogResult = DialogResult.OK;
		}
	}
	private void CancelButton_Click(object sender, EventArgs e)
	{
		CancelSelection();
	}
	/// <summary>
	/// 不选取数据
	/// </summary>
	private void CancelSelection()
	{
		DialogResult = DialogResult.Cancel;
	}
	private void Form_Load(object sender, EventArgs e)
	{
		// The result is ignored.
		bool flag = LoadData();
	}
	private void Form_Shown(object sender, EventArgs e)
	{
		Application.DoEvents();
	}
	/// <summary>
	/// Detaches the handlers attached in InitializeComponent, then disposes the designer
	/// components.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (okButton != null)
			{
				okButton.Click -= OkButton_Click;
			}
			if (cancelButton != null)
			{
				cancelButton.Click -= CancelButton_Click;
			}
			if (this != null)
			{
				Load -= Form_Load;
			}
			if (this != null)
			{
				Shown -= Form_Shown;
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SheetSelectionDialog));
		toolStrip = new ToolStrip();
		okButton = new ToolStripButton();
		cancelButton = new ToolStripButton();
		contentPanel = new Panel();
		groupBox = new GroupBox();
		groupComboBox = new ComboBox();
		sheetBox = new GroupBox();
		sheetComboBox = new ComboBox();
		infoLabel = new Label();
		selectField = new IconTextField();
		headerField = new IconTextField();
		toolStrip.SuspendLayout();
		contentPanel.SuspendLayout();
		groupBox.SuspendLayout();
		sheetBox.SuspendLayout();
		SuspendLayout();
		toolStrip.Items.AddRange(new ToolStripItem[] { okButton, cancelButton });
		toolStrip.Location = new Point(0, 0);
		toolStrip.Name = StringResources.hic(-1775814692);
		toolStrip.Size = new Size(450, 25);
		toolStrip.TabIndex = 0;
		toolStrip.Text = StringResources.hic(-1775814719);
		okButton.Image = (Image)resources.GetObject(StringResources.hic(-1775814722));
		okButton.ImageTransparentColor = Color.Magenta;
		okButton.Name = StringResources.hic(-1775814740);
		okButton.Size = new Size(43, 22);
		okButton.Text = StringResources.hic(-1775814768);
		okButton.Click += OkButton_Click;
		cancelButton.Image = (Image)resources.GetObject(StringResources.hic(-1775814759));
		cancelButton.ImageTransparentColor = Color.Magenta;
		cancelButton.Name = StringResources.hic(-1775815053);
		cancelButton.Size = new Size(62, 22);
		cancelButton.Text = StringResources.hic(-1775815069);
		cancelButton.Click += CancelButton_Click;
		contentPanel.Controls.Add(selectField);
		contentPanel.Controls.Add(groupBox);
		contentPanel.Controls.Add(sheetBox);
		contentPanel.Controls.Add(infoLabel);
		contentPanel.Controls.Add(headerField);
		contentPanel.Dock = DockStyle.Fill;
		contentPanel.Location = new Point(0, 25);
		contentPanel.Name = StringResources.hic(-1775820958);
		contentPanel.Size = new Size(450, 246);
		contentPanel.TabIndex = 1;
		groupBox.Controls.Add(groupComboBox);
		groupBox.Location = new Point(19, 171);
		groupBox.Name = StringResources.hic(-1776012154);
		groupBox.Size = new Size(418, 62);
		groupBox.TabIndex = 5;
		groupBox.TabStop = false;
		groupBox.Text = StringResources.hic(-1775797925);
		groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		groupComboBox.FormattingEnabled = true;
		groupComboBox.Location = new Point(14, 23);
		groupComboBox.Name = StringResources.hic(-1776012151);
		groupComboBox.Size = new Size(392, 23);
		groupComboBox.TabIndex = 1;
		sheetBox.Controls.Add(sheetComboBox);
		sheetBox.Location = new Point(19, 100);
		sheetBox.Name = StringResources.hic(-1776011400);
		sheetBox.Size = new Size(418, 62);
		sheetBox.TabIndex = 4;
		sheetBox.TabStop = false;
		sheetBox.Text = StringResources.hic(-1775792213);
		sheetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		sheetComboBox.FormattingEnabled = true;
		sheetComboBox.Location = new Point(14, 23);
		sheetComboBox.Name = StringResources.hic(-1776011413);
		sheetComboBox.Size = new Size(392, 23);
		sheetComboBox.TabIndex = 0;
		infoLabel.Location = new Point(19, 37);
		infoLabel.Name = StringResources.hic(-1775807686);
		infoLabel.Size = new Size(418, 35);
		infoLabel.TabIndex = 3;
		infoLabel.Text = StringResources.hic(-1775815831);
		selectField.SetText(StringResources.hic(-1775815831));
		selectField.Location = new Point(14, 77);
		selectField.Name = StringResources.hic(-1776011430);
		selectField.Size = new Size(422, 21);
		selectField.TabIndex = 6;
		selectField.TabStop = false;
		headerField.SetText(StringResources.hic(-1775814665));
		headerField.Location = new Point(14, 14);
		headerField.Name = StringResources.hic(-1775810679);
		headerField.Size = new Size(422, 21);
		headerField.TabIndex = 2;
		headerField.TabStop = false;
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(450, 271);
		Controls.Add(contentPanel);
		Controls.Add(toolStrip);
		Font = new Font(StringResources.hic(-1775816343), 9f);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject(StringResources.hic(-1775815097));
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringResources.hic(-1776011468);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringResources.hic(-1776011468);
		Load += Form_Load;
		Shown += Form_Shown;
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		contentPanel.ResumeLayout(false);
		groupBox.ResumeLayout(false);
		sheetBox.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
