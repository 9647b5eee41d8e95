/*
 * Applies a chosen state to a batch of commercial documents selected in a grid, after asking the
 * user to confirm. The document type given at construction decides which CommercialDocument
 * subclass loads every record. Each record is loaded, skipped if user-locked, given the new state
 * and a matching completion date, and saved. Failures are collected into a text log that a
 * protocol dialog shows once the progress window is hidden. Dispose only marks the manager as
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using valdatra;

sealed class DocumentStateManager : IDisposable
{
    #region [*** Members ***]

    private bool FdisposedValue = false;
    private MainApplication FBaseApplication;

    private ObjRalsalioPopDokladTypeEnum FCurrentDokladType;

    #endregion

    #region [*** Constructors ***]

    public DocumentStateManager(MainApplication AApplication, ObjRalsalioPopDokladTypeEnum ADokladType)
    {
        BaseApplication = AApplication;
        CurrentDokladType = ADokladType;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Base application obj
    /// </summary>
    public MainApplication BaseApplication
    {
        get
        {
            return FBaseApplication;
        }
        set
        {
            FBaseApplication = value;
        }
    }

    /// <summary>
    /// Typ dokladu
    /// </summary>
    public ObjRalsalioPopDokladTypeEnum CurrentDokladType
    {
        get
        {
            return FCurrentDokladType;
        }
        set
        {
            FCurrentDokladType = value;
        }
    }

    #endregion

    #region Special Methods

    /// <summary>
    /// Returns false only when the user does not confirm. Once processing starts it returns true
    /// even if some documents failed, because failures are reported in the protocol dialog instead.
    /// </summary>
    public bool SetStateForDocuments(ObjRalsalioPopStavTypeEnum ACurrentStav, List<Guid> AGridSelection)
    {
        CommercialDocument VDoklad;

        System.Text.StringBuilder ErrorLog;
        bool bError;
        bool Result = false;

        string VMessageStr = string.Empty;

        //Pokud je zvoleno více záznamů, které se mají změnit, upozorní uživatele, že se to bude dít 
        if (AGridSelection.Count == 1)
            VMessageStr = string.Format(StringResources.hic(-1776058941), SettingsContainer.DatabaseSettings.GetStateName(CurrentDokladType, ACurrentStav), Environment.NewLine);
        else VMessageStr = string.Format(StringResources.hic(-1776059207), SettingsContainer.DatabaseSettings.GetStateName(CurrentDokladType, ACurrentStav));

        // Any answer other than OK ends the method here, before any record is loaded or changed.
        if (BaseApplication.ShowMessage(VMessageStr, StringResources.hic(-1775814564), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            return Result;

        BaseApplication.ShowProgressWindow(StringResources.hic(-1775982365), false);
        // The log starts with a heading resource and a blank line, and each failing document adds
        // one line. A run with no failures never opens the dialog.
        ErrorLog = new StringBuilder(StringResources.hic(-1776058572));
        ErrorLog.AppendLine();
        ErrorLog.AppendLine();

        bError = false;

        VDoklad = null;
        // One document instance is created and reused for every selected OID, loaded in turn. Its
        // class comes from CurrentDokladType, not from the records.
        switch (CurrentDokladType)
        {
            case ObjRalsalioPopDokladTypeEnum.Poptavka: VDoklad = new DisposeForwardingObject(BaseApplication); break;
            case ObjRalsalioPopDokladTypeEnum.Nabidka: VDoklad = new ApplyStateForm(BaseApplication); break;
            case ObjRalsalioPopDokladTypeEnum.Objednavka: VDoklad = new StateRelay(BaseApplication); break;
        }
        foreach (Guid VPersistentOID in AGridSelection)
        {
            // A record that fails to load is logged with the object's error message, and the loop
            // moves on to the next OID.
            if (!VDoklad.LoadRecord(VPersistentOID))
            {
                ErrorLog.AppendLine(string.Format(StringResources.hic(-1776058395), VDoklad.ErrorMessage));
                bError = true;
            }
            else
            {
                // User-locked documents are logged by document number and left unchanged.
                if (VDoklad.UserLock == true)
                {
                    ErrorLog.AppendLine(string.Format(StringResources.hic(-1776058414), VDoklad.CisloDokladu));
                    bError = true;
                }
                else
                {
                    VDoklad.Stav = ACurrentStav;
                    // For the seven closing states listed, an existing completion date is kept,
                    // and only an unset one (MinDate) gets today's date. For example, setting
                    // Stornovana on a document whose date is MinDate stores today. Any other state
                    // resets the date to MinDate.
                    if (ACurrentStav == ObjRalsalioPopStavTypeEnum.Uzavrena ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.BezReakce ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.Zamitnuta ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.Stornovana ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.ZvolenaJinaVarianta ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.Prevzata ||
                        ACurrentStav == ObjRalsalioPopStavTypeEnum.Vyrizena)
                    {
                        if (VDoklad.DatumVyrizeni == SettingsContainer.DatabaseSettings.MinDate)
                            VDoklad.DatumVyrizeni = DateTime.Now.Date;
                    }
                    else VDoklad.DatumVyrizeni = SettingsContainer.DatabaseSettings.MinDate;
                    
                    // A failed save is logged with the document number and error, and later
                    // documents are still processed. Documents already saved in this run stay
                    // saved.
                    if (!VDoklad.Save())
                    {
                        ErrorLog.AppendLine(string.Format(StringResources.hic(-1776058471), VDoklad.CisloDokladu, VDoklad.ErrorMessage));
                        bError = true;
                    }
                }
            }
        }
        // The progress window is hidden before the protocol dialog opens. The using block disposes
        // the dialog once EditProtocol returns.
        BaseApplication.HideProgressWindow();
        if (bError)
        {
            using (ProtocolDialog ErrorViewer = new ProtocolDialog(BaseApplication))
                ErrorViewer.EditProtocol(ErrorLog.ToString());
        }

        Result = true;

        return Result;
    }

    #endregion

    #region IDisposable Members & functions

    public void Dispose()
    {
        Dispose2(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only sets the disposed flag and releases nothing.
    /// </summary>
    protected void Dispose2(bool disposing)
    {
        if (!this.FdisposedValue)
        {
            this.FdisposedValue = true;
        }
    }

    #endregion
}
