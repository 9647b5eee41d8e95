/*
 * Run opens a Money S3 table file under the database path, finds the definition record whose key
 * and import path match, or appends a new one, and then fills it in. Filling it in means copying a
 * source XML file to a uniquely named working copy and rewriting its primary-key attributes for
 * two sections. The working copy is then copied into the output folder and fixed values are
 * written to the record. m_moneyTable is the shared state: connect opens it, insertDefinition and
 * updateDefinition work on whichever record it currently points to, and disconnect releases it.
 * Each failure is reported through the context's SaveValue and makes the method return false.
 */
using System;
using System.IO;
using mon2kdbe;
using System.Xml;
using erpexchange;

/// <summary>
/// Importer definic MoneyS3
/// </summary>
sealed class ImportJob {
    /// <summary>
    /// Tabulka databaze Money S3
    /// </summary>
    BFTableClass m_moneyTable;

    /// <summary>
    /// Data pro konverzi
    /// </summary>
    DataStore m_importManager;

    /// <summary>
    /// Cesta importu
    /// </summary>
    string m_importPath;

    /// <summary>
    /// Cilovy adresar
    /// </summary>
    string m_outputFolder;


    /// <summary>
    /// Cesta k databazi aplikace MoneyS3
    /// </summary>
    string m_databasePath;

    /// <summary>
    /// Importer definice importPath v databazi databasePath, soubor pro Money do outputFolder
    /// </summary>
    public ImportJob(DataStore context, string importPath, string outputFolder, string databasePath) {
        // The constructor only stores the four values; no file or table is touched until Run.
        SetContext(context);
        SetImportPath(importPath);
        SetOutputFolder(outputFolder);
        SetDatabasePath(databasePath);
    }

    #region Get,Set

    public DataStore GetContext() {
        return m_importManager;
    }

    public void SetContext(DataStore value) {
        m_importManager = value;
    }

    public string GetImportPath() {
        return m_importPath;
    }

    public void SetImportPath(string value) {
        m_importPath = value;
    }

    public string GetOutputFolder() {
        return m_outputFolder;
    }

    public void SetOutputFolder(string value) {
        m_outputFolder = value;
    }

    public string GetDatabasePath() {
        return m_databasePath;
    }

    public void SetDatabasePath(string value) {
        m_databasePath = value;
    }

    #endregion

    /// <summary>
    /// Funkce pro insert potvrzeni do Money B2B komunikace
    /// </summary>
    /// <returns></returns>
    public bool Run() {
        bool funcResult = false;

        #region pripojeni k databazi
        // connect can fail after the table was opened, when SetIndex fails, so disconnect is
        // needed here to close it.
        if (!connect()) {
            disconnect();
            return funcResult;
        }
        #endregion

        #region insert a uprava Money B2B komunikace
        funcResult = insertDefinition();
        #endregion

        #region odpojeni od databaze
        // Reached after both success and failure of insertDefinition, so the table is closed on
        // both paths.
        disconnect();
        #endregion

        return funcResult;
    }

    #region Private

    /// <summary>
    /// Funkce vyhleda definici podle cesty importu, pripadne ji zalozi, a nastavi jeji hodnoty
    /// </summary>
    /// <returns></returns>
    private bool insertDefinition() {
        bool funcResult = false;
        // The key is both half of the compound seek with the import path and the value written
        // into field i65 of a new record.
        string key = Resource.i64;

        #region Zalozeni nove definice
        // Any MultiSeek2 result other than 7 appends a new record; a result of 7 skips this block
        // and leaves the existing record to be updated.
        if (m_moneyTable.MultiSeek2(key, GetImportPath()) != 7) {
            // getLastNumber is called before Append because it moves the cursor to the bottom of
            // another index, which must happen before the new record becomes current.
            int lastNumber = getLastNumber();
            m_moneyTable.Append();
            // Numbers continue from the highest: a last number of 5 gives 6, and an empty table
            // gives 0, so the first record gets 1.
            m_moneyTable.set_Value(Resource.i63, lastNumber + 1);
            m_moneyTable.set_Value(Resource.i65, key);
            m_moneyTable.set_Value(Resource.i66, GetImportPath());
            if (m_moneyTable.Update() != 0) {
                GetContext().SaveValue(Resource.i67);
                return funcResult;
            }
        }
        #endregion

        // Runs for both a found record and a newly appended one.
        funcResult = updateDefinition();

        return funcResult;
    }

    /// <summary>
    /// Funkce vrati posledni cislo definice
    /// </summary>
    /// <returns></returns>
    private int getLastNumber() {
        int funcResult = 0;
        // An empty table returns 0 without changing the index.
        if (m_moneyTable.RecCount < 1) {
            return funcResult;
        }

        // Bottom under index i63 yields the last record in that ordering.
        m_moneyTable.SetIndex(Resource.i63);
        m_moneyTable.Bottom();
        funcResult = RecordHelper.GetInt(m_moneyTable, Resource.i63);
        // Restores the index that connect set.
        m_moneyTable.SetIndex(Resource.i2);

        return funcResult;
    }

    /// <summary>
    /// Funkce vytvori xml soubor, zkopiruje ho do ciloveho adresare a nastavi hodnoty definice
    /// </summary>
    /// <returns></returns>
    private bool updateDefinition() {
        bool funcResult = false;

        #region vytvoreni xml souboru pro Money
        // exportXml fills path only when it succeeds.
        string path = string.Empty;
        if (!exportXml(out path)) {
            return funcResult;
        }
        // The working copy is recorded in the context's line list before the copy step, so it is
        // listed even if that copy fails.
        GetContext().GetLines().Add(path);
        #endregion

        #region Kopie souboru do ciloveho adresare
        // Plain concatenation, with no separator added between the folder and the fixed file name.
        string filename = string.Concat(GetOutputFolder(), Resource.i68);
        try {
            // Overwrite is true, so each run replaces the file already in the output folder.
            File.Copy(path, filename, true);
        } catch (Exception e) {
            GetContext().SaveValue(string.Format(Resource.i54, path, filename, e.Message));
            return funcResult;
        }
        #endregion

        #region Nastaveni hodnot definice
        // These values go to the current record and are saved together by the single Update below.
        m_moneyTable.set_Value(Resource.i69, Resource.i70);
        m_moneyTable.set_Value(Resource.i71, true);
        m_moneyTable.set_Value(Resource.i72, string.Empty);
        m_moneyTable.set_Value(Resource.i73, string.Empty);
        m_moneyTable.set_Value(Resource.i74, string.Empty);
        m_moneyTable.set_Value(Resource.i75, string.Empty);
        m_moneyTable.set_Value(Resource.i76, string.Empty);
        m_moneyTable.set_Value(Resource.i77, string.Empty);
        m_moneyTable.set_Value(Resource.i78, Resource.i79);
        m_moneyTable.set_Value(Resource.i80, string.Empty);
        m_moneyTable.set_Value(Resource.i81, true);
        m_moneyTable.set_Value(Resource.i82, string.Empty);
        m_moneyTable.set_Value(Resource.i83, string.Empty);
        m_moneyTable.set_Value(Resource.i84, string.Empty);
        m_moneyTable.set_Value(Resource.i85, Resource.i86);
        m_moneyTable.set_Value(Resource.i87, Resource.i88);
        m_moneyTable.set_Value(Resource.i89, true);
        m_moneyTable.set_Value(Resource.i90, true);
        m_moneyTable.set_Value(Resource.i91, true);
        m_moneyTable.set_Value(Resource.i92, true);
        m_moneyTable.set_Value(Resource.i93, true);
        // A nonzero result fails the run, even though the file has already been copied to the
        // output folder by this point.
        if (m_moneyTable.Update() != 0) {
            GetContext().SaveValue(Resource.i94);
            return funcResult;
        }
        #endregion

        funcResult = true;

        return funcResult;
    }

    /// <summary>
    /// Funkce vytvori import xml soubor pro Money a nastavi v nem primarni klice
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private bool exportXml(out string path) {
        // A new Guid per call gives every working copy a distinct name.
        Guid guid = Guid.NewGuid();
        bool funcResult = false;
        path = string.Empty;

        #region Kopie souboru do adresare pomocne
        string filename = string.Format(Resource.i27, GetContext().GetValue());
        string filenameB2B = string.Format(Resource.i33, GetContext().GetKey(), guid.ToString());

        try {
            // All later edits go to the copy; the source file named from the context value stays
            // unchanged.
            File.Copy(filename, filenameB2B, true);
        } catch (Exception e) {
            GetContext().SaveValue(string.Format(Resource.i54, filename, filenameB2B, e.Message));
            return funcResult;
        }
        #endregion

        #region Uprava xml souboru pro Money

        #region Adresa
        // The i4 defaults remain when the flag is off, for ID, and for the enum members the switch
        // does not list, such as DIC or Email.
        string filenameType = Resource.i4;
        string filenameField = Resource.i4;
        // The row values are unboxed directly, so these columns must hold a bool and an int.
        if ((bool)GetContext().GetRow()[Resource.i57]) {
            switch ((ImportAdresaPrimaryKeyTypeEnum)(int)GetContext().GetRow()[Resource.i58]) {
                case ImportAdresaPrimaryKeyTypeEnum.KodAdresy:
                    filenameType = Resource.i16;
                    filenameField = Resource.i17;
                    break;
                case ImportAdresaPrimaryKeyTypeEnum.ICO:
                    filenameType = Resource.i15;
                    filenameField = Resource.i14;
                    break;
                case ImportAdresaPrimaryKeyTypeEnum.ID:
                    break;
            }
        }

        if (!xmlB2BUpdate(filenameB2B, Resource.i18, filenameType, filenameField)) {
            return funcResult;
        }
        #endregion

        #region Cenik
        // Reset so the price-list section does not inherit the address choices.
        filenameType = Resource.i4;
        filenameField = Resource.i4;
        // A key type is chosen only when i59 is true and i60 is false.
        if ((bool)GetContext().GetRow()[Resource.i59] && !(bool)GetContext().GetRow()[Resource.i60]) {
            switch ((ImportCenikPrimaryKeyTypeEnum)GetContext().GetRow()[Resource.i61]) {
                case ImportCenikPrimaryKeyTypeEnum.PLU:
                    filenameType = Resource.i8;
                    filenameField = Resource.i11;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.Katalog:
                    filenameType = Resource.i13;
                    // Katalog uses the same value for both the type and the field.
                    filenameField = Resource.i13;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.CarovyKod:
                    filenameType = Resource.i62;
                    filenameField = Resource.i10;
                    break;
                case ImportCenikPrimaryKeyTypeEnum.ID:
                    break;
            }
        }
        // Edits the same working copy again; the address changes were already saved by the first
        // call.
        if (!xmlB2BUpdate(filenameB2B, Resource.i19, filenameType, filenameField)) {
            return funcResult;
        }
        #endregion

        // path is set only after both edits succeed; on an earlier failure it stays empty, even
        // though the copy exists.
        path = filenameB2B;
        funcResult = true;
        #endregion

        return funcResult;
    }

    /// <summary>
    /// Funcke nahradi popis a primarni klic v xml souboru.
    /// </summary>
    /// <param name="sourceFilename"></param>
    /// <param name="kodTable"></param>
    /// <param name="kod"></param>
    /// <param name="kodValue"></param>
    /// <returns></returns>
    private bool xmlB2BUpdate(string sourceFilename, string kodTable, string kod, string kodValue) {
        bool funcResult = false;
        XmlDocument xml = new XmlDocument();
        try {
            xml.Load(sourceFilename);
        } catch (Exception e) {
            GetContext().SaveValue(string.Format(Resource.i20, sourceFilename, e.Message));
            return funcResult;
        }

        // Two passes: the first with an empty item tag, the second with i21 inserted into the
        // XPath.
        for (int i = 0; (i <= 1); i++) {
            string itemTag = i == 0 ? string.Empty : Resource.i21;
            try {
                XmlNode xmlItem = xml.SelectSingleNode(string.Format(Resource.i22, kodTable, itemTag));
                // If the node is missing, SelectSingleNode returns null and the access throws; the
                // catch reports this and returns before anything is saved.
                xmlItem.Attributes[Resource.i23].Value = kod;
                xmlItem = xmlItem.SelectSingleNode(Resource.i24);
                xmlItem.Attributes[Resource.i25].Value = kodValue;
            } catch (Exception e) {
                GetContext().SaveValue(string.Format(Resource.i26, sourceFilename, e.Message));
                return funcResult;
            }
        }

        try {
            // Overwrites the loaded file in place, and only after both passes succeeded.
            xml.Save(sourceFilename);
        } catch (Exception e) {
            GetContext().SaveValue(string.Format(Resource.i28, sourceFilename, e.Message));
            return funcResult;
        }

        funcResult = true;
        return funcResult;
    }

    /// <summary>
    /// Funkce pripoji se k databaze Money S3
    /// </summary>
    /// <returns></returns>
    private bool connect() {
        bool funcResult = false;
        // Closes any table left from an earlier call before a new one is created.
        disconnect();

        m_moneyTable = new BFTableClass();

        string path = GetDatabasePath() + Resource.i0;
        int connectResult = m_moneyTable.Open(path);
        if (connectResult != 0) {
            GetContext().SaveValue(string.Format(Resource.i1, path));
            // Cleared only on an Open failure; after a SetIndex failure the open table is left for
            // Run's disconnect.
            m_moneyTable = null;
            return funcResult;
        }

        int setIndexResult = m_moneyTable.SetIndex(Resource.i2);
        if (setIndexResult != 0) {
            GetContext().SaveValue(string.Format(Resource.i30, path));
            return funcResult;
        }
        funcResult = true;

        return funcResult;
    }

    /// <summary>
    /// Odpoji se od databaze
    /// </summary>
    private void disconnect() {
        // Errors from Close are swallowed, and the field is cleared anyway, so repeated calls are
        // harmless.
        if (m_moneyTable != null) {
            try {
                m_moneyTable.Close();
            } catch {
            }
            m_moneyTable = null;
        }
    }
    #endregion
}
