/*
 * Shows a host object's attached image documents as tabs, one per document, with the selected
 * tab's image in a picture box and its file path in a read-only text box below. Loading the form
 * fills the tabs from BaseObject's collection, so BaseObject must be set before the form loads.
 * Each page's Tag holds its AttachedImageDocument, and adding, removing or reordering pages calls
 * BaseObject.RaiseClosed. The suppressSelectionEvents flag silences the tab selection handler
 * while tabs are filled or selected in code; ShowImage and enableDisableForms then run directly to
 * refresh the view and button states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.IO;

/// <summary>
/// PicturePreviewForm - WinForms okno pre náhľad pripojených obrázkov.
/// </summary>
internal sealed class PicturePreviewForm : Form {

	#region Construction

	/// <summary>
	/// While true, TabControlSelectedIndexChanged does nothing, so code that adds or selects tabs
	/// does not redraw the image on every step.
	/// </summary>
	protected bool suppressSelectionEvents;
	private CardFormHost baseObject;

	/// <summary>
	/// Inicializacia formulara.
	/// </summary>
	public PicturePreviewForm() {
		InitializeComponent();
	}

	/// <summary>
	/// BaseObject.
	/// </summary>
	public CardFormHost BaseObject {
		get { return baseObject; }
		set { baseObject = value; }
	}
	#endregion

	#region Form events

	/// <summary>
	/// Inicializacia okna.
	/// </summary>
	private bool SetForm() {
		
		// Clear also drops the designer's tabPageFake, so the tab control holds only pages built
		// here from the host's documents.
		BaseObject.MainTabControl = tabControl;
		tabControl.TabPages.Clear();
		foreach (AttachedImageDocument aPAI_Obrazok_CardObject in BaseObject.PripojenyObrazekCardObject) {
			AddTrabPage(aPAI_Obrazok_CardObject);
		}
		enableDisableForms();
		ShowImage();
		
		return true;
	}

	private void FormFP_Dokumenty_Load(object sender, System.EventArgs e) {
		if (!this.DesignMode) {
			// Adding the pages can change the selection, so the handler is muted here; SetForm
			// refreshes the view once at its end.
			suppressSelectionEvents = true;
			SetForm();
			suppressSelectionEvents = false;
		}
	}
	
	private void ButtonNewClick(object sender, EventArgs e) {
		CreateNew();
	}
	
	private void CreateNew() {
		AttachedImageDocument aPAI_Obrazok_CardNew = new AttachedImageDocument(BaseObject.BaseApplication);
		// The new document gets the host's Parent_ID. If Edit returns false, it gets no tab and is
		// disposed.
		aPAI_Obrazok_CardNew.IsInnerObject = true;
		aPAI_Obrazok_CardNew.Parent_ID = BaseObject.Parent_ID;

		if (aPAI_Obrazok_CardNew.Edit()) {
			TabPage aTabPage = AddTrabPage(aPAI_Obrazok_CardNew);
			BaseObject.RaiseClosed();
			suppressSelectionEvents = true;
			// Selection happens under suppression, so the lines after it refresh the image and
			// buttons exactly once.
			tabControl.SelectedTab = aTabPage;
			suppressSelectionEvents = false;
			ShowImage();
			enableDisableForms();
		}
		else {
			aPAI_Obrazok_CardNew.Dispose();
		}
	}
	private void ButtonEditClick(object sender, EventArgs e) {
		EditSelected();
	}
	
	private void EditSelected() {
		AttachedImageDocument aPAI_Obrazok_CardNew = (AttachedImageDocument)tabControl.SelectedTab.Tag;
		aPAI_Obrazok_CardNew.IsInnerObject = true;
		// FindFirstDataRow gets a one-element array holding this document, and its result becomes
		// InnerObjectDataRow before Edit(Id) runs. ShowImage then reloads the image and the tab
		// caption, which comes from Description.
		AttachedImageDocument[] drs = new AttachedImageDocument[] {aPAI_Obrazok_CardNew};
		aPAI_Obrazok_CardNew.InnerObjectDataRow = aPAI_Obrazok_CardNew.FindFirstDataRow(drs);
		if (aPAI_Obrazok_CardNew.Edit(aPAI_Obrazok_CardNew.Id )) {
			ShowImage();
		}
	}

	private TabPage AddTrabPage(AttachedImageDocument aPAI_Obrazok_Card){
		TabPage aTabPage = new TabPage();
		aTabPage.Tag = aPAI_Obrazok_Card;
		aTabPage.Text = aPAI_Obrazok_Card.Description;
		tabControl.TabPages.Add(aTabPage);
		return aTabPage;
	}

	private void ButtonRemoveClick(object sender, EventArgs e) {
		RemoveSelected();
	}
	
	private void RemoveSelected() {
		// The tab's document is disposed before its page is removed.
		if (tabControl.SelectedTab.Tag != null){
			((AttachedImageDocument)tabControl.SelectedTab.Tag).Dispose();
		}
		tabControl.TabPages.Remove(tabControl.SelectedTab);
		BaseObject.RaiseClosed();
		enableDisableForms();
	}
	
	private void enableDisableForms(){
		// With no tabs, the tab control is hidden and the scan, remove and edit buttons are
		// disabled.
		bool avalaible = tabControl.TabCount > 0;
		tabControl.Visible = avalaible;
		buttonScan.Enabled = avalaible;
		buttonRemove.Enabled = avalaible;
		toolBarButtonEdit.Enabled = avalaible;
		
		// Left and right need at least two tabs; the checks below then turn off whichever way is
		// blocked at an end. With three tabs and the first selected, left is off and right is on.
		buttonLeft.Enabled    = tabControl.TabCount > 1;
		buttonRight.Enabled   = buttonLeft.Enabled;
		
		if (tabControl.SelectedIndex == 0) {
			buttonLeft.Enabled = false;
		}
	 	if (tabControl.SelectedIndex == tabControl.TabCount - 1) {
			buttonRight.Enabled = false;
	 	}
	}

	private void ChangeRange(bool moveLeft){
		int indexSelected = tabControl.SelectedIndex;
		// Moves past either end are ignored, so the Insert index below stays within 0..TabCount.
		if (indexSelected == 0) {
			if (moveLeft) {
				return;
			}
		}
		if (indexSelected == tabControl.TabCount - 1) {
			if (!moveLeft) {
				return;
			}
		}

		TabPage aTabPage = tabControl.SelectedTab;
		tabControl.TabPages.Remove(aTabPage);
		// The page is removed and then inserted one place over. With A B C and B selected, moving
		// left gives B A C.
		if (moveLeft ) {
			tabControl.TabPages.Insert(indexSelected - 1, aTabPage);
		}
		else{
			tabControl.TabPages.Insert(indexSelected + 1, aTabPage);
		}
		// This selection is not suppressed, so the selection handler shows the moved page's image.
		tabControl.SelectedTab = aTabPage;
		BaseObject.RaiseClosed();
	}
	
	private void ButtonLeftClick(object sender, EventArgs e) {
		MoveLeft();
	}
	
	private void MoveLeft() {
		ChangeRange(true);
		enableDisableForms();
	}
	
	private void ButtonRightClick(object sender, EventArgs e) {
		MoveRight();
	}
	
	private void MoveRight() {
		ChangeRange(false);
		enableDisableForms();
	}
	private void TabControlSelectedIndexChanged(object sender, EventArgs e) {
		if (!suppressSelectionEvents) {
			ShowImage();
			enableDisableForms();
		}

	}

	public void ShowImage(){
		// The view is reset before the null check, so with no selected tab the image, path and
		// error label end up empty.
		imageBox.Visible = true;
		labelError.Visible = false;
		textBox1.Text = String.Empty;
		imageBox.Image = null;
		string path;
		if (tabControl.SelectedTab == null) {
			return;
		}
		AttachedImageDocument aPAI_Obrazok_Card = (AttachedImageDocument) tabControl.SelectedTab.Tag;
		tabControl.SelectedTab.Text = aPAI_Obrazok_Card.Description;
		path = aPAI_Obrazok_Card.GetFullPath();
		
		textBox1.Text = path;
		// A missing file shows an error instead of the image and adds a note when the document is
		// in a shared folder.
		if (!File.Exists(path)){
			imageBox.Visible = false;
			labelError.Text = "Súbor neexistuje";
			if (aPAI_Obrazok_Card.SharedFolder) {
				labelError.Text += " (zdieľaný priečinok nepripojený)";
			}
			labelError.Visible = true;
		}
		else{
			try{
				imageBox.Load(path);
			}
			catch{
				imageBox.Visible = false;
				labelError.Text = "Súbor nie je požadovaného formátu";
				labelError.Visible = true;
			}
		}
	}
	
	private void imageBox_Click(object sender, System.EventArgs e)
	{
		imageBox_SetSize();
	}
	
	private void imageBox_SetSize(){
		// Clicking switches between zoom-to-fit and actual size. The designer starts the picture
		// box at actual size, so the first click zooms.
		if (imageBox.Dock == DockStyle.Fill) {
			imageBox.SizeMode = PictureBoxSizeMode.AutoSize;
			imageBox.Dock = DockStyle.None;
		}
		else{
			imageBox.SizeMode = PictureBoxSizeMode.Zoom;
			imageBox.Dock = DockStyle.Fill;
		}
	}
	
	private void ButtonScanClick(object sender, EventArgs e) {
		Scan();
	}

	#endregion

	#region Private
	private void Scan() {
		AttachedImageDocument aPAI_Obrazok_Card = (AttachedImageDocument) tabControl.SelectedTab.Tag;
		aPAI_Obrazok_Card.OpenAttachment();
	}

	#endregion

	#region Disposing

	/// <summary>
	/// The handlers attached in InitializeComponent are detached here. Removing a new delegate
	/// works because delegates with the same target and method compare equal.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing) {
			// uvolnenie eventov z toolbaru
			if (toolBarButtonNew != null) {
				toolBarButtonNew.Click -= new EventHandler(ButtonNewClick);
			}
			if (toolBarButtonEdit != null) {
				toolBarButtonEdit.Click -= new EventHandler(ButtonEditClick);
			}
			if (buttonRemove != null) {
				buttonRemove.Click -= new EventHandler(ButtonRemoveClick);
			}
			if (buttonScan != null) {
				buttonScan.Click -= new EventHandler(ButtonScanClick);
			}
			if (buttonRight != null) {
				buttonRight.Click -= new EventHandler(ButtonRightClick);
			}
			if (buttonLeft != null) {
				buttonLeft.Click -= new EventHandler(ButtonLeftClick);
			}
			if (tabControl != null) {
				tabControl.SelectedIndexChanged -= new EventHandler(TabControlSelectedIndexChanged);
			}
			if (imageBox != null) {
				imageBox.Click -= new EventHandler(imageBox_Click);
			}
			if (this != null) {
				Load -= new EventHandler(FormFP_Dokumenty_Load);
			}
		}
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}


	#endregion

	#region Windows Forms Designer

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.ToolStrip toolStrip;
	private System.Windows.Forms.ToolStripButton toolBarButtonNew;
	private System.Windows.Forms.ToolStripButton toolBarButtonEdit;
	private System.Windows.Forms.ToolStripButton buttonRemove;
	private System.Windows.Forms.ToolStripButton buttonLeft;
	private System.Windows.Forms.ToolStripButton buttonRight;
	private System.Windows.Forms.TabControl tabControl;
	/// <summary>
	/// This placeholder page exists only in the designer; SetForm clears it before adding the real
	/// pages.
	/// </summary>
	private System.Windows.Forms.TabPage tabPageFake;
	private DevExpress.XtraEditors.XtraScrollableControl scrollableControl1;
	private System.Windows.Forms.PictureBox imageBox;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripLabel toolStripLabel1;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.Label labelError;
	private ToolStripButton buttonScan;

	/// <summary>
	/// Inicializacia formularov.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicturePreviewForm));
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.buttonScan = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolBarButtonNew = new System.Windows.Forms.ToolStripButton();
		this.buttonRemove = new System.Windows.Forms.ToolStripButton();
		this.toolBarButtonEdit = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
		this.buttonLeft = new System.Windows.Forms.ToolStripButton();
		this.buttonRight = new System.Windows.Forms.ToolStripButton();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.tabPageFake = new System.Windows.Forms.TabPage();
		this.scrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
		this.labelError = new System.Windows.Forms.Label();
		this.imageBox = new System.Windows.Forms.PictureBox();
		this.panel1 = new System.Windows.Forms.Panel();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.toolStrip.SuspendLayout();
		this.tabControl.SuspendLayout();
		this.scrollableControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolStrip
		// 
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
								this.buttonScan,
								this.toolStripSeparator1,
								this.toolBarButtonNew,
								this.buttonRemove,
								this.toolBarButtonEdit,
								this.toolStripSeparator2,
								this.toolStripLabel1,
								this.buttonLeft,
								this.buttonRight});
		this.toolStrip.Location = new System.Drawing.Point(0, 0);
		this.toolStrip.Name = "toolStrip";
		this.toolStrip.Size = new System.Drawing.Size(611, 25);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = "toolStrip1";
		// 
		// buttonScan
		// 
		this.buttonScan.Image = ImageResources.GetBitmapResource14();
		this.buttonScan.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.buttonScan.Name = "buttonScan";
		this.buttonScan.Size = new System.Drawing.Size(205, 22);
		this.buttonScan.Text = "Načítať strany";
		this.buttonScan.Click += new System.EventHandler(this.ButtonScanClick);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// toolBarButtonNew
		// 
		this.toolBarButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolBarButtonNew.Image")));
		this.toolBarButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolBarButtonNew.Name = "toolBarButtonNew";
		this.toolBarButtonNew.Size = new System.Drawing.Size(131, 22);
		this.toolBarButtonNew.Text = "Nový dokument";
		this.toolBarButtonNew.Click += new System.EventHandler(this.ButtonNewClick);
		// 
		// buttonRemove
		// 
		this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemove.Image")));
		this.buttonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.buttonRemove.Name = "buttonRemove";
		this.buttonRemove.Size = new System.Drawing.Size(120, 22);
		this.buttonRemove.Text = "Odstrániť dokument";
		this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
		// 
		// toolBarButtonEdit
		// 
		this.toolBarButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolBarButtonEdit.Image = ImageResources.GetBitmapResource19();
		this.toolBarButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolBarButtonEdit.Name = "toolBarButtonEdit";
		this.toolBarButtonEdit.Size = new System.Drawing.Size(23, 22);
		this.toolBarButtonEdit.Text = "Upraviť Detail";
		this.toolBarButtonEdit.Click += new System.EventHandler(this.ButtonEditClick);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// toolStripLabel1
		// 
		this.toolStripLabel1.Name = "toolStripLabel1";
		this.toolStripLabel1.Size = new System.Drawing.Size(41, 22);
		this.toolStripLabel1.Text = "Poradie:";
		// 
		// buttonLeft
		// 
		this.buttonLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.buttonLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeft.Image")));
		this.buttonLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.buttonLeft.Name = "buttonLeft";
		this.buttonLeft.Size = new System.Drawing.Size(23, 22);
		this.buttonLeft.Text = "Posunúť doľava";
		this.buttonLeft.Click += new System.EventHandler(this.ButtonLeftClick);
		// 
		// buttonRight
		// 
		this.buttonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.buttonRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonRight.Image")));
		this.buttonRight.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.buttonRight.Name = "buttonRight";
		this.buttonRight.Size = new System.Drawing.Size(23, 22);
		this.buttonRight.Text = "Posunúť doprava";
		this.buttonRight.Click += new System.EventHandler(this.ButtonRightClick);
		// 
		// tabControl
		// 
		this.tabControl.Controls.Add(this.tabPageFake);
		this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
		this.tabControl.Location = new System.Drawing.Point(0, 25);
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(611, 22);
		this.tabControl.TabIndex = 1;
		this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControlSelectedIndexChanged);
		// 
		// tabPageFake
		// 
		this.tabPageFake.BackColor = System.Drawing.SystemColors.Control;
		this.tabPageFake.Location = new System.Drawing.Point(4, 22);
		this.tabPageFake.Name = "tabPageFake";
		this.tabPageFake.Padding = new System.Windows.Forms.Padding(3);
		this.tabPageFake.Size = new System.Drawing.Size(603, 0);
		this.tabPageFake.TabIndex = 0;
		this.tabPageFake.Text = "tabPageFake";
		// 
		// scrollableControl1
		// 
		this.scrollableControl1.Controls.Add(this.labelError);
		this.scrollableControl1.Controls.Add(this.imageBox);
		this.scrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.scrollableControl1.Location = new System.Drawing.Point(0, 47);
		this.scrollableControl1.Name = "scrollableControl1";
		this.scrollableControl1.Size = new System.Drawing.Size(611, 161);
		this.scrollableControl1.TabIndex = 2;
		// 
		// labelError
		// 
		this.labelError.AutoSize = true;
		this.labelError.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.labelError.ForeColor = System.Drawing.Color.Red;
		this.labelError.Location = new System.Drawing.Point(0, 148);
		this.labelError.Name = "labelError";
		this.labelError.Size = new System.Drawing.Size(13, 13);
		this.labelError.TabIndex = 1;
		this.labelError.Text = "label1";
		// 
		// imageBox
		// 
		this.imageBox.Location = new System.Drawing.Point(0, 0);
		this.imageBox.Name = "imageBox";
		this.imageBox.Size = new System.Drawing.Size(20, 20);
		this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.imageBox.TabIndex = 0;
		this.imageBox.TabStop = false;
		this.imageBox.Click += new System.EventHandler(this.imageBox_Click);
		// 
		// panel1
		// 
		this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
		this.panel1.Controls.Add(this.textBox1);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panel1.Location = new System.Drawing.Point(0, 208);
		this.panel1.Name = "panel1";
		this.panel1.Padding = new System.Windows.Forms.Padding(3);
		this.panel1.Size = new System.Drawing.Size(611, 18);
		this.panel1.TabIndex = 3;
		// 
		// textBox1
		// 
		this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
		this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBox1.Location = new System.Drawing.Point(3, 3);
		this.textBox1.Name = "textBox1";
		this.textBox1.ReadOnly = true;
		this.textBox1.Size = new System.Drawing.Size(605, 13);
		this.textBox1.TabIndex = 1;
		// 
		// PicturePreviewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(611, 226);
		this.Controls.Add(this.scrollableControl1);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.toolStrip);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "Dokumenty";
		this.ShowInTaskbar = false;
		this.Text = "Dokumenty";
		this.Load += new System.EventHandler(this.FormFP_Dokumenty_Load);
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.tabControl.ResumeLayout(false);
		this.scrollableControl1.ResumeLayout(false);
		this.scrollableControl1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
