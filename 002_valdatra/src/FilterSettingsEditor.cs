/*
 * Lets the user view and change the settings of a report filter held in BaseObject as a
 * ReportFilter. SetFormCaption copies each filter value into its control, and CanAccept copies the
 * control values back once the base check passes. Each criterion has a "use" check box. Its
 * CheckedChanged handler calls OnShown, which enables that criterion's controls only while the box
 * is ticked. The order picker is loaded from the agenda connection by record id. It can be
 * refilled after the user picks an order in a selection form or edits the current one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using valdatra;
using Pub=valdatra;

internal sealed class FilterSettingsEditor:BaseDialogForm
{
	#region KONSTANTY

	/// <summary>
	/// Table and column names passed to every LoadFromDatabase call that fills the order picker, in
	/// SetFormCaption and in both picker handlers.
	/// </summary>
	private const string ZakazkaTable = "Zakazka";
	private const string ZakazkaZkratka = "Zkratka";

	#endregion

	#region ATRIBUTY

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.CheckBox cbPopis;
	private System.Windows.Forms.CheckBox cbPopisNegace;
	private System.Windows.Forms.TextBox tbPopis;
	private System.Windows.Forms.CheckBox cbUsePopis;
	private IconTextField ioHeader1;
	private System.Windows.Forms.CheckBox cbNevyrizene;
	private System.Windows.Forms.CheckBox cbZakazkaNegace;
	private EntityPicker cbZakazka;
	private System.Windows.Forms.CheckBox cbUseZakazka;
	private System.Windows.Forms.CheckBox cbUseState;
	private DocumentStateSelector cbState;
	private System.Windows.Forms.CheckBox cbStateNegace;
	private System.Windows.Forms.ComboBox cbUserLock;
	private System.Windows.Forms.CheckBox cbUseUserLock;
	private System.Windows.Forms.CheckBox cbFlagKomentarNegace;
	private System.Windows.Forms.ComboBox cbFlagKomentar;
	private System.Windows.Forms.CheckBox cbUseFlagKomentar;
	/// <summary>
	/// Starts true and is cleared at the end of the first SetFormCaption, so the state selector's
	/// document type and the comment flag items are set up only on the first call.
	/// </summary>
	private bool PRVYKROK_IsComplete = true;

	#endregion

	#region ABSTRAKTNÍ METODY, PROTECTED

	#endregion

	#region KONSTUKTORY

	public FilterSettingsEditor() : base()
	{
		InitializeComponent();
	}

	#endregion

	#region NADEFINOVANÉ METODY
	/// <summary>
	/// Before the first OnShown call, the check boxes already hold the filter's values, so the
	/// enabled states match the loaded filter.
	/// </summary>
	protected override void SetFormCaption()
	{
		base.SetFormCaption();
		cbNevyrizene.Checked = ((ReportFilter)BaseObject).UseNevyrizene;
		cbUsePopis.Checked = ((ReportFilter)BaseObject).UsePopis;
		tbPopis.Text = ((ReportFilter)BaseObject).Popis;
		cbPopis.Checked = ((ReportFilter)BaseObject).PopisCast;
		cbPopisNegace.Checked = ((ReportFilter)BaseObject).PopisNegace;
		cbUseZakazka.Checked = ((ReportFilter)BaseObject).UseZakazka;
		cbZakazka.LoadFromDatabase(((ReportFilter)BaseObject).BaseApplication.SQLServer.AgendaConnection,
			ZakazkaTable, ZakazkaZkratka, 
			((ReportFilter)BaseObject).OrderId);
		cbZakazkaNegace.Checked = ((ReportFilter)BaseObject).ZakazkaNegace;
		cbUseState.Checked = ((ReportFilter)BaseObject).UseStav;
		if (PRVYKROK_IsComplete)
			cbState.SetDocumentType(Pub.ObjRalsalioPopDokladTypeEnum.Nabidka);
		cbState.SelectState(((ReportFilter)BaseObject).Stav);
		cbStateNegace.Checked = ((ReportFilter)BaseObject).StavNegace;
		cbUseUserLock.Checked = ((ReportFilter)BaseObject).UseUserLock;
		// Index 0 of cbUserLock is "locked" and index 1 is "not locked", so UserLock true selects
		// 0 and false selects 1. CanAccept reverses this mapping.
		cbUserLock.SelectedIndex = ((ReportFilter)BaseObject).UserLock?0:1;
		cbUseFlagKomentar.Checked = ((ReportFilter)BaseObject).UseKomentarFlag;
		// The items must exist before the next line sets SelectedIndex. The stored KomentarFlag
		// must be a valid index into them, or -1.
		if (PRVYKROK_IsComplete)
			FillColorFlags(cbFlagKomentar);
		cbFlagKomentar.SelectedIndex = ((ReportFilter)BaseObject).KomentarFlag;
		cbFlagKomentarNegace.Checked = ((ReportFilter)BaseObject).KomentarFlagNegace;


		OnShown();
		if (PRVYKROK_IsComplete)
			PRVYKROK_IsComplete = false;
	}
	/// <summary>
	/// When the base check fails, this returns false and writes nothing to the filter. Otherwise
	/// every field is overwritten, including the values of criteria whose "use" box is unticked.
	/// </summary>
	protected override bool CanAccept()
	{
		bool result = false;
		if (!base.CanAccept()) return result;
		((ReportFilter)BaseObject).UseNevyrizene = cbNevyrizene.Checked;
		((ReportFilter)BaseObject).UsePopis = cbUsePopis.Checked;
		((ReportFilter)BaseObject).Popis = tbPopis.Text;
		((ReportFilter)BaseObject).PopisCast = cbPopis.Checked;
		((ReportFilter)BaseObject).PopisNegace = cbPopisNegace.Checked;
		((ReportFilter)BaseObject).UseZakazka = cbUseZakazka.Checked;
		((ReportFilter)BaseObject).OrderId = cbZakazka.SelectedId();
		((ReportFilter)BaseObject).ZakazkaNegace = cbZakazkaNegace.Checked;
		((ReportFilter)BaseObject).UseStav = cbUseState.Checked;
		((ReportFilter)BaseObject).Stav = cbState.GetSelectedState();
		((ReportFilter)BaseObject).StavNegace = cbStateNegace.Checked;
		((ReportFilter)BaseObject).UseUserLock = cbUseUserLock.Checked;
		((ReportFilter)BaseObject).UserLock = cbUserLock.SelectedIndex == 0;
		((ReportFilter)BaseObject).UseKomentarFlag = cbUseFlagKomentar.Checked;
		((ReportFilter)BaseObject).KomentarFlag = cbFlagKomentar.SelectedIndex;
		((ReportFilter)BaseObject).KomentarFlagNegace = cbFlagKomentarNegace.Checked;
		result = true;
		return result;
	}
	/// <summary>
	/// Sets the enabled state of each criterion's controls from its "use" box. cbNevyrizene has no
	/// such box and stays enabled.
	/// </summary>
	protected override void OnShown()
	{
		base.OnShown();
		tbPopis.Enabled = cbUsePopis.Checked;
		cbPopis.Enabled = cbUsePopis.Checked;
		cbPopisNegace.Enabled = cbUsePopis.Checked;
		cbZakazka.Enabled = cbUseZakazka.Checked;
		cbZakazkaNegace.Enabled = cbUseZakazka.Checked;
		cbState.Enabled = cbUseState.Checked;
		cbStateNegace.Enabled = cbUseState.Checked;
		cbUserLock.Enabled = cbUseUserLock.Checked;
		cbFlagKomentar.Enabled = cbUseFlagKomentar.Checked;
		cbFlagKomentarNegace.Enabled = cbUseFlagKomentar.Checked;
	}
	#endregion

	#region UDÁLOSTI
	private void cbUsePopis_CheckedChanged(object sender, System.EventArgs e)
	{
		OnShown();
	}
	private void cbUseZakazka_CheckedChanged(object sender, System.EventArgs e)
	{
		OnShown();
	}

	private void cbZakazka_Butt1_Click(object sender, System.EventArgs e)
	{
		InitControlZakazka();
	}
	/// <summary>
	/// Opens a single-select form. If the user cancels, the wait cursor is reset and the method
	/// returns. Otherwise the chosen id is loaded as an InquiryRecord, and the picker is reloaded
	/// with that record's Id. A load failure shows the record's error message instead. Both helper
	/// objects are disposed through the nested finally blocks. Each early return resets the cursor
	/// itself, because the reset and the OnShown call at the end are skipped on those paths.
	/// </summary>
	private void InitControlZakazka()
	{
		Cursor = Cursors.WaitCursor;
		FallbackActionObject geterForm = new FallbackActionObject(((ReportFilter)BaseObject).BaseApplication);
		InquiryRecord zakaObject = null;
		try
		{
			geterForm.AllowMultiselect = false;
			if (!geterForm.OpenForm())
			{
				Cursor = Cursors.Default;
				return;
			}
			zakaObject = new InquiryRecord(((ReportFilter)BaseObject).BaseApplication);
			try
			{
				if (!zakaObject.LoadRecord(geterForm.SelectedID))
				{
					Cursor = Cursors.Default;
					((ReportFilter)BaseObject).BaseApplication.ShowErrorMessage(zakaObject.ErrorMessage);
					return;
				}
				cbZakazka.LoadFromDatabase(((ReportFilter)BaseObject).BaseApplication.SQLServer.AgendaConnection,
					ZakazkaTable, ZakazkaZkratka, 
					zakaObject.Id);
			}
			finally{
				zakaObject.Dispose();
			}
		}
		finally{
			geterForm.Dispose();
		}
		Cursor = Cursors.Default;
		OnShown();
	}
	private void cbZakazka_MouseDoubleClick(object sender, System.EventArgs e)
	{
		EditZAKA_MouseDoubleClick();
	}
	/// <summary>
	/// Runs through the handler registered with AddClearRequested. It opens the edit of the order
	/// currently selected in the picker. Only if Edit returns true is the picker reloaded with the
	/// record's Id, so that it shows the edited values.
	/// </summary>
	private void EditZAKA_MouseDoubleClick()
	{
		Cursor = Cursors.WaitCursor;
		InquiryRecord Zakazka_Obj = new InquiryRecord(((ReportFilter)BaseObject).BaseApplication);
		try
		{
			if (Zakazka_Obj.Edit(cbZakazka.SelectedId()))
				cbZakazka.LoadFromDatabase(((ReportFilter)BaseObject).BaseApplication.SQLServer.AgendaConnection,
					ZakazkaTable, ZakazkaZkratka, 
					Zakazka_Obj.Id);
		}
		finally{
		    Zakazka_Obj.Dispose();
		}

		Cursor = Cursors.Default;
	}

	private void cbUseState_CheckedChanged(object sender, System.EventArgs e)
	{
		OnShown();
	}

	private void cbUseUserLock_CheckedChanged(object sender, System.EventArgs e)
	{
		OnShown();
	}

	private void cbUseFlagKomentar_CheckedChanged(object sender, System.EventArgs e)
	{
		OnShown();
	}

	/// <summary>
	/// Detaches the handlers that InitializeComponent attached. The `-=` lines work with new
	/// delegate instances because delegates compare equal by target and method.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (cbZakazka != null)
				cbZakazka.RemoveSelectionRequested(new System.EventHandler(this.cbZakazka_Butt1_Click));
			if (cbZakazka != null)
				cbZakazka.RemoveClearRequested(new System.EventHandler(this.cbZakazka_MouseDoubleClick));
			if (cbUseZakazka != null)
				cbUseZakazka.CheckedChanged -= new System.EventHandler(this.cbUseZakazka_CheckedChanged);
			if (cbUsePopis != null)
				cbUsePopis.CheckedChanged -= new System.EventHandler(this.cbUsePopis_CheckedChanged);
			if (cbUseState != null)
				cbUseState.CheckedChanged -= new System.EventHandler(this.cbUseState_CheckedChanged);
			if (cbUseUserLock != null)
				cbUseUserLock.CheckedChanged -= new System.EventHandler(this.cbUseUserLock_CheckedChanged);
			if (cbUseFlagKomentar != null)
				cbUseFlagKomentar.CheckedChanged -= new System.EventHandler(this.cbUseFlagKomentar_CheckedChanged);
		}
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#endregion

	#region INTERNAL_METHODS
	#endregion

	#region PRIVATE_METHODS


	#endregion

	#region Windows Form Designer generated code
	/// <summary>
	/// Creates the controls, places them on panel3 and wires the "use" check boxes to handlers that
	/// call OnShown. The order of the cbUserLock items fixes the 0/1 mapping used for UserLock.
	/// tbPopis accepts at most 100 characters.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel3 = new System.Windows.Forms.Panel();
		this.cbFlagKomentarNegace = new System.Windows.Forms.CheckBox();
		this.cbFlagKomentar = new System.Windows.Forms.ComboBox();
		this.cbUseFlagKomentar = new System.Windows.Forms.CheckBox();
		this.cbUserLock = new System.Windows.Forms.ComboBox();
		this.cbUseUserLock = new System.Windows.Forms.CheckBox();
		this.cbStateNegace = new System.Windows.Forms.CheckBox();
		this.cbUseState = new System.Windows.Forms.CheckBox();
		this.cbState = new DocumentStateSelector();
		this.cbZakazkaNegace = new System.Windows.Forms.CheckBox();
		this.cbZakazka = new EntityPicker();
		this.cbUseZakazka = new System.Windows.Forms.CheckBox();
		this.cbNevyrizene = new System.Windows.Forms.CheckBox();
		this.cbPopis = new System.Windows.Forms.CheckBox();
		this.cbPopisNegace = new System.Windows.Forms.CheckBox();
		this.tbPopis = new System.Windows.Forms.TextBox();
		this.cbUsePopis = new System.Windows.Forms.CheckBox();
		this.ioHeader1 = new IconTextField();
		this.panel3.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel3
		// 
		this.panel3.Controls.Add(this.cbFlagKomentarNegace);
		this.panel3.Controls.Add(this.cbFlagKomentar);
		this.panel3.Controls.Add(this.cbUseFlagKomentar);
		this.panel3.Controls.Add(this.cbUserLock);
		this.panel3.Controls.Add(this.cbUseUserLock);
		this.panel3.Controls.Add(this.cbStateNegace);
		this.panel3.Controls.Add(this.cbUseState);
		this.panel3.Controls.Add(this.cbState);
		this.panel3.Controls.Add(this.cbZakazkaNegace);
		this.panel3.Controls.Add(this.cbZakazka);
		this.panel3.Controls.Add(this.cbUseZakazka);
		this.panel3.Controls.Add(this.cbNevyrizene);
		this.panel3.Controls.Add(this.cbPopis);
		this.panel3.Controls.Add(this.cbPopisNegace);
		this.panel3.Controls.Add(this.tbPopis);
		this.panel3.Controls.Add(this.cbUsePopis);
		this.panel3.Controls.Add(this.ioHeader1);
		this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel3.Location = new System.Drawing.Point(0, 25);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(586, 233);
		this.panel3.TabIndex = 4;
		// 
		// cbUseFlagKomentar
		// 
		this.cbUseFlagKomentar.AutoSize = true;
		this.cbUseFlagKomentar.Location = new System.Drawing.Point(28, 191);
		this.cbUseFlagKomentar.Name = "cbUseFlagKomentar";
		this.cbUseFlagKomentar.Size = new System.Drawing.Size(125, 19);
		this.cbUseFlagKomentar.TabIndex = 20;
		this.cbUseFlagKomentar.Text = "Comment priority:";
		this.cbUseFlagKomentar.UseVisualStyleBackColor = true;
		this.cbUseFlagKomentar.CheckedChanged += new System.EventHandler(this.cbUseFlagKomentar_CheckedChanged);
		// 
		// cbFlagKomentar
		// 
		this.cbFlagKomentar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbFlagKomentar.FormattingEnabled = true;
		this.cbFlagKomentar.Location = new System.Drawing.Point(162, 188);
		this.cbFlagKomentar.Name = "cbFlagKomentar";
		this.cbFlagKomentar.Size = new System.Drawing.Size(256, 23);
		this.cbFlagKomentar.TabIndex = 21;
		// 
		// cbFlagKomentarNegace
		// 
		this.cbFlagKomentarNegace.AutoSize = true;
		this.cbFlagKomentarNegace.Location = new System.Drawing.Point(496, 191);
		this.cbFlagKomentarNegace.Name = "cbFlagKomentarNegace";
		this.cbFlagKomentarNegace.Size = new System.Drawing.Size(64, 19);
		this.cbFlagKomentarNegace.TabIndex = 22;
		this.cbFlagKomentarNegace.Text = "Negate";
		this.cbFlagKomentarNegace.UseVisualStyleBackColor = true;
		// 
		// cbUserLock
		// 
		this.cbUserLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cbUserLock.FormattingEnabled = true;
		this.cbUserLock.Items.AddRange(new object[] {
        "locked",
        "not locked"});
		this.cbUserLock.Location = new System.Drawing.Point(162, 164);
		this.cbUserLock.Name = "cbUserLock";
		this.cbUserLock.Size = new System.Drawing.Size(256, 23);
		this.cbUserLock.TabIndex = 19;
		// 
		// cbUseUserLock
		// 
		this.cbUseUserLock.AutoSize = true;
		this.cbUseUserLock.Location = new System.Drawing.Point(28, 168);
		this.cbUseUserLock.Name = "cbUseUserLock";
		this.cbUseUserLock.Size = new System.Drawing.Size(116, 19);
		this.cbUseUserLock.TabIndex = 18;
		this.cbUseUserLock.Text = "Lock protection:";
		this.cbUseUserLock.UseVisualStyleBackColor = true;
		this.cbUseUserLock.CheckedChanged += new System.EventHandler(this.cbUseUserLock_CheckedChanged);
		// 
		// cbStateNegace
		// 
		this.cbStateNegace.AutoSize = true;
		this.cbStateNegace.Location = new System.Drawing.Point(496, 111);
		this.cbStateNegace.Name = "cbStateNegace";
		this.cbStateNegace.Size = new System.Drawing.Size(64, 19);
		this.cbStateNegace.TabIndex = 17;
		this.cbStateNegace.Text = "Negate";
		this.cbStateNegace.UseVisualStyleBackColor = true;
		// 
		// cbUseState
		// 
		this.cbUseState.AutoSize = true;
		this.cbUseState.Location = new System.Drawing.Point(28, 111);
		this.cbUseState.Name = "cbUseState";
		this.cbUseState.Size = new System.Drawing.Size(123, 19);
		this.cbUseState.TabIndex = 16;
		this.cbUseState.Text = "Current form type:";
		this.cbUseState.UseVisualStyleBackColor = true;
		this.cbUseState.CheckedChanged += new System.EventHandler(this.cbUseState_CheckedChanged);
		// 
		// cbState
		// 
		this.cbState.Font = new System.Drawing.Font("Verdana", 9F);
		this.cbState.Location = new System.Drawing.Point(28, 134);
		this.cbState.Name = "cbState";
		this.cbState.Size = new System.Drawing.Size(490, 27);
		this.cbState.TabIndex = 15;
		// 
		// cbZakazka
		// 
		this.cbZakazka.AllowEdit(false);
		this.cbZakazka.Font = new System.Drawing.Font("Verdana", 9F);
		this.cbZakazka.Location = new System.Drawing.Point(162, 85);
		this.cbZakazka.MaximumSize = new System.Drawing.Size(2333, 23);
		this.cbZakazka.MaxLength(32767);
		this.cbZakazka.Name = "cbZakazka";
		this.cbZakazka.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
		this.cbZakazka.Size = new System.Drawing.Size(257, 23);
		this.cbZakazka.TabIndex = 6;
		this.cbZakazka.EmptyTooltip("Order was not found");
		this.cbZakazka.SelectedTooltip("");
		this.cbZakazka.ClearTooltip("");
		this.cbZakazka.AddSelectionRequested(new System.EventHandler(this.cbZakazka_Butt1_Click));
		this.cbZakazka.AddClearRequested(new System.EventHandler(this.cbZakazka_MouseDoubleClick));
		// 
		// cbUseZakazka
		// 
		this.cbUseZakazka.AutoSize = true;
		this.cbUseZakazka.Location = new System.Drawing.Point(28, 88);
		this.cbUseZakazka.Name = "cbUseZakazka";
		this.cbUseZakazka.Size = new System.Drawing.Size(88, 19);
		this.cbUseZakazka.TabIndex = 5;
		this.cbUseZakazka.Text = "Sort order:";
		this.cbUseZakazka.UseVisualStyleBackColor = true;
		this.cbUseZakazka.CheckedChanged += new System.EventHandler(this.cbUseZakazka_CheckedChanged);
		// 
		// cbPopis
		// 
		this.cbPopis.AutoSize = true;
		this.cbPopis.Location = new System.Drawing.Point(432, 65);
		this.cbPopis.Name = "cbPopis";
		this.cbPopis.Size = new System.Drawing.Size(53, 19);
		this.cbPopis.TabIndex = 3;
		this.cbPopis.Text = "Part";
		this.cbPopis.UseVisualStyleBackColor = true;
		// 
		// cbPopisNegace
		// 
		this.cbPopisNegace.AutoSize = true;
		this.cbPopisNegace.Location = new System.Drawing.Point(496, 65);
		this.cbPopisNegace.Name = "cbPopisNegace";
		this.cbPopisNegace.Size = new System.Drawing.Size(64, 19);
		this.cbPopisNegace.TabIndex = 4;
		this.cbPopisNegace.Text = "Negate";
		this.cbPopisNegace.UseVisualStyleBackColor = true;
		// 
		// cbZakazkaNegace
		// 
		this.cbZakazkaNegace.AutoSize = true;
		this.cbZakazkaNegace.Location = new System.Drawing.Point(496, 88);
		this.cbZakazkaNegace.Name = "cbZakazkaNegace";
		this.cbZakazkaNegace.Size = new System.Drawing.Size(64, 19);
		this.cbZakazkaNegace.TabIndex = 7;
		this.cbZakazkaNegace.Text = "Negate";
		this.cbZakazkaNegace.UseVisualStyleBackColor = true;
		// 
		// tbPopis
		// 
		this.tbPopis.Location = new System.Drawing.Point(162, 62);
		this.tbPopis.MaxLength = 100;
		this.tbPopis.Name = "tbPopis";
		this.tbPopis.Size = new System.Drawing.Size(256, 23);
		this.tbPopis.TabIndex = 2;
		// 
		// cbUsePopis
		// 
		this.cbUsePopis.AutoSize = true;
		this.cbUsePopis.Location = new System.Drawing.Point(28, 65);
		this.cbUsePopis.Name = "cbUsePopis";
		this.cbUsePopis.Size = new System.Drawing.Size(128, 19);
		this.cbUsePopis.TabIndex = 1;
		this.cbUsePopis.Text = "Form description:";
		this.cbUsePopis.UseVisualStyleBackColor = true;
		this.cbUsePopis.CheckedChanged += new System.EventHandler(this.cbUsePopis_CheckedChanged);
		// 
		// cbNevyrizene
		// 
		this.cbNevyrizene.AutoSize = true;
		this.cbNevyrizene.Location = new System.Drawing.Point(28, 42);
		this.cbNevyrizene.Name = "cbNevyrizene";
		this.cbNevyrizene.Size = new System.Drawing.Size(82, 19);
		this.cbNevyrizene.TabIndex = 0;
		this.cbNevyrizene.Text = "Unsolved";
		this.cbNevyrizene.UseVisualStyleBackColor = true;
		// 
		// ioHeader1
		// 
		this.ioHeader1.SetText("Search for form:");
		this.ioHeader1.Location = new System.Drawing.Point(14, 14);
		this.ioHeader1.Name = "ioHeader1";
		this.ioHeader1.Size = new System.Drawing.Size(558, 21);
		this.ioHeader1.TabIndex = 0;
		this.ioHeader1.TabStop = false;
		// 
		// PRVYKROK
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(586, 258);
		this.Controls.Add(this.panel3);
		this.Name = "PRVYKROK";
		this.Text = "PRVYKROK";
		this.Controls.SetChildIndex(this.panel3, 0);
		this.panel3.ResumeLayout(false);
		this.panel3.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
