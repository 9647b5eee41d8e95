/*
 * Dialog that lists the rows of an IdListSelector's BindList in one read-only column, and lets the
 * user delete the current row, clear all rows, confirm or cancel. BaseObject must be set before
 * the form loads, because HandleLoad calls RefreshView, which reads the caption, info text and
 * warning text from it and binds the grid. DeleteCurrent and ClearRows call UpdateButtons and then
 * RaiseSelectionChanged. OK saves the selection through SaveSelection before closing with
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal class RecordListDialog : Form {
	private System.ComponentModel.IContainer components;

	protected ToolStrip MainToolStrip;
	protected ToolStripButton OkButton;
	protected new ToolStripButton CancelButton;
	protected ToolStripButton ApplyButton;
	protected ToolStripButton DeleteButton;
	private Panel InfoAndSelection_Panel;
	private Panel DataGridViewContainer_Panel;
	private DataGridView BaseObjectsList_dataGridView;
	protected ToolStripButton ClearButton;
	private Label Info_Label;
	private Panel WarningAndAction_Panel;
	private Label NonExistentIDWarning_Label;
	private PictureBox WarningImage_PictureBox1;
	private DataGridViewTextBoxColumn BaseObjectDetails1_DataGridViewTextBoxColumn;
	private PictureBox InfoImage_PictureBox3;
	private IdListSelector baseObject;

	public RecordListDialog()
	{
		InitializeComponent();
	}

	public IdListSelector BaseObject
	{
		get { return baseObject; }
		set { baseObject = value; }
	}

	/// <summary>
	/// Empties the bound table, has the selector reload it, then rebinds the view. This assumes
	/// BindList.DataSource is a DataTable; otherwise the cast throws.
	/// </summary>
	public void RebuildList()
	{
		((DataTable)BaseObject.BindList.DataSource).Rows.Clear();

		BaseObject.LoadSelection();
		RefreshView();

		BaseObject.RaiseSelectionChanged();
	}

	protected virtual void RefreshView()
	{
		Text = BaseObject.WindowCaption;

		Info_Label.Text = BaseObject.InfoText;
		InfoAndSelection_Panel.Visible = !string.IsNullOrEmpty(BaseObject.InfoText);

		// The warning panel appears only when the selector flags a nonexistent ID and also has a
		// non-empty message to show.
		WarningAndAction_Panel.Visible = BaseObject.IsNonExistentID == true && !string.IsNullOrEmpty(BaseObject.NonExistentIDWarningMessage);
		NonExistentIDWarning_Label.Text = BaseObject.NonExistentIDWarningMessage;

		// Columns are not generated from the data, so the single designer column, bound to
		// BaseObjectDetails, is the only one shown.
		BaseObjectsList_dataGridView.AutoGenerateColumns = false;
		BaseObjectsList_dataGridView.DataSource = BaseObject.BindList;
		UpdateButtons();
	}

	/// <summary>
	/// Saves the selection and returns true. Overrides may return false to keep the dialog open,
	/// since AcceptDialog then returns without setting DialogResult.
	/// </summary>
	protected virtual bool ValidateInput()
	{
		BaseObject.SaveSelection();

		return true;
	}

	protected virtual void UpdateButtons()
	{
		// Delete and Clear stay disabled while the list has no rows.
		bool objectsAvailable = BaseObject.BindList.Count > 0;
		DeleteButton.Enabled = objectsAvailable;
		ClearButton.Enabled = objectsAvailable;
	}

	protected virtual void OnApplyClick(object sender, EventArgs e)
	{
		ApplyChanges();
	}

	protected virtual void ApplyChanges()
	{
	}

	protected virtual void OnDeleteClick(object sender, EventArgs e)
	{
		DeleteCurrent();
	}

	protected virtual void DeleteCurrent()
	{
		BaseObject.BindList.RemoveCurrent();
		UpdateButtons();

		BaseObject.RaiseSelectionChanged();
	}

	protected virtual void HandleLoad(object sender, EventArgs e)
	{
		// Skips binding while the form is hosted in the designer.
		if (DesignMode == false)
		{
			RefreshView();
		}
	}

	protected virtual void OnClearClick(object sender, EventArgs e)
	{
		ClearRows();
	}

	protected virtual void ClearRows()
	{
		((DataTable)BaseObject.BindList.DataSource).Rows.Clear();

		UpdateButtons();
		BaseObject.RaiseSelectionChanged();
	}

	protected virtual void OnOkClick(object sender, EventArgs e)
	{
		AcceptDialog();
	}

	protected virtual void AcceptDialog()
	{
		if (ValidateInput() == false)
		{
			return;
		}

		DialogResult = DialogResult.OK;
	}

	protected virtual void OnCancelClick(object sender, EventArgs e)
	{
		CancelDialog();
	}

	protected virtual void CancelDialog()
	{
		DialogResult = DialogResult.Cancel;
	}

	protected void HandleKeyDown(object sender, KeyEventArgs e)
	{
		// Enter, with or without Ctrl, clicks OK. Because KeyPreview is on, the form gets the key
		// before the focused control does.
		if (e.KeyCode == Keys.Return || (e.Control == true && e.KeyCode == Keys.Return))
		{
			OkButton.PerformClick();
		}

		if (e.KeyCode == Keys.Escape)
		{
			CancelButton.PerformClick();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (OkButton != null)
				OkButton.Click -= OnOkClick;

			if (CancelButton != null)
				CancelButton.Click -= OnCancelClick;

			if (ApplyButton != null)
				ApplyButton.Click -= OnApplyClick;

			if (DeleteButton != null)
				DeleteButton.Click -= OnDeleteClick;

			if (ClearButton != null)
				ClearButton.Click -= OnClearClick;

			if (this != null)
				Load -= HandleLoad;

			if (this != null)
				KeyDown -= HandleKeyDown;
		}

		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListDialog));
		MainToolStrip = new ToolStrip();
		OkButton = new ToolStripButton();
		CancelButton = new ToolStripButton();
		ApplyButton = new ToolStripButton();
		DeleteButton = new ToolStripButton();
		ClearButton = new ToolStripButton();
		InfoAndSelection_Panel = new Panel();
		Info_Label = new Label();
		InfoImage_PictureBox3 = new PictureBox();
		DataGridViewContainer_Panel = new Panel();
		BaseObjectsList_dataGridView = new DataGridView();
		BaseObjectDetails1_DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
		WarningAndAction_Panel = new Panel();
		WarningImage_PictureBox1 = new PictureBox();
		NonExistentIDWarning_Label = new Label();
		MainToolStrip.SuspendLayout();
		InfoAndSelection_Panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)InfoImage_PictureBox3).BeginInit();
		DataGridViewContainer_Panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)BaseObjectsList_dataGridView).BeginInit();
		WarningAndAction_Panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)WarningImage_PictureBox1).BeginInit();
		SuspendLayout();
		//ToolStrip1
		MainToolStrip.Items.AddRange(new ToolStripItem[] {
			OkButton,
			CancelButton,
			ApplyButton,
			DeleteButton,
			ClearButton
		});
		MainToolStrip.Location = new Point(0, 0);
		MainToolStrip.Name = "ToolStrip1";
		MainToolStrip.Size = new Size(681, 25);
		MainToolStrip.TabIndex = 0;
		MainToolStrip.Text = "ToolStrip";
		//DelistResume_ToolStripButton1
		OkButton.AutoToolTip = false;
		OkButton.Image = (Image)resources.GetObject("DelistResume_ToolStripButton1.Image");
		OkButton.ImageTransparentColor = Color.Magenta;
		OkButton.Name = "DelistResume_ToolStripButton1";
		OkButton.Size = new Size(43, 22);
		OkButton.Text = "LocRes.Resume_ToolStripButton1.Text";
		OkButton.Click += OnOkClick;
		//Cancel_ToolStripButton1
		CancelButton.AutoToolTip = false;
		CancelButton.Image = (Image)resources.GetObject("Cancel_ToolStripButton1.Image");
		CancelButton.ImageTransparentColor = Color.Magenta;
		CancelButton.Name = "Cancel_ToolStripButton1";
		CancelButton.Size = new Size(51, 22);
		CancelButton.Text = "LocCommon.Cancel_Label.Text";
		CancelButton.Click += OnCancelClick;
		//Reset_ToolStripButton1
		ApplyButton.AutoToolTip = false;
		ApplyButton.Image = (Image)resources.GetObject("Reset_ToolStripButton1.Image");
		ApplyButton.ImageTransparentColor = Color.Magenta;
		ApplyButton.Name = "Reset_ToolStripButton1";
		ApplyButton.Size = new Size(58, 22);
		ApplyButton.Text = "Common_Reset";
		ApplyButton.ToolTipText = "LocRes.BaseObjectSelectForm_ResetButtonTooltip";
		ApplyButton.Click += OnApplyClick;
		//Delete_ToolStripButton1
		DeleteButton.AutoToolTip = false;
		DeleteButton.Image = (Image)resources.GetObject("Delete_ToolStripButton1.Image");
		DeleteButton.ImageTransparentColor = Color.Magenta;
		DeleteButton.Name = "Delete_ToolStripButton1";
		DeleteButton.Size = new Size(70, 22);
		DeleteButton.Text = "LocCommon.Delete_Label.Text";
		DeleteButton.ToolTipText = "LocRes.BaseObjectSelectForm_DeleteButtonTooltip";
		DeleteButton.Click += OnDeleteClick;
		//Resume_ToolStripButton1
		ClearButton.AutoToolTip = false;
		ClearButton.Image = (Image)resources.GetObject("Resume_ToolStripButton1.Image");
		ClearButton.ImageTransparentColor = Color.Magenta;
		ClearButton.Name = "Resume_ToolStripButton1";
		ClearButton.Size = new Size(90, 22);
		ClearButton.Text = "LocCommon.Resume_Label.Text";
		ClearButton.ToolTipText = "LocRes.BaseObjectSelectForm_ResumeButtonTooltip";
		ClearButton.Click += OnClearClick;
		//InfoAndSelection_Panel
		InfoAndSelection_Panel.BackColor = Color.WhiteSmoke;
		InfoAndSelection_Panel.Controls.Add(Info_Label);
		InfoAndSelection_Panel.Controls.Add(InfoImage_PictureBox3);
		InfoAndSelection_Panel.Dock = DockStyle.Top;
		InfoAndSelection_Panel.Location = new Point(0, 25);
		InfoAndSelection_Panel.Name = "InfoAndSelection_Panel";
		InfoAndSelection_Panel.Size = new Size(681, 50);
		InfoAndSelection_Panel.TabIndex = 1;
		//Info_Label
		Info_Label.Dock = DockStyle.Fill;
		Info_Label.Location = new Point(23, 0);
		Info_Label.Name = "Info_Label";
		Info_Label.Padding = new Padding(5, 6, 0, 0);
		Info_Label.Size = new Size(658, 50);
		Info_Label.TabIndex = 1;
		Info_Label.Text = "Common_Info";
		//InfoImage_PictureBox3
		InfoImage_PictureBox3.Dock = DockStyle.Left;
		InfoImage_PictureBox3.Image = (Image)resources.GetObject("InfoImage_PictureBox3.Image");
		InfoImage_PictureBox3.Location = new Point(0, 0);
		InfoImage_PictureBox3.Name = "InfoImage_PictureBox3";
		InfoImage_PictureBox3.Padding = new Padding(7, 5, 0, 0);
		InfoImage_PictureBox3.Size = new Size(23, 50);
		InfoImage_PictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
		InfoImage_PictureBox3.TabIndex = 0;
		InfoImage_PictureBox3.TabStop = false;
		//DataGridViewContainer_Panel
		DataGridViewContainer_Panel.Controls.Add(BaseObjectsList_dataGridView);
		DataGridViewContainer_Panel.Dock = DockStyle.Fill;
		DataGridViewContainer_Panel.Location = new Point(0, 75);
		DataGridViewContainer_Panel.Name = "DataGridViewContainer_Panel";
		DataGridViewContainer_Panel.Size = new Size(681, 291);
		DataGridViewContainer_Panel.TabIndex = 2;
		//BaseObjectsList_dataGridView
		BaseObjectsList_dataGridView.AllowUserToAddRows = false;
		BaseObjectsList_dataGridView.AllowUserToDeleteRows = false;
		BaseObjectsList_dataGridView.AllowUserToResizeColumns = false;
		BaseObjectsList_dataGridView.AllowUserToResizeRows = false;
		BaseObjectsList_dataGridView.BackgroundColor = Color.White;
		BaseObjectsList_dataGridView.BorderStyle = BorderStyle.None;
		BaseObjectsList_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		BaseObjectsList_dataGridView.ColumnHeadersVisible = false;
		BaseObjectsList_dataGridView.Columns.AddRange(new DataGridViewColumn[] { BaseObjectDetails1_DataGridViewTextBoxColumn });
		BaseObjectsList_dataGridView.Dock = DockStyle.Fill;
		BaseObjectsList_dataGridView.GridColor = Color.White;
		BaseObjectsList_dataGridView.Location = new Point(0, 0);
		BaseObjectsList_dataGridView.MultiSelect = false;
		BaseObjectsList_dataGridView.Name = "BaseObjectsList_dataGridView";
		BaseObjectsList_dataGridView.ReadOnly = true;
		BaseObjectsList_dataGridView.RowHeadersVisible = false;
		BaseObjectsList_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		BaseObjectsList_dataGridView.Size = new Size(681, 291);
		BaseObjectsList_dataGridView.TabIndex = 12;
		//BaseObjectDetails1_DataGridViewTextBoxColumn
		BaseObjectDetails1_DataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		BaseObjectDetails1_DataGridViewTextBoxColumn.DataPropertyName = "BaseObjectDetails";
		BaseObjectDetails1_DataGridViewTextBoxColumn.HeaderText = "LocRes.BaseObjectSelectForm_ColumnHeader";
		BaseObjectDetails1_DataGridViewTextBoxColumn.Name = "BaseObjectDetails1_DataGridViewTextBoxColumn";
		BaseObjectDetails1_DataGridViewTextBoxColumn.ReadOnly = true;
		//WarningAndAction_Panel
		WarningAndAction_Panel.BackColor = Color.WhiteSmoke;
		WarningAndAction_Panel.Controls.Add(WarningImage_PictureBox1);
		WarningAndAction_Panel.Controls.Add(NonExistentIDWarning_Label);
		WarningAndAction_Panel.Dock = DockStyle.Bottom;
		WarningAndAction_Panel.Location = new Point(0, 366);
		WarningAndAction_Panel.Name = "WarningAndAction_Panel";
		WarningAndAction_Panel.Size = new Size(681, 33);
		WarningAndAction_Panel.TabIndex = 3;
		//WarningImage_PictureBox1
		WarningImage_PictureBox1.Image = (Image)resources.GetObject("BadImage_PictureBox2.Image");
		WarningImage_PictureBox1.Location = new Point(7, 7);
		WarningImage_PictureBox1.Name = "WarningImage_PictureBox1";
		WarningImage_PictureBox1.Size = new Size(16, 16);
		WarningImage_PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
		WarningImage_PictureBox1.TabIndex = 46;
		WarningImage_PictureBox1.TabStop = false;
		//NonExistentIDWarning_Label
		NonExistentIDWarning_Label.AutoSize = true;
		NonExistentIDWarning_Label.Location = new Point(30, 9);
		NonExistentIDWarning_Label.Name = "NonExistentIDWarning_Label";
		NonExistentIDWarning_Label.Size = new Size(15, 15);
		NonExistentIDWarning_Label.TabIndex = 1;
		NonExistentIDWarning_Label.Text = "Common_Info";
		//BaseObjectSelectForm
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(681, 399);
		Controls.Add(DataGridViewContainer_Panel);
		Controls.Add(WarningAndAction_Panel);
		Controls.Add(InfoAndSelection_Panel);
		Controls.Add(MainToolStrip);
		Font = new Font("Segoe UI", 9f);
		Icon = (Icon)resources.GetObject("$this.Icon");
		KeyPreview = true;
		MinimizeBox = false;
		Name = "BaseObjectSelectForm";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "BaseObjectSelectForm";
		Load += HandleLoad;
		KeyDown += HandleKeyDown;
		MainToolStrip.ResumeLayout(false);
		MainToolStrip.PerformLayout();
		InfoAndSelection_Panel.ResumeLayout(false);
		InfoAndSelection_Panel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)InfoImage_PictureBox3).EndInit();
		DataGridViewContainer_Panel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)BaseObjectsList_dataGridView).EndInit();
		WarningAndAction_Panel.ResumeLayout(false);
		WarningAndAction_Panel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)WarningImage_PictureBox1).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
