/*
 * XPO persistent object for a code list entry with a GUID key plus name and code strings, mapped
 * through the Persistent attribute. Setters go through SetPropertyValue so XPO tracks changes.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

[Persistent("Automatic")]
internal sealed class CodeListItem : XPLiteObject {
    Guid fID;
    /// <summary>
    /// Key(false) turns off key generation, so ID must be assigned before the object is saved.
    /// </summary>
    [Key(false)]
    public Guid ID {
        get { return fID; }
        set { SetPropertyValue<Guid>("ID", ref fID, value); }
    }
    string fNazev;
    public string Nazev {
        get { return fNazev; }
        set { SetPropertyValue<string>("Nazev", ref fNazev, value); }
    }
    string fKod;
    public string Kod {
        get { return fKod; }
        set { SetPropertyValue<string>("Kod", ref fKod, value); }
    }
}
