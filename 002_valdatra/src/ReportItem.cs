/*
 * Represents one stored item with a parent link, description, note, order, item type and price.
 * Its properties marked Persisted are read and written through the BusinessObject base. Every
 * override first calls the base version and returns false when the base refuses, then does its own
 * step; failures leave their text in ErrorMessage, and the edit paths also show it. Edit opens a
 * record in a ProfitLossItemForm dialog, and Create uses a loaded record as the template for a new
 * copy. The XML methods keep some properties out of export and import.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using valdatra;

internal sealed class ReportItem : BusinessObject
{
    /// <summary>
    /// Initialize(false) runs last, so a newly built item starts with Poradi 1.
    /// </summary>
    public ReportItem(MainApplication baseApplication, string popis, string caption)
    {
        this.BaseApplication = baseApplication;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = popis;
        this.ModuleCaption = caption;
        this.HasAccessRights = false;
        this.Initialize(false);
    }

    [Persisted]
    public Guid Parent_ID
    {
        get
        {
            return this.parentId;
        }
        set
        {
            this.parentId = value;
        }
    }

    [Persisted]
    [LengthField(100)]
    public string Popis
    {
        get
        {
            return this.popis;
        }
        set
        {
            this.popis = value;
        }
    }

    [Persisted]
    [LengthField(0)]
    public string Note
    {
        get
        {
            return this.note;
        }
        set
        {
            this.note = value;
        }
    }

    [Persisted]
    public int Poradi
    {
        get
        {
            return this.poradi;
        }
        set
        {
            this.poradi = value;
        }
    }

    [Persisted]
    public VysledovkaPolozkaTypeEnum TypPolozky
    {
        get
        {
            return this.typPolozky;
        }
        set
        {
            this.typPolozky = value;
        }
    }

    [Persisted]
    public decimal Cena_DM
    {
        get
        {
            return this.cenaDm;
        }
        set
        {
            this.cenaDm = value;
        }
    }

    /// <summary>
    /// Edits the item in its current state without loading anything. Returns true only when the
    /// dialog closes with OK.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit())
        {
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <summary>
    /// Loads record PID into this object before the dialog is shown. If the load fails, the message
    /// is shown and no dialog opens.
    /// </summary>
    public override bool Edit(Guid PID)
    {
        bool result = false;
        if (!base.Edit(PID))
        {
            return result;
        }
        if (!this.LoadRecord(PID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <summary>
    /// Turns this object into a copy of record newID. The source values are loaded, the object is
    /// marked new and reinitialized, and the dialog then opens on the copy.
    /// </summary>
    public override bool Create(Guid newID)
    {
        bool result = false;
        if (!base.Create(newID))
        {
            return result;
        }
        // LoadRecord overwrites Poradi with the source's value, so the caller's value is kept
        // aside first. Example: with Poradi set to 5 and a source holding 2, the copy gets 5.
        int poradi = this.Poradi;
        if (!this.LoadRecord(newID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        // IsNew is set before Initialize(true), so the copy is stored as a new record and not
        // written over its source.
        this.IsNew = true;
        this.Poradi = poradi;
        // Initialize(true) does not reset Poradi to 1; only forNew false does. The restored value
        // therefore stays.
        if (!this.Initialize(true))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.ShowEditForm();
        return result;
    }

    /// <summary>
    /// The base checks run first, and LoadObject then fills this object from record ID.
    /// </summary>
    public override bool LoadRecord(Guid ID)
    {
        bool result = false;
        if (!base.LoadRecord(ID))
        {
            return result;
        }
        if (!this.LoadObject(ID, this))
        {
            return result;
        }
        result = true;
        return result;
    }

    public override bool Save()
    {
        bool result = false;
        if (!base.Save())
        {
            return result;
        }
        if (!this.SaveObject(this))
        {
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// The record is loaded before DeleteObject, so this object holds its values when it is
    /// deleted. If the load fails, the message is shown and nothing is deleted.
    /// </summary>
    public override bool Delete(Guid newID, bool IsChilds)
    {
        bool result = false;
        if (!base.Delete(newID, IsChilds))
        {
            return result;
        }
        if (!this.LoadRecord(newID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = this.DeleteObject(newID, this);
        return result;
    }

    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm())
        {
            return result;
        }
        using (ProfitLossItemForm frmVysledovkaPolozkaStrom = new ProfitLossItemForm())
        {
            frmVysledovkaPolozkaStrom.BaseObject = this;
            if (frmVysledovkaPolozkaStrom.ShowDialog() == DialogResult.OK)
            {
                bool flag = true;
                result = flag;
            }
        }
        // The lock is released after the dialog closes, whether it ended with OK or not. This step
        // is skipped only when the base refuses to show the form.
        this.ReleaseLock();
        return result;
    }

    /// <summary>
    /// Opens the card of the item shown in InnerObjectDataRow (the list's focused row); typPolozky
    /// is that row's type, which the loaded record carries as well.
    /// </summary>
    public bool OpenNewForm(VysledovkaPolozkaTypeEnum typPolozky)
    {
        return this.Edit((Guid)this.InnerObjectDataRow["Id"]);
    }

    /// <summary>
    /// Opens the card of a copy of the item shown in InnerObjectDataRow; Poradi set before the call
    /// is kept (see Create).
    /// </summary>
    public bool OpenDuplicateForm(VysledovkaPolozkaTypeEnum typPolozky)
    {
        return this.Create((Guid)this.InnerObjectDataRow["Id"]);
    }

    public override bool ExportToXml(XmlDocument XMLDoc, out XmlNode XMLNode)
    {
        bool result = false;
        if (!base.ExportToXml(XMLDoc, out XMLNode))
        {
            return result;
        }
        // These names are added to the exclusion list on every call, before the object is written.
        this.XMLExportExcludePropertyList.Add("Informations");
        this.XMLExportExcludePropertyList.Add("NadrazenyUkol");
        // For cost lines, the price is left out of the export when the current user is not
        // allowed to see purchase prices.
        if (!this.BaseApplication.CurrentUser.AllowNakupniCena && this.TypPolozky == VysledovkaPolozkaTypeEnum.Nakladova)
        {
            this.XMLExportExcludePropertyList.Add("Cena_DM");
        }
        if (!this.ExportObjectToXml(this, XMLDoc, out XMLNode))
        {
            return result;
        }
        result = true;
        return result;
    }

    public override bool ImportFromXml(XmlNode XMLNode)
    {
        bool result = false;
        if (!base.ImportFromXml(XMLNode))
        {
            return result;
        }
        // NadrazenyUkol is skipped on import, as it is on export.
        this.XMLImportExcludePropertyList.Add("NadrazenyUkol");
        if (!this.ImportObjectFromXml(this, XMLNode))
        {
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// forNew false, as called from the constructor, sets Poradi to 1, while forNew true, as called
    /// from Create, keeps the current value. This method returns true whatever the base returns.
    /// </summary>
    protected override bool Initialize(bool forNew)
    {
        base.Initialize(forNew);
        if (!forNew)
        {
            this.Poradi = 1;
        }
        return true;
    }

    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate())
        {
            return result;
        }
        // Rejects a null or empty description; a value made only of spaces passes.
        if (string.IsNullOrEmpty(this.Popis))
        {
            this.ErrorMessage = "Pole ''Popis'' musí být vyplnìno.";
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Adds nothing to the base cleanup.
    /// </summary>
    protected override void ReleaseResources(bool forUpdate)
    {
        base.ReleaseResources(forUpdate);
    }

    private Guid parentId;

    private string popis;

    private string note;

    private int poradi;

    private VysledovkaPolozkaTypeEnum typPolozky;

    private decimal cenaDm;
}
