// Constants of the item import from Excel/CSV/clipboard (PriceListImport, ImportSettingsEditor).
// The message keys (OA_*, AGForm_*, ErrorInfo_*, ...) go through Translator.Generate; their texts are
// hidden, so each key holds its own name (see Translator).
internal static class Consts
{
    // Object name, module and licence module of the import.
    public const string ValdaTraOa = nameof(ValdaTraOa);
    /// <summary>
    /// Each constant set with nameof holds its own identifier as its text, so renaming such a
    /// constant in the code also changes the name or key it stands for at run time.
    /// </summary>
    public const string ValdaTra_ModImExport = nameof(ValdaTra_ModImExport);
    /// <summary>
    /// Composite format with two placeholders joined by a dot: string.Format with "A" and "B" gives
    /// "A.B".
    /// </summary>
    public const string ObjectNameForConfigFormat = "{0}.{1}";
    public const string DefData = nameof(DefData);

    // Import fields: their names are the columns of the price list table (Cenik) and of the item.
    public const string AgReceptGridColNazev = "Popis";
    /// <summary>
    /// What counts is the value, not the constant's name, so each value must be spelled exactly as
    /// its column; the constant ending in Nazev holds "Popis", and these three go on from it with
    /// 2, 3 and 4.
    /// </summary>
    public const string AgReceptGridColPopis2 = "Popis2";
    public const string AgReceptGridColPopis3 = "Popis3";
    public const string AgReceptGridColPopis4 = "Popis4";
    /// <summary>
    /// Its name ends in IDDef but its value is "Identifikatory", and the value is the column name
    /// used.
    /// </summary>
    public const string AgReceptGridColIDDef = "Identifikatory";
    public const string AgReceptGridColKatalog = "Katalog";
    public const string AgReceptGridColKatalog2 = "Katalog2";
    public const string AgReceptGridColKatalog3 = "Katalog3";
    public const string AgReceptGridColKatalog4 = "Katalog4";
    public const string AgReceptGridColPLU = "PLU";
    public const string AgReceptGridColZkratka = "Zkratka";
    public const string AgReceptGridColCarovyKod = "CarovyKod";
    public const string AgReceptGridColPoznamka = "Poznamka";
    public const string AgReceptGridColTextMJ = "TextMJ";
    public const string AgReceptGridColMnozstvi = "Mnozstvi";
    public const string AgReceptGridColNakupniCenaBDPH = "NakupniCenaBDPH";
    public const string AgReceptGridColProdejniCenaPredSlevou = "ProdejniCenaPredSlevou";
    public const string AgReceptGridColProdejniCenaTyp = "ProdejniCenaTyp";
    public const string AgReceptGridColSazbaDPH = "SazbaDPH";
    public const string AgReceptGridColSleva = "Sleva";
    public const string AgReceptGridColKodPolozky = "KodPolozky";
    /// <summary>
    /// The same text as Row_ID below, so both name the one key column "ID".
    /// </summary>
    public const string AgReceptGridColID = "ID";

    // Price list lookup by the key column: the column is formatted in, the value is a parameter.
    public const string Row_ID = "ID";
    public const string ParamStringData = "@{0}";
    public const string OA_AS_SelectPolozku = "SELECT ID FROM Cenik WHERE {0} = @{0}";

    // Values and formats.
    public const string StringZero = "0";
    public const string StringEmpty = "";
    public const string StringComma = ",";
    public const string StringDot = ".";
    /// <summary>
    /// A line feed alone, with no carriage return before it.
    /// </summary>
    public const string HardLineBreak = "\n";
    /// <summary>
    /// Builds only an opening tag: "Popis" gives "&lt;Popis&gt;"; no closing tag is built from it.
    /// </summary>
    public const string XmlTag = "<{0}>";
    public const string XmlIdent = nameof(XmlIdent);
    public const string Volna = nameof(Volna);

    // Keys of the saved settings (IniFile text in DefData).
    public const string ImportSection = nameof(ImportSection);
    /// <summary>
    /// These are the names under which settings are stored as IniFile text, so changing one leaves
    /// the settings saved earlier under the old name unread.
    /// </summary>
    public const string ImportSourceType = nameof(ImportSourceType);
    public const string SourceFileName = nameof(SourceFileName);
    public const string FirstRowIsHeader = nameof(FirstRowIsHeader);
    public const string ImportColFindType = nameof(ImportColFindType);
    public const string ImportDecimalSeparatorType = nameof(ImportDecimalSeparatorType);
    public const string Cenik_PrimaryKeyType = nameof(Cenik_PrimaryKeyType);
    public const string NotFoundCenikUseVolnaPolozka = nameof(NotFoundCenikUseVolnaPolozka);
    public const string FoundCenikUseSelectedFields = nameof(FoundCenikUseSelectedFields);
    public const string CenikSelectedFields = nameof(CenikSelectedFields);
    public const string AddPoplatky = nameof(AddPoplatky);
    public const string AddPrislusenstvi = nameof(AddPrislusenstvi);
    public const string IgnoreConversionErrors = nameof(IgnoreConversionErrors);
    /// <summary>
    /// Keys for each item: the name formatted in becomes the prefix, so "PLU" gives
    /// "PLU.FieldEnabled"; the four formats here share that prefix and differ only in the suffix.
    /// </summary>
    public const string Collection_FieldEnabled = "{0}.FieldEnabled";
    public const string Collection_ColumnName = "{0}.ColumnName";
    public const string Collection_UseFixValue = "{0}.UseFixValue";
    public const string Collection_FixValue = "{0}.FixValue";

    // Message keys (hidden texts).
    public const string ErrorInfo_ModuleNotLicensed = nameof(ErrorInfo_ModuleNotLicensed);
    /// <summary>
    /// The digits in some names, such as the 0 here, are part of the key text itself, since nameof
    /// copies the identifier unchanged.
    /// </summary>
    public const string ErrorInfo_AddToOutputFormat0 = nameof(ErrorInfo_AddToOutputFormat0);
    public const string ErrorInfo_Error = nameof(ErrorInfo_Error);
    public const string ErrorInfo_Warning = nameof(ErrorInfo_Warning);
    public const string SkoleniCancelFlag = nameof(SkoleniCancelFlag);
    public const string MailMessage_Exception_CreatingFile = nameof(MailMessage_Exception_CreatingFile);
    public const string AGForm_SrcFile0NotExists = nameof(AGForm_SrcFile0NotExists);
    public const string AGForm_SrcFile0ImportError = nameof(AGForm_SrcFile0ImportError);
    public const string AGForm_ClipboadDataError = nameof(AGForm_ClipboadDataError);
    public const string AGForm_ImportInfo = nameof(AGForm_ImportInfo);
    public const string OA_R0w = nameof(OA_R0w);
    public const string OA_InvalidValRow = nameof(OA_InvalidValRow);
    public const string OA_InvalidValRow0 = nameof(OA_InvalidValRow0);
    public const string OA_ErrorInPolozka = nameof(OA_ErrorInPolozka);
    public const string OA_TextDataError = nameof(OA_TextDataError);
    public const string OA_AS_NumberConvertError = nameof(OA_AS_NumberConvertError);
    public const string OA_AS_ColInExcelNotExists = nameof(OA_AS_ColInExcelNotExists);
    public const string OA_AS_AttrNameNotSet = nameof(OA_AS_AttrNameNotSet);
    public const string OA_AS_AttrNameNotExists = nameof(OA_AS_AttrNameNotExists);
    public const string OA_AS_DefaultFieldNotEnabled = nameof(OA_AS_DefaultFieldNotEnabled);
    public const string OA_AS_DefaultFieldNotColName = nameof(OA_AS_DefaultFieldNotColName);
    public const string OA_AS_DefaultFieldNotFoundInXls = nameof(OA_AS_DefaultFieldNotFoundInXls);
    public const string OA_AS_Row0PoleJeNull = nameof(OA_AS_Row0PoleJeNull);
    public const string OA_AS_Row0PoleJeNullNenalezenaPolozka = nameof(OA_AS_Row0PoleJeNullNenalezenaPolozka);
    public const string OA_AS_Row0InvalidVal = nameof(OA_AS_Row0InvalidVal);
    public const string OA_AS_Row0InvalidValIgnored = nameof(OA_AS_Row0InvalidValIgnored);
    public const string OA_AS_Row0InvalidValInvalidFile = nameof(OA_AS_Row0InvalidValInvalidFile);
    public const string OA_AS_Row0InvalidValGuidEmpty = nameof(OA_AS_Row0InvalidValGuidEmpty);
    public const string OA_AS_Row0NoAccessToCenik = nameof(OA_AS_Row0NoAccessToCenik);
    public const string OA_AS_Row0Col1NotFound = nameof(OA_AS_Row0Col1NotFound);
    public const string OA_AS_Row0Col1NotFoundIgnoredValue = nameof(OA_AS_Row0Col1NotFoundIgnoredValue);
    public const string OA_AS_Row0Col1NotFoundMore = nameof(OA_AS_Row0Col1NotFoundMore);
    public const string OA_AS_Row0Col1NotFoundMoreItems = nameof(OA_AS_Row0Col1NotFoundMoreItems);
    public const string OA_AS_Row0Col1xInvalidVal = nameof(OA_AS_Row0Col1xInvalidVal);
    /// <summary>
    /// A message key, separate from the settings key IgnoreConversionErrors above; the two texts
    /// differ, so one cannot stand for the other.
    /// </summary>
    public const string OA_AS_IgnoryConversion = nameof(OA_AS_IgnoryConversion);
    public const string OA_AS_IsInFile = nameof(OA_AS_IsInFile);
}
