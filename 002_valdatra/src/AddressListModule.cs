/*
 * Keeps the agenda's address list and the documents that refer to addresses in step. The
 * constructor configures the list with a company address filter, and Open shows an AddressBookForm
 * that Dispose later releases. SaveAddressesToAgenda copies stored address data into
 * agPoptavkaPopis, agNabidkaPopis, agObjednavkaPopis and agZakazkaPopis rows that reference those
 * addresses. MergeAddresses repoints those references to one target address, clears links to the
 * source contacts and deletes the sources. ApplyMassChanges edits codes, categories and GDPR
 * reasons on many addresses, using GetAddressIdsForChanges when no IDs are given and
 * FindLatestGdprReason for automatic GDPR reasons; each bulk method reports problems through
 * ErrorMessage and, where it has one, a text protocol.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Modul zoznamu adries objektu Agenda.
/// </summary>
internal sealed class AddressListModule : ObjectListForm
{
    /// <summary>
    /// Vyznam:     Delegat pre otvorenie programoveho modulu.
    /// </summary>
    public delegate void ModuleOpenHandler(ProgramModuleEnum OpenModule);

    #region Vlastne Property

    private ModuleOpenHandler openModule;
    public ModuleOpenHandler OpenModule
    {
        get { return openModule; }
        set { openModule = value; }
    }

    private bool canUseOpenModule;
    public bool CanUseOpenModule
    {
        get { return canUseOpenModule; }
        set { canUseOpenModule = value; }
    }

    /// <summary>
    /// Vyznam:     Spusti modalne okno pre zadanie, upravu ci vymazanie objektu daneho typu.
    /// </summary>
    public bool OpenEditDialog()
    {
        // No parent control is given; the result is Open's, so it is true only when base.Open
        // succeeds and the form closes with OK.
        return this.Open(null);
    }
    #endregion

    #region Konstruktor
    public AddressListModule(MainApplication application)
    {
        // The application is set first because the filter created below is built from
        // BaseApplication.
        BaseApplication = application;

        ListObjectName = "Agenda";
        ListObjectLocation = DBObjectLocationEnum.Agenda;

        PersistentObjectType = typeof(Address);
        SupportGroupsAndSheets = true;
        AllowLegenda = true;
        AllowFilter = true;
        Filter = new CompanyAddressFilter(BaseApplication, string.Empty);
        AllowGlobalFind = true;
        AllowMultiselect = true;

        ModuleCaption = "Agenda";
        HasAccessRights = true;

        SupportCategory = true;
        SupportDetails = true;
        SupportKomentare = true;
        // Comment captions for an address use this prefix together with the MemoText field.
        KomentarCaptionPrefix = "Zápisník";
        KomentarCaptionFieldName = "MemoText";
    }
    #endregion

    #region Verejne metody
    public override bool Open(Control ParentControl)
    {
        // The form is created only after base.Open succeeds, so a refused open creates no form.
        if (!base.Open(ParentControl))
            return false;
        // The form is kept in parentForm so Dispose can release it; a second Open replaces the
        // reference with a new form.
        parentForm = new AddressBookForm();
        return ShowObjectForm(parentForm as AddressBookForm, ParentControl, this) == DialogResult.OK;
    }
    #endregion

    #region Standardne verejne metody provider modulu

    /// <summary>
    /// Vyznam:    Metoda prepise udaje vybranych adries do dokladov agendy (objednavky, nabidky, poptavky a zakazky),
    ///             ktore na tieto adresy odkazuju.
    ///             
    /// Navratova hodnota:  TRUE - ulozenie / FALSE - neulozenie
    /// </summary>
    public bool SaveAddressesToAgenda(List<Guid> AdresyForChanges)
    {
        // b starts true and any of the four document rights that is None or ReadOnly turns it
        // false, so updates run only when the user may write to all four document lists where an
        // address can appear.
        bool b = true;
        if ((BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.None) || (BaseApplication.CurrentUser.Poptavka_AR == AccessRightsEnum.ReadOnly))
            b = false;
        if ((BaseApplication.CurrentUser.Nabidka_AR == AccessRightsEnum.None) || (BaseApplication.CurrentUser.Nabidka_AR == AccessRightsEnum.ReadOnly))
            b = false;
        if ((BaseApplication.CurrentUser.Objednavka_AR == AccessRightsEnum.None) || (BaseApplication.CurrentUser.Objednavka_AR == AccessRightsEnum.ReadOnly))
            b = false;
        if ((BaseApplication.CurrentUser.Zakazka_AR == AccessRightsEnum.None) || (BaseApplication.CurrentUser.Zakazka_AR == AccessRightsEnum.ReadOnly))
            b = false;
        if (!b)
        {
            ErrorMessage = "Nemáte dostatočné práva na modifikáciu dát v jednom zo zoznamov, kde adresa môže byť zaznamenaná!";
            return false;
        }

        // Each address is loaded by ID and its stored values are written; the first failing load
        // ends the method with false, while addresses handled before it stay written.
        foreach (Guid id in AdresyForChanges)
        {
            using (AddressRecord a = new AddressRecord(BaseApplication))
            {
                Guid i = id;
                b = a.LoadRecord(i);
                if (!b)
                {
                    ErrorMessage = string.Format("Adresa s ID = '{0}' nie je v databáze. Chyba: {1}", i.ToString(), a.ErrorMessage);
                    return false;
                }
                // j picks the table: 1 to 4 map to agPoptavkaPopis, agNabidkaPopis,
                // agObjednavkaPopis and agZakazkaPopis.
                for (int j = 1; j <= 4; j++)
                {
                    string TabName = string.Empty;
                    switch (j)
                    {
                        case 1: TabName = "agPoptavkaPopis"; break;
                        case 2: TabName = "agNabidkaPopis"; break;
                        case 3: TabName = "agObjednavkaPopis"; break;
                        case 4: TabName = "agZakazkaPopis"; break;
                    }
                    // k picks the referencing column: 1 the current address (Adresa_ID), 2 the
                    // original one (PuvodniAdresa_ID); agZakazkaPopis has only a delivery address,
                    // so each address gets 3 × 2 + 1 = 7 UPDATE commands.
                    for (int k = 1; k <= 2; k++)
                    {
                        using (SqlCommand cm = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                        {
                            cm.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                            cm.Parameters.Clear();

                            // For agZakazkaPopis only the delivery fields are written, matched by
                            // DoruceniAdresa_ID, and Stat, ICO and DIC are not copied; k = 2
                            // leaves the k loop before any command text is set.
                            if (j == 4)
                            {
                                if (k == 2) break;
                                cm.CommandText = string.Format("UPDATE {0} SET DoruceniFirma = @F, DoruceniMisto = @M, DoruceniPSC = @PSC, DoruceniUlice = @U WHERE DoruceniAdresa_ID = @ID", TabName);
                                cm.Parameters.AddWithValue("@F", a.Nazev);
                                cm.Parameters.AddWithValue("@U", a.Ulice);
                                cm.Parameters.AddWithValue("@PSC", a.PostalCode);
                                cm.Parameters.AddWithValue("@M", a.Misto);
                                cm.Parameters.AddWithValue("@ID", a.Id);
                            }
                            else
                            {
                                if (k == 1)
                                {
                                    cm.CommandText = string.Format("UPDATE {0} SET Firma = @F, Ulice = @U, PSC = @PSC, Misto = @M, Stat = @S, ICOFO = @ICO, DICFO = @DIC WHERE Adresa_ID = @ID", TabName);
                                    cm.Parameters.AddWithValue("@F", a.Nazev);
                                    cm.Parameters.AddWithValue("@U", a.Ulice);
                                    cm.Parameters.AddWithValue("@PSC", a.PostalCode);
                                    cm.Parameters.AddWithValue("@M", a.Misto);
                                    cm.Parameters.AddWithValue("@S", a.Stat);
                                    cm.Parameters.AddWithValue("@ICO", a.ICO);
                                    cm.Parameters.AddWithValue("@DIC", a.TaxId);
                                    cm.Parameters.AddWithValue("@ID", a.Id);
                                }
                                else
                                {
                                    // Same values as the k = 1 branch, but for rows that still
                                    // name this address as their original address.
                                    cm.CommandText = string.Format("UPDATE {0} SET Firma = @F, Ulice = @U, PSC = @PSC, Misto = @M, Stat = @S, ICOFO = @ICO, DICFO = @DIC WHERE PuvodniAdresa_ID = @ID", TabName);
                                    cm.Parameters.AddWithValue("@F", a.Nazev);
                                    cm.Parameters.AddWithValue("@U", a.Ulice);
                                    cm.Parameters.AddWithValue("@PSC", a.PostalCode);
                                    cm.Parameters.AddWithValue("@M", a.Misto);
                                    cm.Parameters.AddWithValue("@S", a.Stat);
                                    cm.Parameters.AddWithValue("@ICO", a.ICO);
                                    cm.Parameters.AddWithValue("@DIC", a.TaxId);
                                    cm.Parameters.AddWithValue("@ID", a.Id);
                                }
                            }

                            // The first failing UPDATE ends the method with false and the table
                            // name in ErrorMessage; commands that already ran are not undone by
                            // this method.
                            try
                            {
                                cm.ExecuteNonQuery();
                            }
                            catch (Exception e)
                            {
                                ErrorMessage = string.Format("Tab = '{0}' => {1}", TabName, e.Message);
                                return false;
                            }
                        }
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Vyznam:    Metoda presmeruje odkazy v dokladoch agendy (Poptavky, Nabidky, Objednavky, Zakazky) zo zdrojovych adries na cielovu adresu.
    ///             Zdrojove adresy su v 'SourceAdresaDataTable' (stlpec "Adresa_ID"), cielova adresa je v 'TargetAdresa_ID'.
    ///             Odkazy na kontakty zdrojovych adries sa zrusia a zdrojove adresy sa vymazu.
    ///             
    /// Navratova hodnota:  TRUE - ulozenie / FALSE - neulozenie
    /// </summary>
    public bool MergeAddresses(AddressLinkObject ActualSourceDataTable, out StringBuilder s)
    {
        // The protocol is created before the rights check so the caller receives it even when the
        // merge is refused.
        s = new StringBuilder();
        s.AppendLine("*******************************");
        s.AppendLine(string.Format("ZAČIATOK: Spracovanie korekcií adries o '{0}'", DateTime.Now.ToString()));
        s.AppendLine("*******************************");
        s.AppendLine();

        #region Kontrola prav
        // Only full access to addresses may merge (the list shows the merge only then); any other
        // right value stops the merge before anything is changed.
        if (BaseApplication.CurrentUser.Adresa_AR != AccessRightsEnum.FullAccess)
        {
            ErrorMessage = "Nemáte dostatočné práva na pohľad a zmenu dát!";
            s.AppendLine("CHYBA: " + ErrorMessage);
            return false;
        }
        #endregion Kontrola prav

        #region Deklaracia premennych
        // The four document tables searched for references; agZakazkaPopis is handled separately
        // below because it only has delivery columns.
        string[] TargertProgModules = { "agPoptavkaPopis", "agNabidkaPopis", "agObjednavkaPopis", "agZakazkaPopis" };
        string s1, s2;
        // p1 counts merged source addresses, p2 counts errors of any kind, and p3 is the 1-based
        // position of the current row shown in the progress window.
        int p1 = 0;
        int p2 = 0;
        int p3 = 0;
        Guid RowIndex;
        int RowCount = ActualSourceDataTable.SourceAdresaDataTable.Rows.Count;
        #endregion Deklaracia premennych

        foreach (DataRow row in ActualSourceDataTable.SourceAdresaDataTable.Rows)
        {
            p3++;
            BaseApplication.ShowProgressWindow(string.Format("Ostáva spracovať {0} korekcií z celkovej dĺžky {1} ...", p3.ToString(), RowCount.ToString()), true );

            // Cancelling stops before the next row; rows already merged stay merged, and the
            // summary, progress hiding and p2 check below still run.
            if (BaseApplication.CancelFlag)
            {
                s.AppendLine("CHYBA: Spravenie procesu zmeny je prerušené.");
                break;
            }

            #region akcia v spracovávanom riadku
            // Each source row must hold a Guid in Adresa_ID; the cast throws for any other value.
            RowIndex = (Guid)row["Adresa_ID"];

            using (AddressRecord a = new AddressRecord(BaseApplication))
            {
                // A source that cannot be loaded is logged, counted as an error and skipped, and
                // the loop continues with the next row.
                if (!a.LoadRecord(RowIndex))
                {
                    s.AppendLine(string.Format("ID: '{0}' ; CHYBA: {1}", RowIndex.ToString(), a.ErrorMessage));
                    p2 += 1;
                    continue;
                }
                // Snapshot of the error count, so the delete step can tell whether this address
                // had a failure of its own.
                int errorsBeforeLinks = p2;
                // For each contact of the source address, every contact column in the four tables
                // that holds the contact's ID is set to NULL: DoruceniOsoba_ID in agZakazkaPopis,
                // and Osoba_ID (j = 0) and PuvodniOsoba_ID (j = 1) elsewhere, giving 7 UPDATEs per
                // contact.
                foreach (ContactPerson contact in a.Kontakty)
                {
                    for (int i = 0; i < TargertProgModules.Length; i++)
                    {
                        for (int j = 0; j <= 1; j++)
                        {
                            s1 = string.Empty;
                            if (TargertProgModules[i] == "agZakazkaPopis")
                            {
                                if (j == 1) break;
                                s1 = "DoruceniOsoba_ID";
                            }
                            else
                                s1 = (j == 0) ? "Osoba_ID" : "PuvodniOsoba_ID";

                            using (SqlCommand cm = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                            {
                                cm.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                                cm.Parameters.Clear();
                                cm.CommandText = string.Format("UPDATE {0} SET {1} = @O WHERE {1} = @ID", TargertProgModules[i], s1);
                                cm.Parameters.AddWithValue(string.Format("@O", s1), System.DBNull.Value);
                                cm.Parameters.AddWithValue("@ID", contact.Id);
                                try
                                {
                                    cm.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                    s.AppendLine(string.Format("Cez tabuľku '{0}' vznikla chyba: {1}", TargertProgModules[i], e.Message));
                                    p2 += 1;
                                    // A failed table is counted and logged, and the loop goes on
                                    // to the next column; the address is then not deleted.
                                    continue;
                                }
                            }
                        }

                    }
                }
                // Every address column that holds the source ID is then pointed at
                // TargetAdresa_ID, using the same 7 columns: DoruceniAdresa_ID in agZakazkaPopis,
                // and Adresa_ID and PuvodniAdresa_ID in the other three tables.
                for (int l = 0; l < TargertProgModules.Length; l++)
                {
                    for (int m = 0; m <= 1; m++)
                    {
                        s2 = string.Empty;
                        if (TargertProgModules[l] == "agZakazkaPopis")
                        {
                            if (m == 1) break;
                            s2 = "DoruceniAdresa_ID";
                        }
                        else
                            s2 = (m == 0) ? "Adresa_ID" : "PuvodniAdresa_ID";

                        using (SqlCommand cm = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
                        {
                            cm.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                            cm.Parameters.Clear();
                            cm.CommandText = string.Format("UPDATE {0} SET {1} = @O WHERE {1} = @SID", TargertProgModules[l], s2);
                            cm.Parameters.AddWithValue(string.Format("@O", s2), ActualSourceDataTable.TargetAdresa_ID);
                            cm.Parameters.AddWithValue("@SID", a.Id);
                            try
                            {
                                cm.ExecuteNonQuery();
                            }
                            catch (Exception e)
                            {
                                s.AppendLine(string.Format("Cez tabuľku '{0}' vznikla chyba: {1}", TargertProgModules[l], e.Message));
                                p2 += 1;
                                continue;
                            }
                        }
                    }
                }

                // The source address is deleted only after all its references have been moved, so
                // documents are not left pointing at a deleted row.
                if (p2 > errorsBeforeLinks)
                    continue;
                // A failed delete is logged and counted, and the address is not counted in p1.
                if (!a.Delete(RowIndex, true))
                {
                    s.AppendLine(string.Format("ID: '{0}' ; Chyba pri mazaní vstupnej adresy v Agende: {1}", RowIndex.ToString(), a.ErrorMessage));
                    p2 += 1;
                    continue;
                }

                // Example: with 3 source rows, where the second row's UPDATE on agNabidkaPopis
                // fails, the result is p1 = 2 and p2 = 1; the second address is kept and the
                // method returns false.
                p1 += 1;
            }
            #endregion akcia v spracovávanom riadku

        }
        s.AppendLine();
        s.AppendLine("*******************************");
        s.AppendLine(string.Format("Úspešne spracované korekcie: '{0}'", p1.ToString()));
        s.AppendLine(string.Format("Pocet chybných spracovaní: '{0}'", p2.ToString()));
        s.AppendLine("*******************************");

        BaseApplication.HideProgressWindow();

        // One error is enough to make the whole call return false, although the rows that
        // succeeded stay merged.
        if (p2 > 0)
        {
            ErrorMessage = "Zmenu sa nepodarilo dokončiť pre všetky záznamy!";
            return false;
        }

        return true;
    }

    /// <summary>
    /// Vyznam:     Hromadne zmeny vybranych adries v definovanych listoch
    /// </summary>
    public bool ApplyMassChanges(List<Guid> ids, AddressMassChanges changes, out StringBuilder s)
    {
        bool b;
        #region Deklaracia premennych
        int p1 = 0;                                     // pocitanie spracovanych zaznamov
        int p2 = 0;                                     // pocitanie spracovanych chybne

        // newids holds the category IDs from changes; it is filled only for ZmenaTextovychUdaju,
        // the only change type handled in the loop.
        List<Guid> newids = null;

        List<Guid> newcategoryidlist;
        ObjRalsalioPopDokladTypeEnum dokladType;
        string objektId = string.Empty;
        DateTime datum;
        DateTime origdatum;

        #endregion Deklaracia premennych

        #region Zapis hlavickovych informacii do protokolu

        string o = string.Empty;
        if (changes.AdresaMassChangesType == AdresaMassChangesTypeEnum.ZmenaTextovychUdaju)
        {
            o = "Textové Údaje";
            // The list is parsed once here, so every address in the loop uses the same list.
            newids = SettingsContainer.DatabaseSettings.ParseGuidList(changes.Category_IDs);
        }

        s = new StringBuilder();
        s.AppendLine("*******************************");
        s.AppendLine(string.Format("ZAČIATOK: Spracovanie hromadnej zmeny '{0}' pre adresy o '{1}'", o, DateTime.Now.ToString()));
        s.AppendLine("*******************************");
        s.AppendLine();

        #region Kontrola prav
        // Unlike MergeAddresses, which requires FullAccess, any right other than None or ReadOnly
        // is enough here.
        b = true;
        if (BaseApplication.CurrentUser.Adresa_AR == AccessRightsEnum.None)
        {
            b = false;
        }
        if (BaseApplication.CurrentUser.Adresa_AR == AccessRightsEnum.ReadOnly)
        {
            b = false;
        }

        if (!b)
        {
            ErrorMessage = "Nemáte dostatočné práva na pohľad a zmenu dát!";
            s.AppendLine("CHYBA: " + ErrorMessage);
            return false;
        }
        #endregion Kontrola prav
        #endregion Zapis hlavickovych informacii do protokolu

        #region Vyberanie informacei pre spracovanie

        // An empty selection means the target set comes from the sheets and filter chosen in changes.
        if (ids.Count < 1)
        {
            // Reassigning the parameter leaves the caller's list untouched.
            ids = GetAddressIdsForChanges(changes);
        }

        #endregion Vyberanie informacei pre spracovanie

        #region Akcia v povolenej vetve a zapis do protokolu

        int I = 0;
        int j = ids.Count;
        foreach (Guid id in ids)
        {
            I++;
            BaseApplication.ShowProgressWindow(string.Format("Ostáva spracovať {0} záznamov z celkovej dĺžky {1} ...", I.ToString(), j.ToString()), true);

            if (BaseApplication.CancelFlag)
            {
                s.AppendLine("CHYBA: Spravenie procesu zmeny je prerušené.");
                break;
            }

            using (AddressRecord a = new AddressRecord(BaseApplication))
            {
                // An address that cannot be loaded is logged, counted and skipped, and the loop
                // moves on to the next ID.
                if (!a.LoadRecord(id))
                {
                    s.AppendLine(string.Format("ID: '{0}' ; CHYBA: {1}", id.ToString(), a.ErrorMessage));
                    p2++;
                    continue;
                }
                // Only ZmenaTextovychUdaju changes fields; for any other type the record is still
                // saved unchanged and counted in p1.
                switch (changes.AdresaMassChangesType)
                {
                    case AdresaMassChangesTypeEnum.ZmenaTextovychUdaju:
                        // Each Use flag switches on one kind of change; fields whose flag is false
                        // keep their loaded values.
                        if (changes.UseCenHladina) a.CenHladina_ID = changes.CenHladina_ID;
                        if (changes.UseKodAdresy)
                        {
                            // Without a code series, the address gets the literal code from
                            // changes, and its series link is reset to an empty Guid and number 0.
                            if (!changes.UseKodAdresyRada)
                            {
                                a.KodAdresy = string.Empty;
                                a.KodAdresyRada_ID = new Guid();
                                a.KodAdresyRada_Cislo = 0;
                                a.KodAdresy = changes.KodAdresy;
                            }
                            else
                            {
                                // With a series, a new unique code is forced from the chosen
                                // series; a failure skips this address, so none of its changes are
                                // saved.
                                a.EnforceGenerateUnique_KodAdresyRada = true;
                                if (!a.ApplyAddressCodeSeries(changes.KodAdresyRada_ID))
                                {
                                    s.AppendLine(string.Format("ID: '{0}' ; CHYBA: {1}", id.ToString(), a.ErrorMessage));
                                    p2++;
                                    continue;
                                }
                            }
                        }
                        if (changes.UseFyzickaOsoba)
                        {
                            a.FyzickaOsoba = changes.FyzickaOsoba;
                        }
                        if (changes.UseCategory)
                        {
                            // Category_IDs is a stored list of Guids, which is parsed here, edited
                            // and joined back.
                            newcategoryidlist = SettingsContainer.DatabaseSettings.ParseGuidList(a.Category_IDs);

                            // Three outcomes, for example with existing {A, B} and newids {B, C}:
                            // add with replace gives {B, C}, add without replace gives {A, B, C},
                            // and remove gives {A}.
                            if (changes.UseAddAdresaCategory)
                            {
                                if (changes.UseAdresaAddDeleteOtherCategory)
                                {
                                    a.Category_IDs = SettingsContainer.DatabaseSettings.JoinGuidList(newids);
                                }
                                else
                                {
                                    foreach (Guid i in newids)
                                    {
                                        // The Contains check keeps the category list free of
                                        // duplicates.
                                        if (!newcategoryidlist.Contains(i)) newcategoryidlist.Add(i);
                                    }
                                    a.Category_IDs = SettingsContainer.DatabaseSettings.JoinGuidList(newcategoryidlist);
                                }
                            }
                            else
                                {
                                    foreach (Guid i in newids)
                                    {
                                        // IDs from newids that the address does not have are
                                        // ignored.
                                        if (newcategoryidlist.Contains(i)) newcategoryidlist.Remove(i);
                                    }
                                    a.Category_IDs = SettingsContainer.DatabaseSettings.JoinGuidList(newcategoryidlist);
                                }
                        }
                        if (changes.UseDuvodGDPR)
                        {
                            if (changes.UseDuvodGDPRObjectAdresa)
                            {
                                if (changes.UseAutomatDuvodGDPR)
                                {
                                    // Automatic mode looks for the latest document that references
                                    // the address. If none is found, the address keeps its GDPR
                                    // reason; if ApplyDocumentNumbering fails, the address is
                                    // skipped and not saved.
                                    if (FindLatestGdprReason(a.Id, true, out dokladType, out objektId, out datum, out origdatum) && !a.ApplyDocumentNumbering(dokladType, objektId, datum, origdatum, out b))
                                    {
                                        s.AppendLine(string.Format("ID: '{0}' ; CHYBA: {1}", id.ToString(), a.ErrorMessage));
                                        p2++;
                                        continue;
                                    }
                                }
                                else
                                {
                                    a.DuvodGDPRSet = changes.DuvodGDPRSet;
                                }
                            }
                            if (changes.UseDuvodGDPRObjectKontakt)
                            {
                                // Contacts are saved one by one, separately from the address; a
                                // contact error is logged and counted, but continue only moves to
                                // the next contact, so the address itself is still saved.
                                foreach (ContactPerson contact in a.Kontakty)
                                {
                                    if (changes.UseAutomatDuvodGDPR)
                                    {
                                        if (FindLatestGdprReason(contact.Id, false, out dokladType, out objektId, out datum, out origdatum))
                                        {
                                            // The out flag b tells whether ApplyDocumentFilter
                                            // changed the contact, and the contact is saved only
                                            // in that case; b is overwritten by the address save
                                            // below.
                                            if (!contact.ApplyDocumentFilter(dokladType, objektId, datum, origdatum, out b))
                                            {
                                                s.AppendLine(string.Format("ID: '{0}'; ID kontaktu: '{1}';  CHYBA: {2}", id.ToString(), contact.Id, contact.ErrorMessage));
                                                p2++;
                                                continue;
                                            }
                                            if (b && !contact.Save())
                                            {
                                                s.AppendLine(string.Format("ID: '{0}'; ID kontaktu: '{1}';  CHYBA: {2}", id.ToString(), contact.Id, contact.ErrorMessage));
                                                p2++;
                                                continue;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Manual mode copies the reason to every contact and
                                        // always saves it.
                                        contact.DuvodGDPRSet = changes.DuvodGDPRSet;
                                        if (!contact.Save())
                                        {
                                            s.AppendLine(string.Format("ID: '{0}'; ID kontaktu: '{1}';  CHYBA: {2}", id.ToString(), contact.Id, contact.ErrorMessage));
                                            p2++;
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }

                // The address save is the last step; a failure logs and counts the address, and
                // only a successful save increases p1.
                b = a.Save();
                if (!b)
                {
                    s.AppendLine(string.Format("ID: '{0}' ; CHYBA: {1}", id.ToString(), a.ErrorMessage));
                    p2++;
                    continue;
                }

                p1++;
            }
        }
        #endregion Akcia v povolenej vetve a zapis do protokolu

        #region Ukladanie protokolu
        s.AppendLine();
        s.AppendLine("*******************************");
        s.AppendLine(string.Format("Počet spracovaných záznamov: '{0}'", p1.ToString()));
        s.AppendLine(string.Format("Pocet chybných spracovaní: '{0}'", p2.ToString()));
        s.AppendLine("*******************************");
        #endregion Ukladanie protokolu

        #region Vyhodnotenie vysledkov
        // The progress window is hidden and the summary written also after a cancel; as in
        // MergeAddresses, one error makes the result false.
        BaseApplication.HideProgressWindow();

        if (p2 > 0)
        {
            ErrorMessage = "Zmenu sa nepodarilo dokončiť pre všetky záznamy!";
            return false;
        }

        return true;
        #endregion Vyhodnotenie vysledkov
    }

    /// <summary>
    /// Vyznam:    Metoda vyhlada v objednavkach, nabidkach a poptavkach doklad s najneskorsou platnostou GDPR,
    ///             ktory odkazuje na danu adresu (isAdresa = TRUE) alebo na dany kontakt (isAdresa = FALSE).
    ///             
    ///             Navratova hodnota:  TRUE - doklad najdeny / FALSE - doklad nenajdeny
    /// </summary>
    public bool FindLatestGdprReason(Guid id, bool isAdresa, out ObjRalsalioPopDokladTypeEnum dokladType, out string objektId, out DateTime datum, out DateTime platnostDo)
    {
        string TabName;
        string SQL;
        ObjRalsalioPopDokladTypeEnum entity;
        DateTime originalcreateddateorreceiveddate;
        #region Deklaracia premennych

        // b becomes true as soon as any referencing row is found, even if no row beats the
        // starting platnostDo; the outs start at Poptavka, an empty ID and MinDate, so the caller
        // gets defined values when nothing is found.
        bool b = false;
        dokladType = ObjRalsalioPopDokladTypeEnum.Poptavka;
        objektId = string.Empty;
        datum = SettingsContainer.DatabaseSettings.MinDate;
        platnostDo = SettingsContainer.DatabaseSettings.MinDate;
        #endregion Deklaracia premennych
        TabName = string.Empty;
        entity = ObjRalsalioPopDokladTypeEnum.Poptavka;
        SQL = string.Empty;

        // Tables are searched in the order agObjednavkaPopis, agNabidkaPopis, agPoptavkaPopis, and
        // agZakazkaPopis is not searched; because the comparison below is strict, a tie keeps the
        // document from the earlier table.
        for (int j = 1; j <= 3; j++)
        {
            switch (j)
            {
                case 1: TabName = "agObjednavkaPopis"; entity = ObjRalsalioPopDokladTypeEnum.Objednavka; break;
                case 2: TabName = "agNabidkaPopis"; entity = ObjRalsalioPopDokladTypeEnum.Nabidka; break;
                case 3: TabName = "agPoptavkaPopis"; entity = ObjRalsalioPopDokladTypeEnum.Poptavka; break;
            }

            // i = 1 checks the current reference column and i = 2 the original one; isAdresa picks
            // the address columns or the person columns.
            for (int i = 1; i <= 2; i++)
            {
                if (i == 1)
                {
                    if (isAdresa) SQL = "Adresa_ID";
                    else SQL = "Osoba_ID";
                }
                else
                {
                    if (isAdresa) SQL = "PuvodniAdresa_ID";
                    else SQL = "PuvodniOsoba_ID";
                }
                System.Data.DataTable dTab = SettingsContainer.DatabaseSettings.GetDataTable(string.Format("SELECT Datum, OdeslanoDatum, Objekt_ID FROM {0} WHERE {1} = '{2}'", TabName, SQL, id.ToString() ), BaseApplication.SQLServer.AgendaConnection, null);

                foreach (System.Data.DataRow dRow in dTab.Rows)
                {
                    b = true;

                    // The datum returned to the caller is Datum, or the date part of OdeslanoDatum
                    // when Datum is MinDate.
                    DateTime z = (DateTime)dRow["Datum"];
                    if (z == SettingsContainer.DatabaseSettings.MinDate)
                    {
                        DateTime n = (DateTime)dRow["OdeslanoDatum"];
                        z = n.Date;
                    }

                    // The validity base is OdeslanoDatum, falling back to Datum when OdeslanoDatum
                    // is MinDate.
                    originalcreateddateorreceiveddate = SettingsContainer.DatabaseSettings.MinDate;
                    originalcreateddateorreceiveddate = (DateTime)dRow["OdeslanoDatum"];
                    if (originalcreateddateorreceiveddate == SettingsContainer.DatabaseSettings.MinDate) originalcreateddateorreceiveddate = (DateTime)dRow["Datum"];

                    if (originalcreateddateorreceiveddate == SettingsContainer.DatabaseSettings.MinDate)
                    {
                        DateTime m = (DateTime)dRow["OdeslanoDatum"];
                        originalcreateddateorreceiveddate = m.Date;
                    }

                    // Validity ends the configured number of days after the base. For example,
                    // with OdeslanoDatum at MinDate, Datum D and a count of 30, it ends at D + 30
                    // days; the row replaces the best so far only if this is later.
                    originalcreateddateorreceiveddate = originalcreateddateorreceiveddate.AddDays(BaseApplication.CurrentGlobalniNastaveni.AdresaAutomatGDPRPlatnostPocet);
                    if (originalcreateddateorreceiveddate > platnostDo)
                    {
                        dokladType = entity;
                        objektId = dRow["Objekt_ID"].ToString();
                        datum = z;
                        platnostDo = originalcreateddateorreceiveddate;
                    }
                }
            }
        }

        return b;
    }

    /// <summary>
    /// Vyznam:     Zisti zoznam ID adries pre hromadnu zmenu podla vybranych listov a filtra.
    /// </summary>
    private List<Guid> GetAddressIdsForChanges(AddressMassChanges changes)
    {
        Guid id2;
        // The query is built as text: a sheet condition first, then optional AND clauses.
        string sql = "SELECT Adresa_ID FROM agAdresar WHERE ";

        // OnlyActiveSheet uses the sheet open in the list, and SelectedSheets uses the IDs from
        // changes. AllSheets uses the list's sheet filter when it has IDs, and otherwise every row
        // with Deleted = 0.
        switch (changes.MassChangesSheetType)
        {
            case valdatra.MassChangesSheetTypeEnum.OnlyActiveSheet:
                id2 = GetCurrentSheetId();
                sql += string.Format("Sheet_ID = '{0}'", id2.ToString());
                break;

            case valdatra.MassChangesSheetTypeEnum.SelectedSheets:
                sql += string.Format("Sheet_ID IN ({0})", SettingsContainer.DatabaseSettings.JoinGuidList(changes.SheetIDsForChanges));
                break;

            case valdatra.MassChangesSheetTypeEnum.AllSheets:
                if (SheetIDsFilter.Count > 0)
                    sql += string.Format("Sheet_ID in ({0})", SettingsContainer.DatabaseSettings.JoinGuidList(SheetIDsFilter));
                else
                    sql += "Deleted = 0";
                break;
        }

        // The list's own prefilter and the stored filter from changes are both added with AND, so they
        // only narrow the result.
        if (PreFilterExpressionList.Count > 0)
            sql += " AND " + SettingsBase.JoinExpressions(PreFilterExpressionList);

        if (changes.UseFilter)
        {
            // The stored filter is rebuilt from its XML settings, and it is disposed after its
            // expressions are appended.
            using (CompanyAddressFilter f = new CompanyAddressFilter(BaseApplication, changes.FilterSettingsXMLString))
            {
                f.LoadFromXml();
                if (f.ExpressionList.Count > 0) sql += " AND " + SettingsBase.JoinExpressions(f.ExpressionList);
            }
        }
        // The query runs on the list's active connection; each row must hold a Guid in Adresa_ID.
        System.Data.DataTable DatTab = SettingsContainer.DatabaseSettings.GetDataTable(sql, GetActiveConnection(), null);
        List<Guid> res = new List<Guid>();

        foreach (DataRow row in DatTab.Rows)
        {
            res.Add((Guid)row["Adresa_ID"]);
        }

        return res;
    }

    #endregion Standardne verejne metody provider modulu

    #region Standardne neverejne metody
    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // After the base sets up the predefined prefilters, the real-time filter list is emptied,
        // so this list starts without real-time conditions.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        // The address book form created by Open is released and the reference cleared before the
        // base disposes.
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
    #endregion
}
