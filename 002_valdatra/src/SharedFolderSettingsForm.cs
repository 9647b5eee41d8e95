/*
 * Edit dialog for the shared document folder path of a DocumentSettingsObject. LoadFromObject puts
 * the stored path into the folder selector, and SaveToObject writes it back and saves the object.
 * Saving asks the user to confirm a path whose folder does not exist and shows an error if the
 * save fails. The browse handler and the Shown handler are attached in _Construct and detached in
 * Dispose.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class SharedFolderSettingsForm : BaseEditForm {

   public SharedFolderSettingsForm() {
      _Construct();
   }

   /// <summary>
   /// BaseObject must be a DocumentSettingsObject; the cast throws otherwise.
   /// </summary>
   protected override void LoadFromObject() {
      base.LoadFromObject();
      EVVONIAFolderSelector.SetPath(((DocumentSettingsObject)BaseObject).DocumentSharedFolderPath);
      DisplayObject(Controls);
   }

   /// <summary>
   /// Returns false when the base validation fails, when the user declines a missing folder, or
   /// when Save fails. An empty path is accepted without a prompt and stored as empty.
   /// </summary>
   protected override bool SaveToObject() {
      bool result = false;
      if (!base.SaveToObject()) return result;
      // The condition short-circuits: the confirmation appears only for a non-empty path whose
      // directory is missing, and any answer other than Yes aborts. Example: for a path to a
      // deleted folder, answering No returns false and the object keeps its old path.
      if (!string.IsNullOrEmpty(EVVONIAFolderSelector.GetPath()) && !System.IO.Directory.Exists(EVVONIAFolderSelector.GetPath()) && ((DocumentSettingsObject)BaseObject).BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1776133127), EVVONIAFolderSelector.GetPath()), StringResources.GetString(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return result;
      ((DocumentSettingsObject)BaseObject).DocumentSharedFolderPath = EVVONIAFolderSelector.GetPath();
      // The path is assigned before Save, so after a failed Save the object already holds the new
      // path even though false is returned.
      if (!((DocumentSettingsObject)BaseObject).Save()) {
         ((DocumentSettingsObject)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824133), ((DocumentSettingsObject)BaseObject).ErrorMessage));
         return false;
      }
      result = true;
      return result;
   }

   /// <summary>
   /// Event adapter that routes the selector's browse request to the parameterless handler.
   /// </summary>
   private void _OnEVVONIAFolderSelectorFolderButtonClick(object sender, EventArgs e) {
      _OnEVVONIAFolderSelectorFolderButtonClick();
   }

   /// <summary>
   /// Only an OK result replaces the path; cancelling keeps whatever was typed.
   /// </summary>
   private void _OnEVVONIAFolderSelectorFolderButtonClick() {
      using (FolderBrowserDialog cdSdMap = new FolderBrowserDialog()) {
         cdSdMap.Description = StringResources.GetString(-1776133506);
         if (cdSdMap.ShowDialog() == DialogResult.OK) EVVONIAFolderSelector.SetPath(cdSdMap.SelectedPath);
      }
   }

   /// <summary>
   /// Puts the caret in the path box when the form appears; any exception from selecting is
   /// swallowed, so showing the form never fails on it.
   /// </summary>
   private void _OnSharedServerFolderFormShown(object sender, EventArgs e) {
      try {
         this.EVVONIAFolderSelector.pathTextBox.Select();
      } catch {}
   }

   /// <summary>
   /// Detaches the browse and Shown handlers attached in _Construct before the base form is
   /// disposed.
   /// </summary>
   protected override void Dispose(bool disposing) {
      if (disposing) {
         if (EVVONIAFolderSelector != null) EVVONIAFolderSelector.RemoveBrowseRequested(new System.EventHandler(_OnEVVONIAFolderSelectorFolderButtonClick)); //Odpojeni udalosti
         if (this != null) this.Shown -= _OnSharedServerFolderFormShown;
      }
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
   }


   /// <summary>
   /// Creates the controls and suspends layout while configuring and nesting them. The selector,
   /// label and caption field go on one tab page inside a tab control that fills the form, and
   /// layout resumes at the end.
   /// </summary>
   private void _Construct() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedFolderSettingsForm));
      this.cclDialog = new GuardedTabControl();
      this.ctpFirst = new System.Windows.Forms.TabPage();
      this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
      this.EVVONIAFolderSelector = new FilePathBox();
      this.ldRTAssembly = new IconTextField();
      this.cclDialog.SuspendLayout();
      this.ctpFirst.SuspendLayout();
      this.SuspendLayout();
      // 
      // cclDialog
      // 
      this.cclDialog.Controls.Add(this.ctpFirst);
      this.cclDialog.Dock = System.Windows.Forms.DockStyle.Fill;
      // A one-pixel item height keeps the tab headers barely visible, so the single page shows as
      // plain content.
      this.cclDialog.ItemSize = new System.Drawing.Size(74, 1);
      this.cclDialog.Location = new System.Drawing.Point(0, 25);
      this.cclDialog.Name = StringResources.GetString(-1775813084);
      this.cclDialog.SetSelectedIndex(0);
      this.cclDialog.SetSelectionEnabled(false);
      this.cclDialog.Size = new System.Drawing.Size(562, 154);
      this.cclDialog.TabIndex = 3;
      // 
      // ctpFirst
      // 
      this.ctpFirst.BackColor = System.Drawing.SystemColors.Control;
      this.ctpFirst.Controls.Add(this.DescriptionLabel);
      this.ctpFirst.Controls.Add(this.EVVONIAFolderSelector);
      this.ctpFirst.Controls.Add(this.ldRTAssembly);
      this.ctpFirst.Location = new System.Drawing.Point(4, 5);
      this.ctpFirst.Name = StringResources.GetString(-1775888915);
      this.ctpFirst.Padding = new System.Windows.Forms.Padding(3);
      this.ctpFirst.Size = new System.Drawing.Size(554, 145);
      this.ctpFirst.TabIndex = 0;
      this.ctpFirst.Text = StringResources.GetString(-1775888915);
      // 
      // DescriptionLabel
      // 
      this.DescriptionLabel.AllowHtmlString = true;
      this.DescriptionLabel.Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.DescriptionLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
      this.DescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.DescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.DescriptionLabel.Cursor = System.Windows.Forms.Cursors.Default;
      this.DescriptionLabel.Location = new System.Drawing.Point(19, 65);
      this.DescriptionLabel.Name = StringResources.GetString(-1776071202);
      this.DescriptionLabel.Size = new System.Drawing.Size(519, 60);
      this.DescriptionLabel.TabIndex = 201;
      // The label text comes from the form's own resource file, looked up by a key taken from
      // StringResources.
      this.DescriptionLabel.Text = resources.GetString(StringResources.GetString(-1776071232));
      // 
      // EVVONIAFolderSelector
      // 
      this.EVVONIAFolderSelector.SetPath(string.Empty);
      this.EVVONIAFolderSelector.SetReadOnly(false);
      this.EVVONIAFolderSelector.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
      this.EVVONIAFolderSelector.Location = new System.Drawing.Point(19, 30);
      this.EVVONIAFolderSelector.MaximumSize = new System.Drawing.Size(2333, 23);
      this.EVVONIAFolderSelector.SetMaxLength(0);
      this.EVVONIAFolderSelector.Name = StringResources.GetString(-1776133573);
      this.EVVONIAFolderSelector.SetBrowseEnabled(true);
      // The browse button image is loaded from the form's resource file, like the label text.
      this.EVVONIAFolderSelector.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1776133608)));
      this.EVVONIAFolderSelector.Size = new System.Drawing.Size(519, 23);
      this.EVVONIAFolderSelector.TabIndex = 0;
      this.EVVONIAFolderSelector.SetToolTipText(null);
      // The same handler is removed in Dispose.
      this.EVVONIAFolderSelector.AddBrowseRequested(new System.EventHandler(this._OnEVVONIAFolderSelectorFolderButtonClick));
      // 
      // ldRTAssembly
      // 
      this.ldRTAssembly.SetText(StringResources.GetString(-1776133417));
      this.ldRTAssembly.Location = new System.Drawing.Point(7, 7);
      this.ldRTAssembly.Name = StringResources.GetString(-1775819807);
      this.ldRTAssembly.Size = new System.Drawing.Size(531, 21);
      this.ldRTAssembly.TabIndex = 1;
      this.ldRTAssembly.TabStop = false;
      // 
      // SharedFolderSettingsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(562, 179);
      this.Controls.Add(this.cclDialog);
      this.Name = StringResources.GetString(-1776133472);
      this.Text = StringResources.GetString(-1776133472);
      // Also removed in Dispose.
      this.Shown += new System.EventHandler(this._OnSharedServerFolderFormShown);
      // Child index 0 puts the tab control at the front of the z-order, so it is docked last and
      // fills the space left by controls docked earlier.
      this.Controls.SetChildIndex(this.cclDialog, 0);
      this.cclDialog.ResumeLayout(false);
      this.ctpFirst.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
   }
   private System.ComponentModel.IContainer components;
   private GuardedTabControl cclDialog;
   private System.Windows.Forms.TabPage ctpFirst;
   private FilePathBox EVVONIAFolderSelector;
   private IconTextField ldRTAssembly;
   internal LabelControl DescriptionLabel;

}
