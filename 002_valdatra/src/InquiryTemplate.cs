/*
 * XPO object mapped to the Persistent-attribute table, with a Guid key that XPO does not generate
 * and one string property.
 */
using System;
using DevExpress.Xpo;

[Persistent("SablonaPoptavka")]
internal sealed class InquiryTemplate : XPLiteObject {
   private Guid fID;
   [Key(false)]
   public Guid ID {
      get { return fID; }
      set { SetPropertyValue<Guid>("ID", ref fID, value); }
   }

   private string fNazev;
   public string Nazev {
      get { return fNazev; }
      set { SetPropertyValue<string>("Nazev", ref fNazev, value); }
   }

}
