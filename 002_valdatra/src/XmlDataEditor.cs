/*
 * Edit form for the XML text of an AgendaXmlObject. It shows the text in a multiline box with an
 * optional read-only help pane. On save it accepts the text only if the box is empty or the text
 * parses as XML. Plain Enter in the XML box skips the form's own key handling, and the Shown
 * handler focuses the box with the caret at the start.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Xpo;


internal sealed class XmlDataEditor : BaseEditForm {

   public XmlDataEditor() {
      _Construct();
   }

   /// <summary>
   /// The help pane is visible only when the object supplies help text, so an empty help string
   /// leaves the whole page to the XML box.
   /// </summary>
   protected override void LoadFromObject() {
      base.LoadFromObject();

      this.CaptionLabel.Text = StringResources.GetString(-1775802482);

      this.meXMLValue.Text = ((AgendaXmlObject)BaseObject).XMLData;
      this.meHelp.Text = ((AgendaXmlObject)BaseObject).HelpForXMLData;
      this.pnEditorHelp.Visible = !string.IsNullOrEmpty(this.meHelp.Text);
      DisplayObject(Controls);
   }
   /// <summary>
   /// Parsing is only a check: the XmlDocument is discarded and the exact typed text is stored.
   /// Example: for the text "&lt;a&gt;", LoadXml fails, an error with the parser message is shown,
   /// false is returned and XMLData is unchanged. An empty box clears XMLData without any parsing.
   /// </summary>
   protected override bool SaveToObject() {
      bool result = false;
      if (!base.SaveToObject()) return result;

      if (!string.IsNullOrEmpty(this.meXMLValue.Text)) {

         XmlDocument docXml = new XmlDocument();
         try {
            docXml.LoadXml(this.meXMLValue.Text);
         } catch (Exception exException) {
            ((AgendaXmlObject)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1776106142), exException.Message));
            return result;
         }
      }

      ((AgendaXmlObject)BaseObject).XMLData = this.meXMLValue.Text;
      result = true;
      return result;
   }

   /// <summary>
   /// Plain Enter in the focused XML box returns before the base handler, so the form does not act
   /// on it; Ctrl+Enter and keys in other controls still go to the base.
   /// </summary>
   protected override void HandleKeyDown(object sender, KeyEventArgs e) {
      if (this.meXMLValue.Focused && !e.Control && e.KeyCode == Keys.Return) {
         return;
      }
      base.HandleKeyDown(sender, e);
   }


   /// <summary>
   /// Moves the caret to the start of the XML box and focuses it; any exception is ignored so
   /// showing the form does not fail on it.
   /// </summary>
   private void _OnSablonaPoptavkaFormShown(object sender, EventArgs e) {
      try {
         this.meXMLValue.SelectionStart = 0;
         if (!this.meXMLValue.Focus()) return;
      }
      catch {
      }
   }

   /// <summary>
   /// Removes the Shown handler attached in _Construct.
   /// </summary>
   protected override void Dispose(bool disposing) {
      if (disposing && this != null) this.Shown -= this._OnSablonaPoptavkaFormShown;
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
   }

   /// <summary>
   /// The XML box, docked Fill, and the help panel, docked Bottom, share one tab page inside a tab
   /// control that fills the form.
   /// </summary>
   private void _Construct() {
      this.EVVONIATab = new GuardedTabControl();
      this.EVVONIATabPage = new System.Windows.Forms.TabPage();
      this.meXMLValue = new System.Windows.Forms.TextBox();
      this.pnEditorHelp = new System.Windows.Forms.Panel();
      this.meHelp = new System.Windows.Forms.TextBox();
      this.EVVONIATab.SuspendLayout();
      this.EVVONIATabPage.SuspendLayout();
      this.pnEditorHelp.SuspendLayout();
      this.SuspendLayout();
      // 
      // EVVONIATab
      // 
      this.EVVONIATab.Controls.Add(this.EVVONIATabPage);
      this.EVVONIATab.Dock = System.Windows.Forms.DockStyle.Fill;
      this.EVVONIATab.ItemSize = new System.Drawing.Size(74, 1);
      this.EVVONIATab.Location = new System.Drawing.Point(0, 25);
      this.EVVONIATab.Name = StringResources.GetString(-1775813084);
      this.EVVONIATab.SetSelectedIndex(0);
      this.EVVONIATab.SetSelectionEnabled(false);
      this.EVVONIATab.Size = new System.Drawing.Size(760, 520);
      this.EVVONIATab.TabIndex = 10;
      // 
      // EVVONIATabPage
      // 
      this.EVVONIATabPage.BackColor = System.Drawing.SystemColors.Control;
      // The XML box is added before the panel, so it sits in front in the z-order and is docked
      // after the bottom panel, taking only the remaining height.
      this.EVVONIATabPage.Controls.Add(this.meXMLValue);
      this.EVVONIATabPage.Controls.Add(this.pnEditorHelp);
      this.EVVONIATabPage.Location = new System.Drawing.Point(4, 5);
      this.EVVONIATabPage.Name = StringResources.GetString(-1775801459);
      this.EVVONIATabPage.Padding = new System.Windows.Forms.Padding(3);
      this.EVVONIATabPage.Size = new System.Drawing.Size(752, 511);
      this.EVVONIATabPage.TabIndex = 0;
      this.EVVONIATabPage.Text = StringResources.GetString(-1775801459);
      // 
      // meXMLValue
      // 
      this.meXMLValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.meXMLValue.Location = new System.Drawing.Point(3, 3);
      // MaxLength 0 removes the default character limit, so long XML documents fit in the box.
      this.meXMLValue.MaxLength = 0;
      this.meXMLValue.Multiline = true;
      this.meXMLValue.Name = StringResources.GetString(-1776106003);
      this.meXMLValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.meXMLValue.Size = new System.Drawing.Size(746, 353);
      this.meXMLValue.TabIndex = 0;
      // 
      // pnEditorHelp
      // 
      this.pnEditorHelp.Controls.Add(this.meHelp);
      this.pnEditorHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnEditorHelp.Location = new System.Drawing.Point(3, 356);
      this.pnEditorHelp.Name = StringResources.GetString(-1776106019);
      this.pnEditorHelp.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
      this.pnEditorHelp.Size = new System.Drawing.Size(746, 152);
      this.pnEditorHelp.TabIndex = 2;
      // 
      // meHelp
      // 
      this.meHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.meHelp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.meHelp.Location = new System.Drawing.Point(10, 10);
      this.meHelp.MaxLength = 0;
      this.meHelp.Multiline = true;
      this.meHelp.Name = StringResources.GetString(-1776106059);
      // The help text is read-only and borderless, so it shows as a note under the editor.
      this.meHelp.ReadOnly = true;
      this.meHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.meHelp.Size = new System.Drawing.Size(736, 142);
      this.meHelp.TabIndex = 1;
      // 
      // XmlDataEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(760, 545);
      this.Controls.Add(this.EVVONIATab);
      this.Name = StringResources.GetString(-1776106068);
      this.Text = StringResources.GetString(-1776106068);
      this.Shown += new System.EventHandler(this._OnSablonaPoptavkaFormShown);
      // Index 0 puts the tab control at the front, so it is docked last and fills what remains of
      // the form.
      this.Controls.SetChildIndex(this.EVVONIATab, 0);
      this.EVVONIATab.ResumeLayout(false);
      this.EVVONIATabPage.ResumeLayout(false);
      this.EVVONIATabPage.PerformLayout();
      this.pnEditorHelp.ResumeLayout(false);
      this.pnEditorHelp.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

   }
   private System.ComponentModel.IContainer components;
   private GuardedTabControl EVVONIATab;
   private System.Windows.Forms.TabPage EVVONIATabPage;
   private System.Windows.Forms.TextBox meXMLValue;
   private System.Windows.Forms.TextBox meHelp;
   private System.Windows.Forms.Panel pnEditorHelp;

}
