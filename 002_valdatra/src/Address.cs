/*
 * Maps one row of the persistent table "Adresa" to an XPO object made of a Guid key, two Guid
 * links, a set of strings, a parallel set prefixed Provozovna, an int flag and a bool. Every
 * setter passes the new value through SetPropertyValue with a name taken from StringResources.hic
 * by a numeric key, so the session sees each change and can save it.
 */
using System;
using DevExpress.Xpo;

/// <summary>
/// XPLiteObject has no optimistic-locking column and no deferred-deletion column, so XPO does not
/// detect concurrent edits, and a delete removes the row at once.
/// </summary>
[Persistent("Adresa")]
sealed class Address : XPLiteObject {
    Guid id;

    /// <summary>
    /// Key(false) turns off key generation, so the caller must assign a Guid to ID before the
    /// object is committed.
    /// </summary>
    [Key(false)]
    public Guid ID {
        get { return id; }
        // SetPropertyValue assigns the field and raises a change notification only when the value
        // differs; the string from hic is the property name that notification carries.
        set { SetPropertyValue(StringResources.hic(-1775816048), ref id, value); }
    }

    Guid groupId;

    /// <summary>
    /// Stored as a bare Guid, not as an XPO reference, so setting it does not check that a matching
    /// row exists and loads nothing.
    /// </summary>
    public Guid Group_ID {
        get { return groupId; }
        set { SetPropertyValue(StringResources.hic(-1775819425), ref groupId, value); }
    }

    Guid sheetId;

    public Guid Sheet_ID {
        get { return sheetId; }
        set { SetPropertyValue(StringResources.hic(-1775819442), ref sheetId, value); }
    }

    string nazev;

    public string Nazev {
        get { return nazev; }
        set { SetPropertyValue(StringResources.hic(-1775815170), ref nazev, value); }
    }

    string ulice;

    public string Ulice {
        get { return ulice; }
        set { SetPropertyValue(StringResources.hic(-1775819471), ref ulice, value); }
    }

    string psc;

    public string PSC {
        get { return psc; }
        set { SetPropertyValue(StringResources.hic(-1775819483), ref psc, value); }
    }

    string misto;

    public string Misto {
        get { return misto; }
        set { SetPropertyValue(StringResources.hic(-1775819477), ref misto, value); }
    }

    string stat;

    public string Stat {
        get { return stat; }
        set { SetPropertyValue(StringResources.hic(-1775819489), ref stat, value); }
    }

    string ico;

    public string ICO {
        get { return ico; }
        set { SetPropertyValue(StringResources.hic(-1775819518), ref ico, value); }
    }

    string dic;

    public string DIC {
        get { return dic; }
        set { SetPropertyValue(StringResources.hic(-1775819512), ref dic, value); }
    }

    string telefon;

    public string Telefon {
        get { return telefon; }
        set { SetPropertyValue(StringResources.hic(-1775819266), ref telefon, value); }
    }

    string fax;

    public string Fax {
        get { return fax; }
        set { SetPropertyValue(StringResources.hic(-1775819296), ref fax, value); }
    }

    string email;

    public string Email {
        get { return email; }
        set { SetPropertyValue(StringResources.hic(-1775819306), ref email, value); }
    }

    string www;

    public string WWW {
        get { return www; }
        set { SetPropertyValue(StringResources.hic(-1775819302), ref www, value); }
    }

    string kodAdresy;

    public string KodAdresy {
        get { return kodAdresy; }
        set { SetPropertyValue(StringResources.hic(-1775819328), ref kodAdresy, value); }
    }

    /// <summary>
    /// This is a single string column; this class does no parsing, so any list it holds is packed
    /// and unpacked by callers.
    /// </summary>
    string categoryIds;

    public string Category_IDs {
        get { return categoryIds; }
        set { SetPropertyValue(StringResources.hic(-1775819344), ref categoryIds, value); }
    }

    /// <summary>
    /// These five fields repeat the shape of Nazev, Ulice, PSC, Misto and Stat as a separate set;
    /// nothing here copies values between the two sets.
    /// </summary>
    string provozovnaNazev;

    public string ProvozovnaNazev {
        get { return provozovnaNazev; }
        set { SetPropertyValue(StringResources.hic(-1775819345), ref provozovnaNazev, value); }
    }

    string provozovnaUlice;

    public string ProvozovnaUlice {
        get { return provozovnaUlice; }
        set { SetPropertyValue(StringResources.hic(-1775819367), ref provozovnaUlice, value); }
    }

    string provozovnaPsc;

    public string ProvozovnaPSC {
        get { return provozovnaPsc; }
        set { SetPropertyValue(StringResources.hic(-1775819661), ref provozovnaPsc, value); }
    }

    string provozovnaMisto;

    public string ProvozovnaMisto {
        get { return provozovnaMisto; }
        set { SetPropertyValue(StringResources.hic(-1775819665), ref provozovnaMisto, value); }
    }

    string provozovnaStat;

    public string ProvozovnaStat {
        get { return provozovnaStat; }
        set { SetPropertyValue(StringResources.hic(-1775819687), ref provozovnaStat, value); }
    }

    string komentarText;

    public string KomentarText {
        get { return komentarText; }
        set { SetPropertyValue(StringResources.hic(-1775819726), ref komentarText, value); }
    }

    int komentarFlag;

    public int KomentarFlag {
        get { return komentarFlag; }
        set { SetPropertyValue(StringResources.hic(-1775819743), ref komentarFlag, value); }
    }

    bool fyzickaOsoba;

    public bool FyzickaOsoba {
        get { return fyzickaOsoba; }
        set { SetPropertyValue(StringResources.hic(-1775819748), ref fyzickaOsoba, value); }
    }
}
