/*
 * Gathers the Poptavka, Nabidka and Objednavka documents whose agenda rows reference one parent
 * id, and exposes them as the list's InnerObject. The constructor sets the list metadata and
 * ProgramModule, then calls LoadForParent. LoadForParent stores the id, has FillInnerObject query
 * and load each document type in turn, then copies the loaded documents into InnerObject as an
 * array. ShowEditDialog shows a ReadOnlyListForm through ShowAsChildForm, and CloseEditDialog
 * closes it if one exists. Disposing clears the document list and disposes the form.
 */
using System.Collections.Generic;
using System.Data;

internal sealed class RelatedDocumentsEditor : DataObjectList
{
    private ReadOnlyListForm _listForm;
    /// <summary>
    /// Recreated empty by every FillInnerObject call, so a second LoadForParent replaces the
    /// earlier contents.
    /// </summary>
    private List<DocumentEditor2> _items;
    private System.Guid _parent_id;
    private valdatra.ProgramModuleEnum _programModule;

    /// <summary>
    /// ProgramModule is assigned before LoadForParent because FillInnerObject chooses its join from
    /// it.
    /// </summary>
    public RelatedDocumentsEditor(MainApplication b, System.Guid parent_id, valdatra.ProgramModuleEnum programModule)
    {
        BaseApplication = b;
        ListObjectName = "AgendaGeneral";
        ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        ProgramModule = programModule;
        LoadForParent(parent_id);
    }

    public System.Guid Parent_ID
    {
        get
        {
            return _parent_id;
        }
        set
        {
            _parent_id = value;
        }
    }

    public valdatra.ProgramModuleEnum ProgramModule
    {
        get
        {
            return _programModule;
        }
        set
        {
            _programModule = value;
        }
    }

    public override DataRow CreateRowFromObject(object sourceItem)
    {
        return base.CreateRowFromObject(sourceItem);
    }

    public override void FillRowFromObject(object sourceItem, DataRow row)
    {
        base.FillRowFromObject(sourceItem, row);
    }

    #region Public

    /// <summary>
    /// A new form is created on every call and replaces _listForm. The method returns true only
    /// when the form closes with DialogResult.OK.
    /// </summary>
    public bool ShowEditDialog(System.Windows.Forms.Control parentControl)
    {
        _listForm = new ReadOnlyListForm();
        return ShowAsChildForm(_listForm, parentControl, this) == System.Windows.Forms.DialogResult.OK;
    }

    /// <summary>
    /// Does nothing if ShowEditDialog has never run.
    /// </summary>
    public void CloseEditDialog()
    {
        if (_listForm != null)
        {
            _listForm.Close();
        }
    }

    public void LoadForParent(System.Guid parent_id)
    {
        Parent_ID = parent_id;
        FillInnerObject();
        // InnerObject gets an array copy, so later changes to _items do not reach it.
        InnerObject = _items.ToArray();
    }
    #endregion

    #region Private
    private void FillInnerObject()
    {
        _items = new List<DocumentEditor2>();
        string subTitle;
        string filterDocTyp;
        valdatra.ObjRalsalioPopDokladTypeEnum documentType;

        string module = string.Empty;

        // Adresar adds an inner join to cs.zakazky on Zakazka_ID, so only agenda rows with a
        // matching row there are returned. Zakazky and every other module add no join.
        switch (ProgramModule)
        {
            case valdatra.ProgramModuleEnum.Adresar:
                module = " JOIN cs.zakazky Z WITH(NOLOCK) ON (A.Zakazka_ID=Z.ID) AND (Z.ID = A.Zakazka_ID)";
                break;
            case valdatra.ProgramModuleEnum.Zakazky:
                module = "";
                break;
            default:
                break;
        }

        documentType = valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka;
        subTitle = string.Empty;
        filterDocTyp = string.Empty;

        // Each pass handles one document type: 1 is Poptavka, 2 is Nabidka and 3 is Objednavka.
        // The type filter comes from BuildFilterString(true) on a matching list object, which is
        // disposed straight after use.
        for (int i = 1; i <= 3; i++)
        {
            switch (i)
            {
                case 1:
                    documentType = valdatra.ObjRalsalioPopDokladTypeEnum.Poptavka;
                    subTitle = "Poptávky";
                    using (AgendaList2 obj = new AgendaList2(BaseApplication))
                    {
                        filterDocTyp = obj.BuildFilterString(true);
                    }
                    break;
                case 2:
                    documentType = valdatra.ObjRalsalioPopDokladTypeEnum.Nabidka;
                    subTitle = "Nabídky";
                    using (AgendaListModule3 obj = new AgendaListModule3(BaseApplication))
                    {
                        filterDocTyp = obj.BuildFilterString(true);
                    }
                    break;
                case 3:
                    documentType = valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka;
                    subTitle = "Objednávky";
                    using (OrderSelector obj = new OrderSelector(BaseApplication))
                    {
                        filterDocTyp = obj.BuildFilterString(true);
                    }
                    break;
                default:
                    break;
            }

            // The access right is looked up by the subtitle text. When it is None, that document
            // type is skipped and no query runs.
            if (BaseApplication.CurrentUser.GetAccessRight(subTitle) != valdatra.AccessRightsEnum.None)
            {
                // {1} is the optional join and {2} is the parent id. {3} wraps a non-empty filter
                // as " AND (filter)" and is empty otherwise. For example, a filter "X=1" yields
                // WHERE (A.Parent_ID='id' AND (X=1)). Rows come back newest first by CreateDate.
                System.Data.DataTable cursor = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(@"
                SELECT A.*
                FROM cs.agenda A WITH(NOLOCK){1}
                WHERE (A.Parent_ID='{2}'{3})
                ORDER BY A.CreateDate DESC",
                subTitle, module, Parent_ID.ToString(), string.IsNullOrEmpty(filterDocTyp) ? string.Empty : $" AND ({filterDocTyp})"),
                BaseApplication.SQLServer.AgendaConnection, null, new object[0]);

                foreach (System.Data.DataRow item in cursor.Rows)
                {
                    // The unboxing cast expects each ID value to be a Guid; any other type throws
                    // InvalidCastException.
                    DocumentEditor2 document = new DocumentEditor2(BaseApplication, documentType, (System.Guid)item["ID"]);

                    // Only documents whose data loads are kept. Any others are disposed at once,
                    // so _items holds loaded documents only.
                    if (document.LoadDocumentData())
                    {
                        _items.Add(document);
                    }
                    else
                    {
                        document.Dispose();
                    }
                }
            }
        }
    }
    #endregion

    #region IDisposable Members
    /// <summary>
    /// Runs when managed resources are released. It empties and drops the document list and
    /// disposes any list form, then always calls the base.
    /// </summary>
    protected override void ReleaseManagedResources(bool disposeManagedResources)
    {
        if (disposeManagedResources)
        {
            if (_items != null)
            {
                _items.Clear();
                _items = null;
            }

            if (_listForm != null)
            {
                _listForm.Dispose();
                _listForm = null;
            }
        }

        base.ReleaseManagedResources(disposeManagedResources);
    }
    #endregion
}
