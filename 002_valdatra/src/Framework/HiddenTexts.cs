// Stand-ins for the program's hidden text classes (resource strings by name). The texts are not
// decoded: each member holds its own name, the key, as text. Where a text is a file dialog filter,
// the description is the key and the pattern follows the file type the code writes or reads.

/// <summary>Translation of a message key; the texts are hidden, so the key itself is returned.</summary>
internal static class Translator
{
    /// <summary>
    /// Returns its argument unchanged, so whatever shows the result shows the key itself; a null
    /// key gives null.
    /// </summary>
    public static string Generate(string key) { return key; }
}

/// <summary>
/// Each value comes from nameof, so renaming a member changes its text as well. Being const, the
/// values are compiled into every caller, which must be rebuilt to see a change.
/// </summary>
internal static class ResStrings
{
    public const string srsAgPripoj = nameof(srsAgPripoj);
    /// <summary>
    /// Follows the FileDialog.Filter form "description|pattern": the part before the bar is listed
    /// in the type box and the part after selects the files, here any name at all.
    /// </summary>
    public const string srsAllFileFilter = nameof(srsAllFileFilter) + "|*.*";
    public const string srsCanNotReadFromControl = nameof(srsCanNotReadFromControl);
    /// <summary>
    /// These three keys differ only in their last word, and their values differ in the same place,
    /// so each is a distinct text.
    /// </summary>
    public const string srsCestaKeSouboruClearTooltip = nameof(srsCestaKeSouboruClearTooltip);
    public const string srsCestaKeSouboruEmptyTooltip = nameof(srsCestaKeSouboruEmptyTooltip);
    public const string srsCestaKeSouboruSelectedTooltip = nameof(srsCestaKeSouboruSelectedTooltip);
    public const string srsChcikKopiiDokumentu = nameof(srsChcikKopiiDokumentu);
    public const string srsFileName = nameof(srsFileName);
    public const string srsFundLabelPoznamka = nameof(srsFundLabelPoznamka);
    /// <summary>
    /// Several patterns in one filter entry are separated by semicolons, so this single entry
    /// matches five extensions; another is added by appending ";*.ext".
    /// </summary>
    public const string srsImagesFilter = nameof(srsImagesFilter) + "|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
    public const string srsJakPripojitOdkaz = nameof(srsJakPripojitOdkaz);
    public const string srsJakPripojitSoubor = nameof(srsJakPripojitSoubor);
    public const string srsNoveVerzeDokumentu = nameof(srsNoveVerzeDokumentu);
    public const string srsNoveVerzeDokumentuSKopii = nameof(srsNoveVerzeDokumentuSKopii);
    public const string srsObrazek = nameof(srsObrazek);
    public const string srsPripojenyDokument = nameof(srsPripojenyDokument);
    public const string srsPripojenyDokumentDefaultUrl = nameof(srsPripojenyDokumentDefaultUrl);
    public const string srsPripojenyDokumentNeexistujiciCesta = nameof(srsPripojenyDokumentNeexistujiciCesta);
    /// <summary>
    /// nameof never shortens an identifier, so these long keys yield their whole names as text.
    /// </summary>
    public const string srsPripojenyDokumentShowNoPathDocumentSharedNoFolderWarningText = nameof(srsPripojenyDokumentShowNoPathDocumentSharedNoFolderWarningText);
    public const string srsPripojenyDokumentShowNoPathDocumentSharedNullWarningText = nameof(srsPripojenyDokumentShowNoPathDocumentSharedNullWarningText);
    public const string srsPripojenyDokumentShowNoPathDocumentSharedWarningCaption = nameof(srsPripojenyDokumentShowNoPathDocumentSharedWarningCaption);
    public const string srsPripojenyObrazek = nameof(srsPripojenyObrazek);
    public const string srsSoubor = nameof(srsSoubor);
    public const string srsUpozorneni = nameof(srsUpozorneni);
    public const string srsUrl = nameof(srsUrl);
}

/// <summary>
/// Underscores, single or double, stay in the value, so parametry__ANO yields exactly
/// "parametry__ANO".
/// </summary>
internal static class LangStr
{
    public const string obj_convert__CRM_MinDate = nameof(obj_convert__CRM_MinDate);
    /// <summary>
    /// parametry__ANO and parametry__ano differ only in case; C# identifiers are case-sensitive, so
    /// they are two constants with two values.
    /// </summary>
    public const string parametry__ANO = nameof(parametry__ANO);
    public const string parametry__FR = nameof(parametry__FR);
    public const string parametry__IS = nameof(parametry__IS);
    public const string parametry__KATEGORIE_DOKLADU_X = nameof(parametry__KATEGORIE_DOKLADU_X);
    public const string parametry__KOMENTAR_IS_X_VALUE_X = nameof(parametry__KOMENTAR_IS_X_VALUE_X);
    public const string parametry__NE = nameof(parametry__NE);
    public const string parametry__NOT = nameof(parametry__NOT);
    public const string parametry__ZAKAZKA_IS_X_VALUE_Y_X1 = nameof(parametry__ZAKAZKA_IS_X_VALUE_Y_X1);
    public const string parametry__ZAKAZKA_X_NULL = nameof(parametry__ZAKAZKA_X_NULL);
    public const string parametry__ZF = nameof(parametry__ZF);
    public const string parametry__all = nameof(parametry__all);
    public const string parametry__ano = nameof(parametry__ano);
    /// <summary>
    /// The long suffix is part of the identifier and comes through into the value character for
    /// character.
    /// </summary>
    public const string parametry__ddd8047fe2d04b73af891f7ec93719ee = nameof(parametry__ddd8047fe2d04b73af891f7ec93719ee);
    /// <summary>
    /// The second prefix, parametry_objnabavk__, is part of each identifier and so part of each
    /// value.
    /// </summary>
    public const string parametry_objnabavk__STAV_X_VALUE_X = nameof(parametry_objnabavk__STAV_X_VALUE_X);
    public const string parametry_objnabavk__VALUE_X = nameof(parametry_objnabavk__VALUE_X);
    public const string parametry_objnabavk__ZAMCENO_X = nameof(parametry_objnabavk__ZAMCENO_X);
}

/// <summary>
/// All members hold plain identifiers, so each value is one word with no spaces or separators.
/// </summary>
internal static class VSR
{
    /// <summary>
    /// The job orders list adds this value to its RealTimeFilterExpressionList while closed job
    /// orders are left out, so renaming this constant changes the expression that list receives.
    /// </summary>
    public const string ActiveFilter_Post_Neuzavrene = nameof(ActiveFilter_Post_Neuzavrene);
    /// <summary>
    /// The two flag keys differ only in their last word and yield distinct texts.
    /// </summary>
    public const string AdresarFD_FlagNegate = nameof(AdresarFD_FlagNegate);
    public const string AdresarFD_FlagPositive = nameof(AdresarFD_FlagPositive);
    public const string AdresarFD_PrizMezVetviInfo_1 = nameof(AdresarFD_PrizMezVetviInfo_1);
    public const string Commons_Nazev = nameof(Commons_Nazev);
    public const string DatasetCaptionFunctionFix_Info = nameof(DatasetCaptionFunctionFix_Info);
    public const string DuplicityAdres_NotDuplicity = nameof(DuplicityAdres_NotDuplicity);
    public const string DuplicityAdres_SourceEmpty = nameof(DuplicityAdres_SourceEmpty);
    public const string DuplicityAdres_TargetEmpty = nameof(DuplicityAdres_TargetEmpty);
    public const string ListObjectName_ACISDelivery = nameof(ListObjectName_ACISDelivery);
    public const string ObjectCaption_OverUzavreneZPC = nameof(ObjectCaption_OverUzavreneZPC);
    public const string ObjectName_DuplicityAdresMergerX_PO = nameof(ObjectName_DuplicityAdresMergerX_PO);
    public const string UzivatelskePole_DataName1Explain = nameof(UzivatelskePole_DataName1Explain);
    public const string UzivatelskePole_DataName2Explain = nameof(UzivatelskePole_DataName2Explain);
    public const string UzivatelskePole_DataName3Explain = nameof(UzivatelskePole_DataName3Explain);
    public const string UzivatelskePole_SaveError = nameof(UzivatelskePole_SaveError);
    public const string VTask_SortOrder = nameof(VTask_SortOrder);
}

/// <summary>
/// Each value is a bare identifier with no format placeholders, since braces cannot appear in
/// identifiers; string.Format applied to one returns it unchanged.
/// </summary>
internal static class EKCommonMessages
{
    public const string DataExchange = nameof(DataExchange);
    public const string DataExchangeImport = nameof(DataExchangeImport);
    public const string ImportExport_EndedWithError = nameof(ImportExport_EndedWithError);
    public const string ImportExport_EndedWithWarning = nameof(ImportExport_EndedWithWarning);
    public const string ImportExport_ExportEnded = nameof(ImportExport_ExportEnded);
    /// <summary>
    /// The ImportExport_ prefix is kept in each value, so the texts share that prefix exactly as
    /// the identifiers do.
    /// </summary>
    public const string ImportExport_ExportFileExists = nameof(ImportExport_ExportFileExists);
    public const string ImportExport_FileDialogExportTitle = nameof(ImportExport_FileDialogExportTitle);
    public const string ImportExport_FileDialogImportTitle = nameof(ImportExport_FileDialogImportTitle);
    public const string ImportExport_ImportConfirmation = nameof(ImportExport_ImportConfirmation);
    public const string ImportExport_InfoTextSubset = nameof(ImportExport_InfoTextSubset);
    public const string ImportExport_NoInputFileInfo = nameof(ImportExport_NoInputFileInfo);
    public const string ImportExport_NoProductTypeSelected = nameof(ImportExport_NoProductTypeSelected);
    public const string ImportExport_Running = nameof(ImportExport_Running);
    public const string ImportExport_SelectExportFile = nameof(ImportExport_SelectExportFile);
    public const string ImportExport_SelectInputFile = nameof(ImportExport_SelectInputFile);
    /// <summary>
    /// The value keeps the full identifier, including its mixed prefix.
    /// </summary>
    public const string PriceNewVersion_ImportDesignInputFileSheetsInfo = nameof(PriceNewVersion_ImportDesignInputFileSheetsInfo);
}

/// <summary>
/// Four keys; each value equals its member's identifier.
/// </summary>
internal static class DataCheckMessages
{
    public const string CaptionListOfIDs = nameof(CaptionListOfIDs);
    public const string CaptionListOfProducts = nameof(CaptionListOfProducts);
    public const string WarningDataCheckIncorrectData = nameof(WarningDataCheckIncorrectData);
    public const string WarningListOfProductsNonExistingID = nameof(WarningListOfProductsNonExistingID);
}

/// <summary>
/// Pairs a literal extension with a file dialog filter that share one file type.
/// </summary>
internal static class EIMessages
{
    /// <summary>
    /// Unlike its neighbours, this value is a literal rather than a name: the extension with its
    /// leading dot, which must match the *.cmx pattern of the filter below so that the default
    /// extension is one the filter lists.
    /// </summary>
    public const string FileDialogExportDefaultExtension = ".cmx";
    /// <summary>
    /// Description before the bar, the *.cmx pattern after it.
    /// </summary>
    public const string FileDialogExportFilter = nameof(FileDialogExportFilter) + "|*.cmx";
}

/// <summary>
/// A lower-case class name is allowed; its members are used as glb.Name like any other constant.
/// </summary>
internal static class glb
{
    public const string FAK_NAZEV_MODUL = nameof(FAK_NAZEV_MODUL);
    public const string FAK_TITULEK_MODUL = nameof(FAK_TITULEK_MODUL);
    public const string FAK_UZIVATELSKE_POLE_NAZEV_NESMI_BYT_PRAZDNY = nameof(FAK_UZIVATELSKE_POLE_NAZEV_NESMI_BYT_PRAZDNY);
    public const string FAK_UZIVATELSKE_POLE_XML_NAZEV_JE_NEJEDINECNY = nameof(FAK_UZIVATELSKE_POLE_XML_NAZEV_JE_NEJEDINECNY);
    public const string FAK_UZIVATELSKE_POLE_XML_NAZEV_NESMI_BYT_PRAZDNY = nameof(FAK_UZIVATELSKE_POLE_XML_NAZEV_NESMI_BYT_PRAZDNY);
    /// <summary>
    /// The value keeps the whole upper-case identifier with its underscores.
    /// </summary>
    public const string FAK_UZIVATELSKE_POLE_XML_NAZEV_OBSAHUJE_NEPOVOLENE_ZNAKY = nameof(FAK_UZIVATELSKE_POLE_XML_NAZEV_OBSAHUJE_NEPOVOLENE_ZNAKY);
}

/// <summary>
/// Holds one constant, whose value is its own identifier.
/// </summary>
internal static class ImoOffer
{
    public const string PopisnaSubordinace = nameof(PopisnaSubordinace);
}

/// <summary>
/// Mixes identifier-valued keys with file dialog filters and their matching extensions.
/// </summary>
internal static class Program
{
    public const string ciselnikEditorEditCode = nameof(ciselnikEditorEditCode);
    public const string ciselnikEditorHeaderCaption = nameof(ciselnikEditorHeaderCaption);
    public const string ciselnikEditorModuleCaption = nameof(ciselnikEditorModuleCaption);
    public const string ciselnikEditorModuleHdrText = nameof(ciselnikEditorModuleHdrText);
    public const string ciselnikEditorPageAll = nameof(ciselnikEditorPageAll);
    /// <summary>
    /// The four format keys differ only in their suffix; each value keeps the suffix in the same
    /// case.
    /// </summary>
    public const string ciselnikEditorSaveExportFileFormatCSV = nameof(ciselnikEditorSaveExportFileFormatCSV);
    public const string ciselnikEditorSaveExportFileFormatText = nameof(ciselnikEditorSaveExportFileFormatText);
    public const string ciselnikEditorSaveExportFileFormatXLS = nameof(ciselnikEditorSaveExportFileFormatXLS);
    public const string ciselnikEditorSaveExportFileFormatXML = nameof(ciselnikEditorSaveExportFileFormatXML);
    public const string ciselnikEditorSaveExportFileName = nameof(ciselnikEditorSaveExportFileName);
    public const string ciselnikEditorSaveExportFileNameTooltip = nameof(ciselnikEditorSaveExportFileNameTooltip);
    /// <summary>
    /// The pattern *.xlsx must agree with the Extension constant on the next line; change the two
    /// together.
    /// </summary>
    public const string ciselnikEditorSaveFileDialogExcel = nameof(ciselnikEditorSaveFileDialogExcel) + "|*.xlsx";
    public const string ciselnikEditorSaveFileDialogExcelExtension = ".xlsx";
    /// <summary>
    /// Same pairing: *.csv here and ".csv" in the Extension constant that follows.
    /// </summary>
    public const string ciselnikEditorSaveFileDialogTextCsv = nameof(ciselnikEditorSaveFileDialogTextCsv) + "|*.csv";
    public const string ciselnikEditorSaveFileDialogTextCsvExtension = ".csv";
    /// <summary>
    /// Same pairing: *.xml here and ".xml" in the next constant.
    /// </summary>
    public const string ciselnikEditorSaveFileDialogTextXml = nameof(ciselnikEditorSaveFileDialogTextXml) + "|*.xml";
    public const string ciselnikEditorSaveFileDialogTextXmlExtension = ".xml";
    public const string ciselnikEditorTitle = nameof(ciselnikEditorTitle);
    public const string messageCiselnikNotValid = nameof(messageCiselnikNotValid);
    /// <summary>
    /// The six moduleCode constants differ only in their digits, which the values keep as they are.
    /// </summary>
    public const string moduleCode000u = nameof(moduleCode000u);
    public const string moduleCode050u = nameof(moduleCode050u);
    public const string moduleCode100u = nameof(moduleCode100u);
    public const string moduleCode200u = nameof(moduleCode200u);
    public const string moduleCode300u = nameof(moduleCode300u);
    public const string moduleCode400u = nameof(moduleCode400u);
}

/// <summary>
/// Members are reached as Localization.Dictionary.Name, but nameof yields only the simple name, so
/// Localization.Dictionary.AltCena holds "AltCena" without the class names.
/// </summary>
internal static class Localization
{
    internal static class Dictionary
    {
        public const string AltCena = nameof(AltCena);
        public const string CalculationCoefficient = nameof(CalculationCoefficient);
        public const string Celkem = nameof(Celkem);
        public const string CelkemBezDPH = nameof(CelkemBezDPH);
        public const string CelkemCena = nameof(CelkemCena);
        public const string CelkemMoje = nameof(CelkemMoje);
        public const string CelkemSDPH = nameof(CelkemSDPH);
        public const string CenaBezDPH = nameof(CenaBezDPH);
        public const string CenaBezDPHMoje = nameof(CenaBezDPHMoje);
        public const string CenaMJAutocena = nameof(CenaMJAutocena);
        public const string CenaZaJednotku = nameof(CenaZaJednotku);
        public const string CenaZaJednotkuMJSDPH = nameof(CenaZaJednotkuMJSDPH);
        public const string Detail = nameof(Detail);
        /// <summary>
        /// C# allows Unicode letters in identifiers, so names with diacritics are valid and their
        /// values carry the same characters, as in "Zámek" further down.
        /// </summary>
        public const string DoDetailuKartyDokladuSVybranouZáložkou = nameof(DoDetailuKartyDokladuSVybranouZáložkou);
        public const string DuplikujPoložkyVDokladu = nameof(DuplikujPoložkyVDokladu);
        public const string ExpectationDate = nameof(ExpectationDate);
        public const string Focus = nameof(Focus);
        public const string KopírovatŘádkyDoJinéhoDokladu = nameof(KopírovatŘádkyDoJinéhoDokladu);
        public const string MnozstvíACenySePřevezmouZAktivníhoDokladu = nameof(MnozstvíACenySePřevezmouZAktivníhoDokladu);
        public const string MovementInfo = nameof(MovementInfo);
        public const string PoznámkaKpoložce = nameof(PoznámkaKpoložce);
        public const string PriceCalculation = nameof(PriceCalculation);
        public const string PřevédiNaSkladovouKartu = nameof(PřevédiNaSkladovouKartu);
        public const string ShortcutRemainCenaSDPH = nameof(ShortcutRemainCenaSDPH);
        public const string ShortcutRemainTotalPurchase = nameof(ShortcutRemainTotalPurchase);
        public const string Suma = nameof(Suma);
        public const string SumaBezDPH = nameof(SumaBezDPH);
        public const string SumaSDPH = nameof(SumaSDPH);
        public const string VehicleRegisterNumber = nameof(VehicleRegisterNumber);
        public const string VložitJakoPopisnouČástNabídky = nameof(VložitJakoPopisnouČástNabídky);
        public const string VložitJakoPopisnouČástObjednávky = nameof(VložitJakoPopisnouČástObjednávky);
        public const string VložitJakoPopisnouČástPoptávky = nameof(VložitJakoPopisnouČástPoptávky);
        public const string VložitNadpisDoPopisnéČástiDokladu = nameof(VložitNadpisDoPopisnéČástiDokladu);
        public const string VložitTextDoPopisnéČástiDokladu = nameof(VložitTextDoPopisnéČástiDokladu);
        public const string ZXbyvaCelkemMoje = nameof(ZXbyvaCelkemMoje);
        public const string Zámek = nameof(Zámek);
        /// <summary>
        /// A lower-case first letter is kept, so this value starts in lower case, unlike most of
        /// its neighbours.
        /// </summary>
        public const string cancelButtonCaption = nameof(cancelButtonCaption);
        public const string doNastaveniZamkuŘadku = nameof(doNastaveniZamkuŘadku);
        public const string doZrušeníZamkuŘadku = nameof(doZrušeníZamkuŘadku);
        public const string foundOffer = nameof(foundOffer);
        public const string namePlural = nameof(namePlural);
        public const string shortcutCostUnit = nameof(shortcutCostUnit);
        public const string shortcutIndividualLossPlural = nameof(shortcutIndividualLossPlural);
        public const string shortcutLocked = nameof(shortcutLocked);
        public const string shortcutOrderedQuantity = nameof(shortcutOrderedQuantity);
        public const string shortcutQuantity = nameof(shortcutQuantity);
        public const string shortcutRemainQuantity = nameof(shortcutRemainQuantity);
        /// <summary>
        /// The last member; like the others, its value is its own identifier.
        /// </summary>
        public const string shortcutRemainTotalPurchaseWOVAT = nameof(shortcutRemainTotalPurchaseWOVAT);
    }
}

/// <summary>
/// Two nested levels; the value of VpNavrhObjednavky.WindowTexts.NewOrderButtonNext is just
/// "NewOrderButtonNext".
/// </summary>
internal static class VpNavrhObjednavky
{
    internal static class WindowTexts
    {
        public const string NewOrderButtonFinish = nameof(NewOrderButtonFinish);
        public const string NewOrderButtonNext = nameof(NewOrderButtonNext);
    }
}

/// <summary>
/// Same nesting pattern: the values hold only the inner members' own names.
/// </summary>
internal static class BaseLib
{
    internal static class clZkratkySys
    {
        public const string ModAgenda_cap = nameof(ModAgenda_cap);
        public const string ObjAgenda_zkr = nameof(ObjAgenda_zkr);
    }
}

namespace valdatra
{
    /// <summary>
    /// Declared in namespace valdatra, so the global using of that namespace lets every file use
    /// CommonRes without qualification.
    /// </summary>
    internal static class CommonRes
    {
        public const string KSQLServer = nameof(KSQLServer);
        public const string KSQLServerFile = nameof(KSQLServerFile);
        public const string KVerze = nameof(KVerze);
        /// <summary>
        /// Leading and trailing underscores are part of the identifier and so appear in the value.
        /// </summary>
        public const string _B_Business_vydani_ = nameof(_B_Business_vydani_);
        public const string _B_Enterprise_Plus_ = nameof(_B_Enterprise_Plus_);
        public const string _B_Enterprise_vydani_ = nameof(_B_Enterprise_vydani_);
        /// <summary>
        /// The digits in this identifier are copied into the value like any other characters.
        /// </summary>
        public const string _B_Lic_platnost_vyprsela_15_2011 = nameof(_B_Lic_platnost_vyprsela_15_2011);
        public const string _B_Licence_se_automaticky_obnovuje_ = nameof(_B_Licence_se_automaticky_obnovuje_);
        public const string _Datum_posledniho_spusteni_programu = nameof(_Datum_posledniho_spusteni_programu);
        /// <summary>
        /// A 0 between underscores is plain text here, not a {0} placeholder, so formatting this
        /// value inserts nothing.
        /// </summary>
        public const string _Doplnek_verze__0___neni_v_systemu_definovan = nameof(_Doplnek_verze__0___neni_v_systemu_definovan);
        public const string _LicenceExpired = nameof(_LicenceExpired);
        public const string _Licence_do = nameof(_Licence_do);
        public const string _Platnost_licence_je_uplynula = nameof(_Platnost_licence_je_uplynula);
        public const string _Rozsireni_licence__Elektronicka_komunikace_012011 = nameof(_Rozsireni_licence__Elektronicka_komunikace_012011);
        public const string _Rozsireni_licence__Pokladni_fce_a_Bankovnictvi_012011 = nameof(_Rozsireni_licence__Pokladni_fce_a_Bankovnictvi_012011);
        public const string __Licence_neobsahuje__0__rozsireni = nameof(__Licence_neobsahuje__0__rozsireni);
        public const string __Vase_licence_obsahuje__1__nasledujici_rozsireni = nameof(__Vase_licence_obsahuje__1__nasledujici_rozsireni);
    }

    /// <summary>
    /// Four keys, reachable unqualified through the global using of valdatra.
    /// </summary>
    internal static class FrmMenu
    {
        public const string ControlLicZpravy = nameof(ControlLicZpravy);
        public const string Muj_profil = nameof(Muj_profil);
        public const string Napoveda = nameof(Napoveda);
        public const string ZavritOkno = nameof(ZavritOkno);
    }

    /// <summary>
    /// Each of the three identifiers ends in an underscore, and so does its value.
    /// </summary>
    internal static class Resource1
    {
        public const string PopInfoStavControl_nabidka_stavy_ = nameof(PopInfoStavControl_nabidka_stavy_);
        public const string PopInfoStavControl_objednavka_stavy_ = nameof(PopInfoStavControl_objednavka_stavy_);
        public const string PopInfoStavControl_poptavka_stavy_ = nameof(PopInfoStavControl_poptavka_stavy_);
    }
}

namespace valdatra.Properties
{
    /// <summary>
    /// Namespace valdatra.Properties is not covered by the global using of valdatra, so callers
    /// need their own using directive or the full name.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Whichever Exception the name binds to, nameof yields only "Exception", so the value is
        /// the same either way.
        /// </summary>
        public const string Exception = nameof(Exception);
        public const string exceptionduringprepare = nameof(exceptionduringprepare);
        public const string loadingsetupfiles = nameof(loadingsetupfiles);
        /// <summary>
        /// An identifier with diacritics gives a value with the same characters.
        /// </summary>
        public const string odloženáaktualizace = nameof(odloženáaktualizace);
        public const string scriptcannotread = nameof(scriptcannotread);
        /// <summary>
        /// The last key; its value is its own identifier.
        /// </summary>
        public const string updatingdatabase = nameof(updatingdatabase);
    }
}
