/*
 * Shows a record list and lets the user add records to it through a multi-select picker.
 * ApplyChanges opens an AgendaListView for the entity named by BaseObject. If the user confirms,
 * it passes the chosen IDs to BaseObject.FillBindList, refreshes the buttons and raises the
 * selection-changed notification. HideOptionalControls hides the OK and Cancel buttons.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

internal sealed class ItemSelectionForm : RecordListDialog
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    public ItemSelectionForm()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    #region Public methods
    public void HideOptionalControls()
    {
        OkButton.Visible = false;
        CancelButton.Visible = false;
    }
    #endregion

    #region Overrides
    protected override void ApplyChanges()
    {
        this.Cursor = Cursors.WaitCursor;
        base.ApplyChanges();
        // The cast through object requires BaseObject to be an EntityEditor, or it throws
        // InvalidCastException. The using block disposes the picker whether or not a selection was
        // made.
        using (var pomFrm = new AgendaListView(BaseObject.BaseApplication, ((EntityEditor)(object)BaseObject).EntityName))
        {
            pomFrm.AllowMultiselect = true;
            if (pomFrm.OpenSelectionDialog())
            {
                // The list is filled before UpdateButtons and RaiseSelectionChanged, so both of
                // them see the new contents.
                BaseObject.FillBindList(pomFrm.SelectedIDs.ToList());
                this.UpdateButtons();
                BaseObject.RaiseSelectionChanged();
            }
        }
        this.Cursor = Cursors.Default;
    }
    #endregion

    #region Protected methods
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }
    #endregion

    #region Private methods
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSelectionForm));
        SuspendLayout();
        // 
        // ItemSelectionForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(681, 399);
        Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
        Name = StringResources.GetString(-1775824860);
        Text = StringResources.GetString(-1775824860);
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
    #endregion
}
