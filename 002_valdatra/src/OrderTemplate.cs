/*
 * Maps the SablonaObjednavka table to an XPO object with a name and a Guid key that XPO does not
 * generate, so ID must be set before saving.
 */
using System;
using DevExpress.Xpo;
#pragma warning disable 0414, 1591
[Persistent("SablonaObjednavka")]
sealed class OrderTemplate : XPLiteObject
{
    Guid id;
    [Key(false)]
    public Guid ID
    {
        get
        {
            return id;
        }
        set
        {
            SetPropertyValue("ID", ref id, value);
        }
    }
    string nazev;
    public string Nazev
    {
        get
        {
            return nazev;
        }
        set
        {
            SetPropertyValue("Nazev", ref nazev, value);
        }
    }
}
#pragma warning restore 0414, 1591
