/*
 * Maps rows of the CenovaSkupina table to a Guid key and two strings, with each setter going
 * through SetPropertyValue so XPO tracks the change.
 */
using System;
using DevExpress.Xpo;

// Persistent class mapped in the 'CenovaSkupina' table
[Persistent("CenovaSkupina")]
internal sealed class PriceGroup2 : XPLiteObject {
    Guid id;
    /// <summary>
    /// The key is not generated automatically, so ID must be set before saving.
    /// </summary>
    [Key(false)]
    public Guid ID {
        get {
            return id;
        }
        set {
            base.SetPropertyValue<Guid>(StringResources.hic(-1775816048), ref id, value);
        }
    }
    string zkratka;
    public string Zkratka {
        get {
            return zkratka;
        }
        set {
            base.SetPropertyValue<string>(StringResources.hic(-1775816740), ref zkratka, value);
        }
    }
    string nazev;
    public string Nazev {
        get {
            return nazev;
        }
        set {
            base.SetPropertyValue<string>(StringResources.hic(-1775815170), ref nazev, value);
        }
    }
}
