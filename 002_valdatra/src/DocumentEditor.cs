/*
 * Opens a record-selection form over one of three document tables, picked by document type, either
 * as a modal dialog or embedded borderless inside a parent control. The constructor fixes the
 * table name, storage location, default name field and preselected IDs, and each show method calls
 * LoadSelection before building the form and binding it to this object through BaseObject. The
 * most recently created form is kept in _BaseObject so that disposal releases it.
 */
using System.Windows.Forms;
using valdatra;

internal sealed class DocumentEditor : IdListSelector
{
    private RecordListDialog _BaseObject;

    public DocumentEditor(MainApplication p_Application, ObjRalsalioPopDokladTypeEnum p_DokladType, string p_SelectedIDs)
    {
        BaseApplication = p_Application;

        DokladType = p_DokladType;
        // A type outside these three cases assigns no ObjectTableName here.
        switch (DokladType)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka:
                // Poptavky
                ObjectTableName = "net_Objednavky_Poptavky";
                break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka:
                // Nabidky
                ObjectTableName = "net_Objednavky_Nabidky";
                break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka:
                // Objednavky
                ObjectTableName = "net_Objednavky_Objednavky";
                break;
        }

        // Adresar, kde objekt bude ulozen
        ObjectLocation = DBObjectLocationEnum.Agenda;

        // Přednastavení pole pro náš název objektu
        DefaultNameField = "PopisKratky";

        // Stored as given; no parsing or validation happens here.
        SelectedIDs = p_SelectedIDs;
    }

    public ObjRalsalioPopDokladTypeEnum DokladType { get; set; }

    public bool ShowModal()
    {
        bool result = false;

        // The selection is loaded before the form is created and bound to this object.
        LoadSelection();

        using (DocumentSelectionForm vForm = new DocumentSelectionForm())
        {
            // Kept so DisposeManaged can release the form.
            _BaseObject = vForm;
            vForm.BaseObject = this;
            // Only OK counts as success; Cancel or closing the window returns false.
            if (vForm.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        return result;
    }

    public void ShowEmbedded(Control p_ParentControl)
    {
        LoadSelection();

        // No using block here: the form must stay alive after this method returns while it is
        // shown in the parent, and it is released later through _BaseObject.
        var vForm = new DocumentSelectionForm();
        _BaseObject = vForm;
        vForm.HideUnusedButtons();
        vForm.BaseObject = this;
        vForm.WindowState = FormWindowState.Maximized;
        // A Form must have TopLevel false before it can be parented inside another control.
        vForm.TopLevel = false;
        vForm.Parent = p_ParentControl;
        vForm.FormBorderStyle = FormBorderStyle.None;
        vForm.Dock = DockStyle.None;
        vForm.Show();
    }

    protected override void DisposeManaged(bool disposing)
    {
        if (disposing)
        {
            if (_BaseObject != null)
            {
                _BaseObject.Dispose();
                _BaseObject = null;
            }
        }

        base.DisposeManaged(disposing);
    }
}
