/*
 * Resolves the ID of the template record to use for a document type given as a string.
 * TryResolveTemplate picks a branch by the lower-cased type name. A per-type flag in the current
 * global settings then decides whether it opens a selection window and takes the chosen ID, or
 * reads a fixed template ID from those settings. It returns false only when the user closes a
 * selection window without choosing. The resolver keeps no other state, and disposal only marks it
 * disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using valdatra;

using Data = System.Data;

/// <summary>
/// Pomocná třída pro načítání agendy
/// </summary>
internal sealed class TemplateResolver : IDisposable
{
    #region Private Members
    private bool disposed = false;
    private MainApplication _BaseApplication;
    private string _ObjectName;
    #endregion Private Members

    #region Constructors

    /// <summary>
    /// Konstruktor pro TemplateResolver
    /// </summary>
    /// <param name="aApplication">Application.</param>
    /// <param name="aType">ObjectName.</param>
    public TemplateResolver(MainApplication aApplication, string aType)
    {
        BaseApplication = aApplication;
        ObjectName = aType;
    }
    #endregion Constructors

    #region Public Properties
    /// <summary>
    /// Vlastnost pro práci s instancí třídy, kde je zaručena referenční integrita. 
    /// </summary>
    public MainApplication BaseApplication
    {
        get { return this._BaseApplication; }
        set { this._BaseApplication = value; }
    }

    /// <summary>
    /// Jméno objektu.
    /// </summary>
    public string ObjectName
    {
        get { return _ObjectName; }
        set { _ObjectName = value; }
    }
    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Metoda načtení agendy podle zadaného názvu
    /// </summary>
    /// <param name="aID">ID agendy.</param>
    /// <returns>True/False.</returns>
    public bool TryResolveTemplate(out Guid aID)
    {
        bool Result = false;
        // aID starts as new Guid(), the same value as Guid.Empty, and keeps that value on every
        // cancel path and for an unmatched type name.
        aID = new Guid();

        // Matching ignores case through ToLower, so Adresa and ADRESA both take the first branch;
        // a null ObjectName throws NullReferenceException here. A name such as Faktura matches
        // none of the five cases, so it falls through with aID unchanged and the method returns
        // true.
        switch (ObjectName.ToLower())
        {
            case "adresa":
                {
                    // When this settings flag is true the user picks the template in a window;
                    // otherwise the configured template ID is taken without showing anything.
                    if (BaseApplication.CurrentGlobalniNastaveni.AdresaSablonaVyber)
                    {
                        // Select Adresa z UI.
                        using (DocumentListForm form = new DocumentListForm(BaseApplication))
                        {
                            // Cancelling the selection returns false with aID unchanged; the using
                            // block still disposes the window on that early return.
                            if (form.SelectDocument())
                            {
                                aID = form.SelectedID;
                            }
                            else { return Result; }
                        }
                    }
                    else
                    {
                        // Adresa values from GlobalniNastaveni.

                        aID = BaseApplication.CurrentGlobalniNastaveni.AdresaSablona_ID;
                    }
                } break;
            // Same pattern as the first case, with ObjectListModule.TryEditDefault as the
            // selection step and the Cenik flag and ID from the settings.
            case "cenik":
                {
                    if (BaseApplication.CurrentGlobalniNastaveni.CenikSablonaVyber)
                    {
                        // Select Ceník z UI.
                        using (ObjectListModule form = new ObjectListModule(BaseApplication))
                        {
                            if (form.TryEditDefault())
                            {
                                aID = form.SelectedID;
                            }
                            else { return Result; }
                        }
                    }
                    else
                    {
                        // Cenik values from GlobalniNastaveni.
                        aID = BaseApplication.CurrentGlobalniNastaveni.CenikSablona_ID;
                    }
                } break;
            // Same pattern, using ContactListObject.ShowFilter2 and the Poptavka flag and ID.
            case "poptavka":
                {
                    if (BaseApplication.CurrentGlobalniNastaveni.PoptavkaSablonaVyber)
                    {
                        // Select Poptavka z UI.
                        using (ContactListObject form = new ContactListObject(BaseApplication))
                        {
                            if (form.ShowFilter2())
                            {
                                aID = form.SelectedID;
                            }
                            else { return Result; }
                        }
                    }
                    else
                    {
                        // Poptavka values from GlobalniNastaveni.
                        aID = BaseApplication.CurrentGlobalniNastaveni.PoptavkaSablona_ID;
                    }
                } break;
            // Same pattern, using AgendaListObject.OpenFilterDialog and the Nabidka flag and ID.
            case "nabidka":
                {
                    if (BaseApplication.CurrentGlobalniNastaveni.NabidkaSablonaVyber)
                    {
                        // Select Nabidka z UI.
                        using (AgendaListObject form = new AgendaListObject(BaseApplication))
                        {
                            if (form.OpenFilterDialog())
                            {
                                aID = form.SelectedID;
                            }
                            else { return Result; }
                        }
                    }
                    else
                    {
                        // Nabidka values from GlobalniNastaveni.
                        aID = BaseApplication.CurrentGlobalniNastaveni.NabidkaSablona_ID;
                    }
                } break;
            // Same pattern, using DocumentListView.EditWithoutOwner and the Objednavka flag and
            // ID.
            case "objednavka":
                {
                    if (BaseApplication.CurrentGlobalniNastaveni.ObjednavkaSablonaVyber)
                    {
                        // Select Objednavka z UI.
                        using (DocumentListView form = new DocumentListView(BaseApplication))
                        {
                            if (form.EditWithoutOwner())
                            {
                                aID = form.SelectedID;
                            }
                            else { return Result; }
                        }
                    }
                    else
                    {
                        // Objednavka values from GlobalniNastaveni.
                        aID = BaseApplication.CurrentGlobalniNastaveni.ObjednavkaSablona_ID;
                    }
                } break;
        }
        // True covers three outcomes: an ID read from the settings, an ID chosen in a window, or
        // an unmatched name that leaves aID unchanged.
        Result = true;
        return Result;
    }

    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Only sets the disposed flag; each selection window is already disposed by its own using
    /// block inside TryResolveTemplate.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (!this.disposed)
        {
            this.disposed = true;
        }
    }

    #endregion Protected Methods
}
