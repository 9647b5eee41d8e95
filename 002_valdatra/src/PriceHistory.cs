/*
 * Maps one row of the "CenikovaCenaHistorie" table to an XPO object with a Guid key, a parent
 * Guid, three decimal price fields and two dates. Each setter stores its value through
 * SetPropertyValue, so the session tracks the change before saving.
 */
using System;
using DevExpress.Xpo;

[Persistent("CenikovaCenaHistorie")]
internal sealed class PriceHistory : XPLiteObject {
    private Guid fID;
    /// <summary>
    /// With Key(false), XPO does not generate the key, so callers must assign ID before committing
    /// a new object.
    /// </summary>
    [Key(false)]
    public Guid ID {
        get {
            return fID;
        }
        set {
            // The name passed to SetPropertyValue must match the property name for change
            // notification to reach the right member.
            SetPropertyValue("ID", ref fID, value);
        }
    }
    private DateTime fLastModifyDate;
    public DateTime LastModifyDate {
        get {
            return fLastModifyDate;
        }
        set {
            SetPropertyValue("LastModifyDate", ref fLastModifyDate, value);
        }
    }
    private string fCreateUser_Jmeno;
    public string CreateUser_Jmeno {
        get {
            return fCreateUser_Jmeno;
        }
        set {
            SetPropertyValue("CreateUser_Jmeno", ref fCreateUser_Jmeno, value);
        }
    }
    private Guid fParent_ID;
    /// <summary>
    /// Held as a plain Guid rather than an object reference, so XPO neither loads the parent nor
    /// checks that it exists.
    /// </summary>
    public Guid Parent_ID {
        get {
            return fParent_ID;
        }
        set {
            SetPropertyValue("Parent_ID", ref fParent_ID, value);
        }
    }
    private decimal fNakupniCenaBDPH;
    public decimal NakupniCenaBDPH {
        get {
            return fNakupniCenaBDPH;
        }
        set {
            SetPropertyValue("NakupniCenaBDPH", ref fNakupniCenaBDPH, value);
        }
    }
    private decimal fProdejniCenaBDPH;
    public decimal ProdejniCenaBDPH {
        get {
            return fProdejniCenaBDPH;
        }
        set {
            SetPropertyValue("ProdejniCenaBDPH", ref fProdejniCenaBDPH, value);
        }
    }
    private decimal fProdejniCenaSDPH;
    public decimal ProdejniCenaSDPH {
        get {
            return fProdejniCenaSDPH;
        }
        set {
            SetPropertyValue("ProdejniCenaSDPH", ref fProdejniCenaSDPH, value);
        }
    }
    /// <summary>
    /// Nothing in this class fills Datum or LastModifyDate automatically.
    /// </summary>
    private DateTime fDatum;
    public DateTime Datum {
        get {
            return fDatum;
        }
        set {
            SetPropertyValue("Datum", ref fDatum, value);
        }
    }
}
