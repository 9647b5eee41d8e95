using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed partial class NumberSeriesForm
{
	private System.ComponentModel.IContainer components;
	private GuardedTabControl tc;
	private TabPage TabPage1;
        private TextBox tbNazev;
        private IconTextField hlHlavniUdaje;
	private Label Label2;
	private Label Label3;
        private IconTextField hlAdresa;
        private EntityPicker epKodAdresyRada;
        private TextBox tbKod;
        private Label LabelKod;


	private void InitializeComponent()
	{
		this.tc = new GuardedTabControl();
		this.TabPage1 = new System.Windows.Forms.TabPage();
                this.tbKod = new System.Windows.Forms.TextBox();
                this.LabelKod = new System.Windows.Forms.Label();
		this.epKodAdresyRada = new EntityPicker();
		this.Label3 = new System.Windows.Forms.Label();
                this.hlAdresa = new IconTextField();
                this.Label2 = new System.Windows.Forms.Label();
		this.tbNazev = new System.Windows.Forms.TextBox();
		this.hlHlavniUdaje = new IconTextField();
		this.tc.SuspendLayout();
		this.TabPage1.SuspendLayout();
		this.SuspendLayout();
		//
		// tc
		//
		this.tc.Controls.Add(this.TabPage1);
		this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tc.ItemSize = new System.Drawing.Size(58, 1);
		this.tc.Location = new System.Drawing.Point(0, 25);
		this.tc.Name = StringResources.hic(-1775813084);
		this.tc.SetSelectedIndex(0);
		this.tc.SetSelectionEnabled(false);
		this.tc.Size = new System.Drawing.Size(520, 277);
		this.tc.TabIndex = 2;
		//
		// TabPage1
		//
		this.TabPage1.BackColor = System.Drawing.SystemColors.Control;
                this.TabPage1.Controls.Add(this.tbKod);
                this.TabPage1.Controls.Add(this.LabelKod);
                this.TabPage1.Controls.Add(this.epKodAdresyRada);
		this.TabPage1.Controls.Add(this.Label3);
                this.TabPage1.Controls.Add(this.hlAdresa);
                this.TabPage1.Controls.Add(this.Label2);
		this.TabPage1.Controls.Add(this.tbNazev);
		this.TabPage1.Controls.Add(this.hlHlavniUdaje);
		this.TabPage1.Location = new System.Drawing.Point(4, 5);
		this.TabPage1.Name = StringResources.hic(-1775773601);
		this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
		this.TabPage1.Size = new System.Drawing.Size(512, 268);
		this.TabPage1.TabIndex = 0;
		this.TabPage1.Text = StringResources.hic(-1775773617);
                //
                // tbKod
                //
                this.tbKod.Location = new System.Drawing.Point(446, 30);
                this.tbKod.MaxLength = 10;
                this.tbKod.Name = StringResources.hic(-1775810578);
                this.tbKod.Size = new System.Drawing.Size(52, 23);
                this.tbKod.TabIndex = 36;
                //
                // LabelKod
                //
                this.LabelKod.AutoSize = true;
                this.LabelKod.Location = new System.Drawing.Point(371, 33);
                this.LabelKod.Name = StringResources.hic(-1775810563);
                this.LabelKod.Size = new System.Drawing.Size(72, 15);
                this.LabelKod.TabIndex = 35;
                this.LabelKod.Text = StringResources.hic(-1775833561);
                //
                // epKodAdresyRada
                //
                this.epKodAdresyRada.AllowEdit(false);
                this.epKodAdresyRada.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
                this.epKodAdresyRada.Location = new System.Drawing.Point(187, 88);
                this.epKodAdresyRada.MaximumSize = new System.Drawing.Size(2333, 23);
                this.epKodAdresyRada.MaxLength(32767);
                this.epKodAdresyRada.Name = StringResources.hic(-1775992025);
                this.epKodAdresyRada.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
                this.epKodAdresyRada.Size = new System.Drawing.Size(311, 23);
                this.epKodAdresyRada.TabIndex = 1;
                this.epKodAdresyRada.EmptyTooltip(StringResources.hic(-1775821986));
                this.epKodAdresyRada.SelectedTooltip(StringResources.hic(-1775822043));
                this.epKodAdresyRada.ClearTooltip((string)null);
                this.epKodAdresyRada.AddSelectionRequested(new System.EventHandler(this.cb_FillDataRequest_KodAdresyRada));
                this.epKodAdresyRada.AddClearRequested(new System.EventHandler(this.cb_RemoveDataRequest_KodAdresyRada));
                //
                // Label3
                //
                this.Label3.AutoSize = true;
                this.Label3.Location = new System.Drawing.Point(31, 91);
                this.Label3.Name = StringResources.hic(-1775820265);
                this.Label3.Size = new System.Drawing.Size(153, 15);
                this.Label3.TabIndex = 34;
                this.Label3.Text = StringResources.hic(-1776128357);
                //
                // hlAdresa
                //
                this.hlAdresa.SetText(StringResources.hic(-1775910349));
                this.hlAdresa.Location = new System.Drawing.Point(7, 65);
                this.hlAdresa.Name = StringResources.hic(-1775887146);
                this.hlAdresa.Size = new System.Drawing.Size(491, 21);
                this.hlAdresa.TabIndex = 33;
                this.hlAdresa.TabStop = false;
                //
                // Label2
                //
                this.Label2.AutoSize = true;
                this.Label2.Location = new System.Drawing.Point(20, 33);
                this.Label2.Name = StringResources.hic(-1775822361);
                this.Label2.Size = new System.Drawing.Size(39, 15);
                this.Label2.TabIndex = 32;
                this.Label2.Text = StringResources.hic(-1775822378);
                //
                // tbNazev
                //
                this.tbNazev.Location = new System.Drawing.Point(62, 30);
                this.tbNazev.MaxLength = 50;
                this.tbNazev.Name = StringResources.hic(-1775822347);
                this.tbNazev.Size = new System.Drawing.Size(297, 23);
                this.tbNazev.TabIndex = 0;
                //
                // hlHlavniUdaje
                //
                this.hlHlavniUdaje.SetText(StringResources.hic(-1776135844));
                this.hlHlavniUdaje.Location = new System.Drawing.Point(7, 7);
                this.hlHlavniUdaje.Name = StringResources.hic(-1775819807);
                this.hlHlavniUdaje.Size = new System.Drawing.Size(491, 21);
                this.hlHlavniUdaje.TabIndex = 2;
                this.hlHlavniUdaje.TabStop = false;
		//
		// NumberSeriesForm
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(520, 302);
		this.Controls.Add(this.tc);
		this.Name = StringResources.hic(-1776135863);
		this.Text = StringResources.hic(-1776135863);
		this.Controls.SetChildIndex(this.tc, 0);
		this.tc.ResumeLayout(false);
		this.TabPage1.ResumeLayout(false);
		this.TabPage1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
