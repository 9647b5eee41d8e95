/*
 * Edits a string of selected ids through an item selection form, shown either as a modal dialog or
 * embedded inside a container control. The constructor fixes the table, location and name field,
 * and stores the ids and entity name. Both display methods call LoadSelection before creating the
 * form. While a form is held in _frmBrowser, SetSelectedIds rebuilds its list after the ids
 * change, and disposal releases an embedded form that is still held.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;

internal sealed class EntityEditor : IdListSelector
{
    /// <summary>
    /// The selection form currently shown, or null when none is held; SetSelectedIds and
    /// DisposeManaged both check it before use.
    /// </summary>
    private RecordListDialog _frmBrowser;
    private string _strEntityName;

    public EntityEditor(MainApplication objApp, string strIDs, string strEntityName)
    {
        BaseApplication = objApp;
        ObjectTableName = StringResources.GetString(-1775774131);
        ObjectLocation = DBObjectLocationEnum.Agenda;
        DefaultNameField = StringResources.GetString(-1775815170);
        SelectedIDs = strIDs;
        EntityName = strEntityName;
    }

    public string EntityName
    {
        get { return _strEntityName; }
        set { _strEntityName = value; }
    }

    /// <summary>
    /// Returns true only when the dialog closes with DialogResult.OK; Cancel or any other result
    /// gives false.
    /// </summary>
    public bool ShowEditDialog()
    {
        var nResult = false;

        LoadSelection();
        using (var frm = new ItemSelectionForm())
        {
            // Kept only while the dialog is open; the using block disposes it, so the field is
            // cleared once the dialog closes.
            _frmBrowser = frm;

            frm.BaseObject = this;
            try
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    nResult = true;
                }
            }
            finally
            {
                _frmBrowser = null;
            }
        }

        return nResult;
    }

    /// <summary>
    /// Zobrazí dialog vložený do kontejneru
    /// </summary>
    /// <param name="frmContainer">Kontejner</param>
    public void ShowEmbedded(Control frmContainer)
    {
        LoadSelection();
        // The form is not in a using block because it must stay alive inside the container after
        // this method returns; DisposeManaged disposes it.
        var frm = new ItemSelectionForm();
        _frmBrowser = frm;

        frm.HideOptionalControls();
        frm.BaseObject = this;
        frm.WindowState = FormWindowState.Maximized;
        // The form cannot be given a control parent while TopLevel is true, so this is set before
        // Parent.
        frm.TopLevel = false;
        frm.Parent = frmContainer;
        frm.FormBorderStyle = FormBorderStyle.None;
        frm.Dock = DockStyle.None;
        frm.Show();
    }

    public void SetSelectedIds(string strIDs)
    {
        SelectedIDs = strIDs;

        // When no form is held, only the stored ids change and no list is rebuilt.
        if (_frmBrowser != null)
        {
            _frmBrowser.RebuildList();
        }
    }

    protected override void DisposeManaged(bool disposing)
    {
        if (disposing && (_frmBrowser != null))
        {
            _frmBrowser.Dispose();
            _frmBrowser = null;
        }

        base.DisposeManaged(disposing);
    }
}
