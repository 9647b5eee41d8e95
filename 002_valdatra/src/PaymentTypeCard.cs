/*
 * Holds one payment-type record whose Persisted properties are read by LoadObject and written by
 * SaveObject, and opens InvoiceSettingsEditor to edit it. Every lifecycle override calls its base
 * first and returns false when that call fails. Edit(Guid), Create and Delete load the record
 * before acting, and LoadRecord forces DissolveRoundingType to NulovaSazba when the firm is not
 * PlatceDPH. Initialize fills in defaults and a new Code, and Validate checks Nazev, then whether
 * Code is empty, then whether it is a duplicate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using valdatra;

internal sealed class PaymentTypeCard : BusinessObject
{
    #region Deklarace vnitnch promnnch

    private string name;
    private string code;
    /// <summary>
    /// Both Guid fields hold Guid.Empty until they are set or loaded.
    /// </summary>
    private Guid numberSeriesId;
    private bool autoVarSymbol;
    private Guid bankAccountId;
    private bool payByPercent;
    /// <summary>
    /// Initialize(false) sets this to 100 and turns PlatbaPodleProcent on.
    /// </summary>
    private decimal paymentPercent;
    private bool isAdvanceInvoice;
    private string title;
    private string advanceInvoiceTitle;
    /// <summary>
    /// Both enum fields keep their enum's zero value until loaded; LoadRecord overwrites
    /// DissolveRoundingType for firms that are not PlatceDPH.
    /// </summary>
    private ZaokrouhleniTypeEnum roundingType;
    private RozpusteniZaokrouhleniTypeEnum dissolveRoundingType;
    private string textBefore;
    private string textAfter;

    #endregion

    /// <summary>
    /// Initialize(false) runs here, so a fresh card already has its defaults and a next Code before
    /// any Create or Edit.
    /// </summary>
    public PaymentTypeCard(MainApplication application)
        :
        base()
    {
        this.BaseApplication = application;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString(-1775901897);
        this.ModuleCaption = StringResources.GetString(-1776134255);
        this.HasAccessRights = false;
        this.Initialize(false);
    }

    [LengthField(50), Persisted]
    public string Nazev
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }

    [LengthField(10), Persisted]
    public string Code
    {
        get
        {
            return this.code;
        }
        set
        {
            this.code = value;
        }
    }

    [Persisted]
    public Guid CisloDokladuRada_ID
    {
        get
        {
            return this.numberSeriesId;
        }
        set
        {
            this.numberSeriesId = value;
        }
    }

    [Persisted]
    public Boolean AutoVarSymbol
    {
        get
        {
            return this.autoVarSymbol;
        }
        set
        {
            this.autoVarSymbol = value;
        }
    }

    [Persisted]
    public Guid BankovniUcet_ID
    {
        get
        {
            return this.bankAccountId;
        }
        set
        {
            this.bankAccountId = value;
        }
    }

    [Persisted]
    public Boolean PlatbaPodleProcent
    {
        get
        {
            return this.payByPercent;
        }
        set
        {
            this.payByPercent = value;
        }
    }

    [Persisted]
    public Decimal PlatbaProcento
    {
        get
        {
            return this.paymentPercent;
        }
        set
        {
            this.paymentPercent = value;
        }
    }

    [Persisted]
    public Boolean ZalohovaFaktura
    {
        get
        {
            return this.isAdvanceInvoice;
        }
        set
        {
            this.isAdvanceInvoice = value;
        }
    }

    [LengthField(50), Persisted]
    public string Nadpis
    {
        get
        {
            return this.title;
        }
        set
        {
            this.title = value;
        }
    }

    [LengthField(50), Persisted]
    public String NadpisZalohovaFaktura
    {
        get
        {
            return this.advanceInvoiceTitle;
        }
        set
        {
            this.advanceInvoiceTitle = value;
        }
    }

    [Persisted]
    public ZaokrouhleniTypeEnum RoundingType
    {
        get
        {
            return this.roundingType;
        }
        set
        {
            this.roundingType = value;
        }
    }

    [Persisted]
    public RozpusteniZaokrouhleniTypeEnum DissolveRoundingType
    {
        get
        {
            return this.dissolveRoundingType;
        }
        set
        {
            this.dissolveRoundingType = value;
        }
    }

    [ExcludedField, Persisted, LengthField(0)]
    public String TextPred
    {
        get
        {
            return this.textBefore;
        }
        set
        {
            this.textBefore = value;
        }
    }

    [LengthField(0), Persisted, ExcludedField]
    public String TextZa
    {
        get
        {
            return this.textAfter;
        }
        set
        {
            this.textAfter = value;
        }
    }

    /// <summary>
    /// Opens the form on the current in-memory state without loading a record.
    /// </summary>
    public override Boolean Edit()
    {
        Boolean retval = false;
        if (!base.Edit())
        {
            return retval;
        }
        retval = this.ShowEditForm();
        return retval;
    }

    /// <summary>
    /// If loading fails, base.ErrorMessage is shown and false is returned without opening the form.
    /// </summary>
    public override Boolean Edit(Guid newID)
    {
        Boolean retval = false;
        if (!base.Edit(newID))
        {
            return retval;
        }
        if (!this.LoadRecord(newID))
        {
            BaseApplication.ShowErrorMessage(base.ErrorMessage);
            return retval;
        }
        retval = this.ShowEditForm();
        return retval;
    }

    /// <summary>
    /// Loads the given record, then marks it new and calls Initialize(true). That call skips the
    /// defaults block but sets Code from GetNextCode instead of keeping the loaded one, so the new
    /// record does not reuse that code in Validate's duplicate check.
    /// </summary>
    public override Boolean Create(Guid newObjectID)
    {
        Boolean retval = false;
        if (!base.Create(newObjectID))
        {
            return retval;
        }
        if (!this.LoadRecord(newObjectID))
        {
            BaseApplication.ShowErrorMessage(base.ErrorMessage);
            return retval;
        }
        this.IsNew = true;
        this.Initialize(true);
        retval = this.ShowEditForm();
        return retval;
    }

    public override Boolean LoadRecord(Guid oid)
    {
        if (!base.LoadRecord(oid))
        {
            return false;
        }
        if (!this.LoadObject(oid, this))
        {
            return false;
        }
        // For a firm that is not PlatceDPH, the stored DissolveRoundingType is replaced by
        // NulovaSazba. This also happens before Delete and carries into any later Save.
        if (!this.BaseApplication.CurrentFirma.PlatceDPH)
        {
            this.DissolveRoundingType = RozpusteniZaokrouhleniTypeEnum.NulovaSazba;
        }
        return true;
    }

    public override Boolean Save()
    {
        Boolean retval = false;
        if (!base.Save())
        {
            return retval;
        }
        // SaveObject runs only when base.Save returns true, and its result becomes the result of
        // Save.
        if (!this.SaveObject(this))
        {
            return retval;
        }
        retval = true;
        return retval;
    }

    /// <summary>
    /// The record is loaded before DeleteObject, so an id that cannot be loaded is reported and
    /// stops the delete. clone is passed only to the base call.
    /// </summary>
    public override Boolean Delete(Guid requestID, Boolean clone)
    {
        Boolean retval = false;
        if (!base.Delete(requestID, clone))
        {
            return retval;
        }
        if (!this.LoadRecord(requestID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return retval;
        }
        retval = this.DeleteObject(requestID, this);
        return retval;
    }

    /// <summary>
    /// Returns true only when the editor closes with OK. The lock is released after the dialog
    /// whatever the result, but not when base.ShowEditForm fails and returns early.
    /// </summary>
    public override Boolean ShowEditForm()
    {
        Boolean retval = false;
        if (!base.ShowEditForm())
        {
            return retval;
        }
        using (InvoiceSettingsEditor frm = new InvoiceSettingsEditor())
        {
            frm.BaseObject = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                retval = true;
            }
        }
        this.ReleaseLock();
        return retval;
    }

    /// <summary>
    /// clean false sets the default flags, the 100 percent and the two titles. In both cases Code
    /// gets the next value from GetNextCode for this ObjectName.
    /// </summary>
    protected override Boolean Initialize(Boolean clean)
    {
        base.Initialize(clean);
        if (!clean)
        {
            this.AutoVarSymbol = true;
            this.PlatbaPodleProcent = true;
            this.PlatbaProcento = 100;
            this.Nadpis = StringResources.GetString(-1775973937);
            this.NadpisZalohovaFaktura = StringResources.GetString(-1776134552);
        }
        this.Code = this.GetNextCode(base.ObjectName, StringResources.GetString(-1775806987));
        return true;
    }

    /// <summary>
    /// The checks run in order and stop at the first failure. An empty Nazev sets its own
    /// ErrorMessage. CheckEmptyValue and CheckDuplicateValue handle Code with DoNotAllow and a flag
    /// that is true when CardActionWithForm is not None.
    /// </summary>
    protected override Boolean Validate()
    {
        Boolean retval = false;
        if (!base.Validate())
        {
            return retval;
        }
        if (String.IsNullOrEmpty(this.Nazev))
        {
            base.ErrorMessage = StringResources.GetString(-1776128314);
            return retval;
        }
        if (!this.CheckEmptyValue(StringResources.GetString(-1775833561), this.Code, RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None))
        {
            return retval;
        }
        if (!this.CheckDuplicateValue(StringResources.GetString(-1775806987), StringResources.GetString(-1775833561), this.Code, StringResources.GetString(-1775815170), RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None))
        {
            return retval;
        }
        retval = true;
        return retval;
    }

    protected override void ReleaseResources(Boolean needHandle)
    {
        base.ReleaseResources(needHandle);
    }
}
