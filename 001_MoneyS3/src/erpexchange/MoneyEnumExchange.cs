namespace erpexchange {

    /// <summary>
    /// Typ ceny
    /// </summary>
    enum CenaTypeEnum {
        BezDPH,
        SDPH,
    }

    /// <summary>
    /// Typ dokladu pro vymenu dat
    /// </summary>
    enum DataExchangeDokladTypeEnum {
        PoptavkaPrijata,
        NabidkaVystavena,
        ObjednavkaPrijata,
        ZalohovaFakturaVystavena,
        FakturaVystavena,
    }

    /// <summary>
    /// Typ vymeny dat
    /// </summary>
    enum DataExchangeTypeEnum {
        Client,
        MoneyS3,
    }

    /// <summary>
    /// Rezim exportu polozek ceniku
    /// </summary>
    enum ExportCenikPolozkaModeTypeEnum {
        None,
        NewConvertToNoCenik,
        NewAndUpdate,
        OnlyNew,
        UpdateAndNewConvertToNoCenik,
    }

    /// <summary>
    /// Typ primarniho klice importovane adresy
    /// </summary>
    enum ImportAdresaPrimaryKeyTypeEnum {
        /// <summary>
        /// Declaration order fixes the numbers: ImportJob casts a stored int to this type, so
        /// inserting or reordering members changes what stored values mean.
        /// </summary>
        None,
        KodAdresy,
        ICO,
        DIC,
        Email,
        Telefon,
        Nazev,
        ID,
    }

    /// <summary>
    /// Typ primarniho klice importovane polozky ceniku
    /// </summary>
    enum ImportCenikPrimaryKeyTypeEnum {
        /// <summary>
        /// Declaration order fixes the numbers, with None as 0 and ID as 12; ImportJob reads stored
        /// values as this type, so new members go at the end.
        /// </summary>
        None,
        Katalog,
        Katalog2,
        Katalog3,
        Katalog4,
        PLU,
        Zkratka,
        CarovyKod,
        Popis,
        Popis2,
        Popis3,
        Popis4,
        ID,
    }

    /// <summary>
    /// Typ dokladu objednavka, nabidka, poptavka
    /// </summary>
    enum ObjRalsalioPopDokladTypeEnum {
        Poptavka,
        Nabidka,
        Objednavka,
    }
}
