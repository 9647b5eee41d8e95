using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace valdatra {
	partial class SelectionEditorForm {
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (slGridLookUpEdit != null)
					slGridLookUpEdit.RemoveDoubleClickHandler(new EventHandler(OnGridDoubleClick));
				if (slGridLookUpEdit != null)
					slGridLookUpEdit.RemoveRowsChangedHandler(new EventHandler(OnGridRowsChanged));
				if (slGridLookUpEdit != null)
					slGridLookUpEdit.RemoveSelectionChangedHandler(new EventHandler(OnGridSelectionChanged));
				if (lbMakeDefault != null)
					lbMakeDefault.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbMakeDefault_LinkClicked);
				this.Shown -= new System.EventHandler(this.PartnerForm_Shown);
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionEditorForm));
			this.xtraTabControl1 = new GuardedTabControl();
			this.xtraTabPage1 = new System.Windows.Forms.TabPage();
			this.slGridLookUpEdit = new AddressGrid();
			this.pnlFooter = new System.Windows.Forms.Panel();
			this.lbMakeDefault = new System.Windows.Forms.LinkLabel();
			this.lbSelectedRows = new System.Windows.Forms.Label();
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.lbInfo = new System.Windows.Forms.Label();
			this.ikInfo = new System.Windows.Forms.PictureBox();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.pnlFooter.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ikInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.ItemSize = new System.Drawing.Size(74, 1);
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 25);
			this.xtraTabControl1.Name = StringResources.hic(-1775813084);
			this.xtraTabControl1.SetSelectedIndex(0);
			this.xtraTabControl1.SetSelectionEnabled(false);
			this.xtraTabControl1.Size = new System.Drawing.Size(596, 461);
			this.xtraTabControl1.TabIndex = 9;
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.xtraTabPage1.Controls.Add(this.slGridLookUpEdit);
			this.xtraTabPage1.Controls.Add(this.pnlFooter);
			this.xtraTabPage1.Controls.Add(this.pnlInfo);
			this.xtraTabPage1.Location = new System.Drawing.Point(4, 5);
			this.xtraTabPage1.Name = StringResources.hic(-1775801459);
			this.xtraTabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.xtraTabPage1.Size = new System.Drawing.Size(588, 452);
			this.xtraTabPage1.TabIndex = 0;
			this.xtraTabPage1.Text = StringResources.hic(-1775801459);
			// 
			// slGridLookUpEdit
			// 
			this.slGridLookUpEdit.AllowMultiSelect = true;
			this.slGridLookUpEdit.AllowSearch = true;
			this.slGridLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slGridLookUpEdit.FullSearch = true;
			this.slGridLookUpEdit.Location = new System.Drawing.Point(3, 45);
			this.slGridLookUpEdit.Name = StringResources.hic(-1775792226);
			this.slGridLookUpEdit.SearchColumnTextWidth = 273;
			this.slGridLookUpEdit.SelectionBackColor = System.Drawing.Color.LightGray;
			this.slGridLookUpEdit.SelectionFocusedBackColor = System.Drawing.Color.Silver;
			this.slGridLookUpEdit.ServerMode = false;
			this.slGridLookUpEdit.Size = new System.Drawing.Size(582, 383);
			this.slGridLookUpEdit.TabIndex = 0;
			this.slGridLookUpEdit.VisibleSearchCloseText = true;
			this.slGridLookUpEdit.VisibleSearchColumnCaption = true;
			// 
			// pnlFooter
			// 
			this.pnlFooter.Controls.Add(this.lbMakeDefault);
			this.pnlFooter.Controls.Add(this.lbSelectedRows);
			this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFooter.Location = new System.Drawing.Point(3, 428);
			this.pnlFooter.Name = StringResources.hic(-1776120375);
			this.pnlFooter.Size = new System.Drawing.Size(582, 21);
			this.pnlFooter.TabIndex = 2;
			// 
			// lbMakeDefault
			// 
			this.lbMakeDefault.AutoSize = true;
			this.lbMakeDefault.Dock = System.Windows.Forms.DockStyle.Right;
			this.lbMakeDefault.Location = new System.Drawing.Point(497, 0);
			this.lbMakeDefault.Name = StringResources.hic(-1776120413);
			this.lbMakeDefault.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lbMakeDefault.Size = new System.Drawing.Size(85, 18);
			this.lbMakeDefault.TabIndex = 4;
			this.lbMakeDefault.TabStop = true;
			this.lbMakeDefault.Text = StringResources.hic(-1776054343);
			this.lbMakeDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbMakeDefault_LinkClicked);
			// 
			// lbSelectedRows
			// 
			this.lbSelectedRows.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbSelectedRows.Location = new System.Drawing.Point(0, 0);
			this.lbSelectedRows.Name = StringResources.hic(-1776120419);
			this.lbSelectedRows.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
			this.lbSelectedRows.Size = new System.Drawing.Size(582, 21);
			this.lbSelectedRows.TabIndex = 3;
			this.lbSelectedRows.Text = StringResources.hic(-1775815831);
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlInfo.Controls.Add(this.lbInfo);
			this.pnlInfo.Controls.Add(this.ikInfo);
			this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlInfo.Location = new System.Drawing.Point(3, 3);
			this.pnlInfo.Name = StringResources.hic(-1775810672);
			this.pnlInfo.Size = new System.Drawing.Size(582, 42);
			this.pnlInfo.TabIndex = 1;
			// 
			// lbInfo
			// 
			this.lbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbInfo.Location = new System.Drawing.Point(23, 0);
			this.lbInfo.Name = StringResources.hic(-1775807686);
			this.lbInfo.Padding = new System.Windows.Forms.Padding(5, 6, 0, 0);
			this.lbInfo.Size = new System.Drawing.Size(559, 42);
			this.lbInfo.TabIndex = 2;
			this.lbInfo.Text = StringResources.hic(-1775815831);
			// 
			// ikInfo
			// 
			this.ikInfo.Dock = System.Windows.Forms.DockStyle.Left;
			this.ikInfo.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775810992))));
			this.ikInfo.Location = new System.Drawing.Point(0, 0);
			this.ikInfo.Name = StringResources.hic(-1775810993);
			this.ikInfo.Padding = new System.Windows.Forms.Padding(7, 3, 0, 0);
			this.ikInfo.Size = new System.Drawing.Size(23, 42);
			this.ikInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ikInfo.TabIndex = 1;
			this.ikInfo.TabStop = false;
			// 
			// SelectionEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(596, 486);
			this.Controls.Add(this.xtraTabControl1);
			this.Name = StringResources.hic(-1776120713);
			this.Text = StringResources.hic(-1776120713);
			this.Shown += new System.EventHandler(this.PartnerForm_Shown);
			this.Controls.SetChildIndex(this.xtraTabControl1, 0);
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.pnlFooter.ResumeLayout(false);
			this.pnlFooter.PerformLayout();
			this.pnlInfo.ResumeLayout(false);
			this.pnlInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ikInfo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private GuardedTabControl xtraTabControl1;
		private System.Windows.Forms.TabPage xtraTabPage1;
		private AddressGrid slGridLookUpEdit;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.PictureBox ikInfo;
		private System.Windows.Forms.Label lbInfo;
		private System.Windows.Forms.Panel pnlFooter;
		private System.Windows.Forms.Label lbSelectedRows;
		private System.Windows.Forms.LinkLabel lbMakeDefault;
	}
}
