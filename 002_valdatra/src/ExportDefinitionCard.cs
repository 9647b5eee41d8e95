/*
 * Wraps an ExportDefinition tree item as a BusinessObject record that can be loaded, created,
 * saved, deleted and edited in a modal dialog. Every overridden operation first calls its base
 * override and returns false when that fails. Edit, Create and Delete with a Guid then load the
 * record and show ErrorMessage if loading fails. Create loads the record before marking it new and
 * re-initialising it. ShowEditForm releases the record lock once the dialog has closed, whatever
 * its result.
 */
using System;
using System.Xml.Schema;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpo;
using valdatra;

#region Definice exportu pro XLS / CSV
sealed internal class ExportDefinitionCard : BusinessObject
{
    #region Properties
    /// <summary>
    /// Odkaz na položku stromu definic exportů
    /// </summary>
    public ExportDefinition CurrentDefiniceExportu
    {
        get { return currentDefiniceExportu; }
        set { currentDefiniceExportu = value; }
    }
    /// <summary>
    /// Set from the constructor argument or the property; nothing else in this class reads or
    /// changes it.
    /// </summary>
    private ExportDefinition currentDefiniceExportu;
    #endregion
    #region Public Methods
    /// <summary>
    /// The location, captions and disabled access rights are set first, and the definition is
    /// stored just before Initialize(false), so initialisation sees all of them.
    /// </summary>
    public ExportDefinitionCard(MainApplication application, ExportDefinition objCurrentDefiniceExportu)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.GetString(-1775860773);
        ModuleCaption = StringResources.GetString(-1775860805);
        HasAccessRights = false;
        CurrentDefiniceExportu = objCurrentDefiniceExportu;
        Initialize(false);
    }
    public override bool Edit()
    {
        bool functionReturnValue = false;
        if (!base.Edit()) { return functionReturnValue; }
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Edit(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.Edit(objGuid)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool Create(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.Create(objGuid)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        // IsNew is set only after LoadRecord succeeds, so the loaded values become the starting
        // point of a new record; Initialize(true) then runs the new-object setup on top of them.
        IsNew = true;
        Initialize(true);
        functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    public override bool LoadRecord(System.Guid objGuid)
    {
        bool functionReturnValue = false;
        if (!base.LoadRecord(objGuid)) { return functionReturnValue; }
        if (!LoadObject(objGuid, this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (!base.Save()) { return functionReturnValue; }
        if (!SaveObject(this)) return functionReturnValue;
        functionReturnValue = true;
        return functionReturnValue;
    }
    public override bool Delete(System.Guid objGuid, bool permanentDelete)
    {
        bool functionReturnValue = false;
        if (!base.Delete(objGuid, permanentDelete)) { return functionReturnValue; }
        if (!LoadRecord(objGuid))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }
        // The record is loaded first so that DeleteObject receives a populated object; a failed
        // load shows the error and returns false without deleting anything.
        functionReturnValue = DeleteObject(objGuid, this);
        return functionReturnValue;
    }
    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;
        if (!base.ShowEditForm()) { return functionReturnValue; }
        // The dialog gets this object as its BaseObject, and only DialogResult.OK makes the method
        // return true; the using block disposes the form before the lock is released.
        using (ExternalAppAfterExportForm objDefiniceExportu = new ExternalAppAfterExportForm())
        {
            objDefiniceExportu.BaseObject = this;
            if (objDefiniceExportu.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                functionReturnValue = true;
            }
        }
        // Runs for OK and cancel alike, after the form is disposed, so any lock held on the record
        // does not outlive the dialog.
        ReleaseLock();
        return functionReturnValue;
    }
    public bool EditAsInnerObject()
    {
        IsInnerObject = true;
        // Wraps this single object in a data row, so the form can edit it as part of a parent
        // object instead of loading it by Guid.
        this.InnerObjectDataRow = CreateDataRow(new ExportDefinitionCard[] { this });
        bool functionReturnValue = ShowEditForm();
        return functionReturnValue;
    }
    #endregion
    #region Custom Methods
    /// <summary>
    /// Returns true whatever base.Initialize does and adds no setup of its own.
    /// </summary>
    protected override bool Initialize(bool isNewObject)
    {
        base.Initialize(isNewObject);
        return true;
    }
    protected override bool Validate()
    {
        bool functionReturnValue = false;
        if (!base.Validate()) { return functionReturnValue; }
        functionReturnValue = true;
        return functionReturnValue;
    }
    protected override void ReleaseResources(bool tempTransaction)
    {
        base.ReleaseResources(tempTransaction);
    }
    #endregion
}
#endregion
