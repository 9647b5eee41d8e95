/*
 * Represents one bank account record as a business object whose six string properties carry
 * Persisted and LengthField attributes, and drives its lifecycle through the base class hooks.
 * Each lifecycle override calls the base method first and returns false at once if it fails. Edit,
 * Create and Delete then load the record by ID where one is given, and either open the edit dialog
 * or delete. Save writes this instance and ExportToXml exports it. ShowEditForm is the shared
 * endpoint of Edit and Create and releases the lock once the dialog has closed.
 */
using System;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Xml;

using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using valdatra;

/// <summary> 
/// Objekt reprezentuje BANKA_UCTU. 
/// </summary>
internal sealed class BankAccount : BusinessObject
{
    #region Constructors
    /// <summary>
    /// Konstruktor pro novy objekt.
    /// </summary>
    public BankAccount(MainApplication BaseApplication) 
    {
        // The owning application is stored first because the error paths below report through
        // BaseApplication.ShowErrorMessage.
        this.BaseApplication = BaseApplication;
        this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName = "BANKA_UCTU";
        this.ModuleCaption = "Banka účtů";
        this.HasAccessRights = true;
        // Called with false here; Create calls it again with true after loading a record.
        this.Initialize(false);
    }
    #endregion

    #region VlastniAtributy
    private string aznazev;
    /// <summary>
    /// NAZEV
    /// </summary>
    [Persisted()]
    [LengthField(50)]
    public string Nazev
    {
        get
        {
            return aznazev;
        }
        set
        {
            aznazev = value;
        }
    }

    private string azcislouctu;
    /// <summary>
    /// CISLO_UCTU
    /// </summary>
    [Persisted()]
    [LengthField(50)]
    public string CisloUctu
    {
        get
        {
            return azcislouctu;
        }
        set
        {
            azcislouctu = value;
        }
    }

    private string azkodbanky;
    /// <summary>
    /// KOD_BANKY
    /// </summary>
    [LengthField(4)]
    [Persisted()]
    public string KodBanky
    {
        get
        {
            return azkodbanky;
        }
        set
        {
            azkodbanky = value;
        }
    }

    /// <summary>
    /// LengthField caps IBAN at 34 characters, the maximum IBAN length; the setter itself stores
    /// any value unchanged.
    /// </summary>
    private string aziban;
    /// <summary>
    /// IBAN
    /// </summary>
    [LengthField(34)]
    [Persisted()]
    public string IBAN
    {
        get
        {
            return aziban;
        }
        set
        {
            aziban = value;
        }
    }

    /// <summary>
    /// Limited to 11 characters, the length of a full BIC code including the branch part.
    /// </summary>
    private string azswift;
    /// <summary>
    /// SWIFT
    /// </summary>
    [LengthField(11)]
    [Persisted()]
    public string SWIFT
    {
        get
        {
            return azswift;
        }
        set
        {
            azswift = value;
        }
    }

    private string aznazevbanky;
    /// <summary>
    /// NAZEV_BANKY
    /// </summary>
    [LengthField(255)]
    [Persisted()]
    public string NazevBanky
    {
        get
        {
            return aznazevbanky;
        }
        set
        {
            aznazevbanky = value;
        }
    }

    #endregion

    public override bool Edit()
    {
        bool functionReturnValue = false;
        // Base Edit acts as a gate: on false no form is shown and false is returned.
        if (!base.Edit())
            return functionReturnValue;

        functionReturnValue = this.ShowEditForm();

        return functionReturnValue;
    }

    public override bool Edit(Guid objID)
    {
        bool functionReturnValue = false;
        if (!base.Edit(objID))
            return functionReturnValue;

        // The stored values are loaded into this instance before the form opens; on failure the
        // current ErrorMessage is shown and no form appears.
        if (!this.LoadRecord(objID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }

        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }

    public override bool Create(Guid objID)
    {
        bool functionReturnValue = false;
        if (!base.Create(objID))
            return functionReturnValue;

        if (!this.LoadRecord(objID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }

        // Order matters: LoadRecord fills the properties first, then IsNew and Initialize(true)
        // are applied before the form is shown.
        this.IsNew = true;
        Initialize(true);
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }

    public override bool LoadRecord(Guid objID)
    {
        bool functionReturnValue = false;
        if (!base.LoadRecord(objID))
        {
            return functionReturnValue;
        }

        // Runs only after base LoadRecord succeeds; LoadObject then fills this instance from the
        // record with the given ID.
        if (!this.LoadObject(objID, this))
        {
            return functionReturnValue;
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    public override bool Save()
    {
        bool functionReturnValue = false;

        if (!base.Save())
            return functionReturnValue;

        // SaveObject is reached only if base Save returned true.
        if (!this.SaveObject(this))
            return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }

    public override bool Delete(Guid objID, bool confirm)
    {
        bool functionReturnValue = false;
        if (!base.Delete(objID, confirm))
            return functionReturnValue;

        // The record is loaded before deletion, so a failed load is reported to the user and
        // DeleteObject is never called.
        if (!this.LoadRecord(objID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return functionReturnValue;
        }

        functionReturnValue = this.DeleteObject(objID, this);
        return functionReturnValue;
    }

    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;
        if (!base.ShowEditForm())
            return functionReturnValue;

        using (AccountPickerDialog f = new AccountPickerDialog())
        {
            f.BaseObject = this;
            // Only DialogResult.OK yields true; cancelling or closing the dialog leaves the result
            // false.
            if (f.ShowDialog() == DialogResult.OK)
            {
                functionReturnValue = true;
            }
        }

        // Runs after the dialog is disposed on both the OK and cancel paths, but not when base
        // ShowEditForm fails early.
        this.ReleaseLock();
        return functionReturnValue;
    }

    public override bool ExportToXml(XmlDocument datovyBalicek, out XmlNode nodeTemp)
    {
        bool functionReturnValue = false;
        if (!base.ExportToXml(datovyBalicek, out nodeTemp))
            return functionReturnValue;

        // ID is put on the exclusion list before exporting, so the XML node written for this
        // object omits the record key.
        this.XMLExportExcludePropertyList.Add("ID");
        if (!this.ExportObjectToXml(this, datovyBalicek, out nodeTemp))
            return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }

    protected override bool Initialize(bool isNeviditelny)
    {
        // The base result is ignored; this override always returns true.
        base.Initialize(isNeviditelny);
        return true;
    }

    protected override bool Validate()
    {
        bool functionReturnValue = false;
        if (!base.Validate())
            return functionReturnValue;

        // Nazev is the only field checked here; null or empty fails validation and sets
        // ErrorMessage for the caller to show.
        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = "Указан неверный регистрационный номер. Попробуйте ещё раз.";
            return functionReturnValue;
        }

        functionReturnValue = true;
        return functionReturnValue;
    }

    protected override void ReleaseResources(bool IsNew)
    {
        base.ReleaseResources(IsNew);
    }

}
