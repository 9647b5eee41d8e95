using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using valdatra;

/// <summary>
/// Třída pro odeslání e-mailu na zadanou adresu.
/// </summary>
sealed class EmailDispatch : BusinessObject
{
    #region VLASTNI CINNOST==================================================================================
    private string emailAdress;
    private bool sendExternDocuments;
    private EmailClientSettingsCard emailClient;
    private ReportMailSettings currentPrintProperties;
    #endregion

    #region MANIPULACE S OBJEKTY=================================================================================

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="application">Hlavní objekt aplikace.</param>
    public EmailDispatch(MainApplication application)
    {
        this.BaseApplication = application;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString(-1776138850);
        this.ModuleCaption = StringResources.GetString(-1776139148);
        this.HasAccessRights = false;
        // This creates EmailClient, which Load uses at once. Without this call, Load would fail on
        // a null client.
        this.Initialize(false); // Předběžná inicializace
    }

    /// <summary>
    /// E-mailová adresa.
    /// </summary>
    public string EmailAdress
    {
        get
        {
            return emailAdress;
        }
        set
        {
            emailAdress = value;
        }
    }

    /// <summary>
    /// Priznak, zda se ma odeslat i externi dokument.
    /// </summary>
    public bool SendExternDocuments
    {
        get
        {
            return sendExternDocuments;
        }
        set
        {
            sendExternDocuments = value;
        }
    }

    /// <summary>
    /// Emailový klient.
    /// </summary>
    public EmailClientSettingsCard EmailClient
    {
        get
        {
            return emailClient;
        }
        set
        {
            emailClient = value;
        }
    }

    /// <summary>
    /// Aktualnì nastaveny parametry tisku.
    /// </summary>
    public ReportMailSettings CurrentPrintProperties
    {
        get
        {
            return currentPrintProperties;
        }
        set
        {
            currentPrintProperties = value;
        }
    }

    /// <summary>
    /// Metoda provede kontrolu a zobrazí dialog pro úpravu objektu.
    /// </summary>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit())
        {
            return result;
        }
        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Metoda načte objekt podle identifikátoru a zobrazí dialog pro jeho úpravu.
    /// </summary>
    /// <param name="id">Identifikátor objektu.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Edit(Guid id)
    {
        bool result = false;
        if (!base.Edit(id))
        {
            return result;
        }
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }
        result = this.ShowEditForm();

        return result;
    }

    /// <summary>
    /// Metoda vytvoří nový objekt na základì hodnot existujícího objektu.
    /// </summary>
    /// <param name="id">Identifikátor objektu, ze kterého se budou hodnoty údajù přebírat.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Create(Guid id)
    {
        bool result = false;
        if (!base.Create(id))
        {
            return result;
        }
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }
        IsNew = true;
        // Initialize(true) replaces EmailClient with a fresh card after Load, so the copy keeps
        // none of the client state loaded from the source.
        Initialize(true);
        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Metoda načte hodnoty objektu z databáze podle identifikátoru.
    /// </summary>
    /// <param name="id">Identifikátor objektu.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool LoadRecord(Guid id)
    {
        bool result = false;
        if (!base.LoadRecord(id))
        {
            return result;
        }
        if (!LoadObject(id, this))
        {
            return result;
        }
        // Inicializace emailového klienta
        if (!EmailClient.LoadRecord(EmailClient.FetchAgendaId()))
        {
            ErrorMessage = EmailClient.ErrorMessage;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Metoda provede vložení nového objektu do databáze.
    /// </summary>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Save()
    {
        bool result = false;
        if (!base.Save())
        {
            return result;
        }
        if (!SaveObject(this))
        {
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Metoda načte objekt a smaže ho z databáze.
    /// </summary>
    /// <param name="id">Identifikátor objektu.</param>
    /// <param name="replace">Priznak, zda je dany objekt možné pøepsat.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Delete(Guid id, bool replace)
    {
        bool result = false;
        if (!base.Delete(id, replace))
        {
            return result;
        }
        // The object is reloaded from the database before the update, so values read in Load
        // overwrite the in-memory ones first.
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }
        result = DeleteObject(id, this);
        return result;
    }

    /// <summary>
    /// Metoda zobrazí dialog pro úpravu dat objektu.
    /// </summary>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm())
        {
            return result;
        }
        using (EmailRecipientsForm dlg = new EmailRecipientsForm())
        {
            dlg.BaseObject = this;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        // This refreshes after the dialog whether it was confirmed or cancelled.
        ReleaseLock();

        return result;
    }

    /// <summary>
    /// Metoda sestaví seznam příjemců z adresy a jejích kontaktních osob.
    /// </summary>
    /// <param name="id">Identifikátor adresy.</param>
    /// <param name="recipients">Seznam dvojic e-mail a popis příjemce.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public bool BuildRecipientList(Guid id, out List<string[]> recipients)
    {
        bool result = false;
        recipients = new List<string[]>();

        // Na základě identifikátoru je načten objekt adresy s kontaktními osobami.
        using (AddressRecord address = new AddressRecord(BaseApplication))
        {
            // A failed load records ErrorMessage but does not stop the method. The address fields
            // are then read as they are, and the result is still true.
            if (!address.LoadRecord(id))
            {
                ErrorMessage = string.Format(StringResources.GetString(-1776139153), address.ErrorMessage);
            }

            // Email must be non-null, because Trim is called on it directly. Whitespace-only
            // values add no recipients.
            if (!string.IsNullOrEmpty(address.Email.Trim()))
            {
                string[] addresses = address.Email.Split(new char[] { ';' });
                for (int i = 0; i < addresses.Length; i++)
                {
                    string email = addresses[i];
                    recipients.Add(new string[] { email, StringResources.GetString(-1776139012) });
                }
            }

            foreach (ContactPerson contact in address.Kontakty)
            {
                // Contact.Email must also be non-null. Each address part becomes its own entry,
                // all with the same display name.
                if (!string.IsNullOrEmpty(contact.Email.Trim()))
                {
                    string[] contactEmails = contact.Email.Split(new char[] { ';' });
                    for (int j = 0; j < contactEmails.Length; j++)
                    {
                        string contactEmail = contactEmails[j];
                        string displayName = contact.FullName();

                        // The Funkce text is appended to the name through the format string only
                        // when it is non-empty.
                        if (!string.IsNullOrEmpty(contact.Funkce))
                        {
                            displayName = displayName + string.Format(StringResources.GetString(-1775987916), contact.Funkce);
                        }

                        recipients.Add(new string[] { contactEmail, displayName });
                    }
                }
            }
            result = true;
        }

        return result;
    }
    #endregion

    #region PRIVATNI METODY=======================================================================================

    /// <summary>
    /// Vnitøní metoda pro inicializaci hodnot objektu.
    /// </summary>
    /// <param name="isNew">Priznak noveho objektu.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    protected override bool Initialize(bool isNew)
    {
        // Provedení nastavení dalších hodnot specifických pro objekt jako takový.
        base.Initialize(isNew);
        // Nutné předběžne inicializovat email klienta pro natahování strany nastavení.
        EmailClient = new EmailClientSettingsCard(BaseApplication);

        return true;
    }

    /// <summary>
    /// Metoda provadí bázové kontroly a datové korekce objektu před vložením (aktualizací) totoho objektu do databáze.
    /// </summary>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate())
        {
            return result;
        }
        // Odstranìní nepovolených znakù.
        EmailAdress = EmailAdress.Replace(StringResources.GetString(-1775816299), string.Empty);

        if (string.IsNullOrEmpty(EmailAdress))
        {
            ErrorMessage = StringResources.GetString(-1776139042);
            return result;
        }

        // Both markers must occur somewhere in the address. Their order and position are not
        // checked.
        if (!EmailAdress.Contains(StringResources.GetString(-1776041417)) || !EmailAdress.Contains(StringResources.GetString(-1775816597)))
        {
            ErrorMessage = string.Format(StringResources.GetString(-1776139127), EmailAdress);
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Metoda zabezpecuje uvolnovani prostredku objektu (emailovy klient).
    /// </summary>
    /// <param name="disposing"><b>True</b> pokud ma dojit k uvolneni spravovanych zdroju, jinak <b>false</b>.</param>
    protected override void ReleaseResources(bool disposing)
    {
        if (disposing)
        {
            // EmailClient is expected to be non-null here. It is set in Initialize, which the
            // constructor always calls.
            EmailClient.Dispose();
            EmailClient = null;
        }
        base.ReleaseResources(disposing);
    }
    #endregion
}
