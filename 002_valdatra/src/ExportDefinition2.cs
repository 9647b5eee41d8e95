/*
 * Maps rows of the DefiniceExportu table through XPO. Each setter goes through SetPropertyValue,
 * so XPO records the change and raises property-change notification.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;

[Persistent("DefiniceExportu")]
internal sealed class ExportDefinition2 : XPLiteObject
{
  private Guid mID;
  private string mNazev;
  private string mKod;
  private string mEntityName;

  /// <summary>
  /// Key(false) turns off key generation, so a new object needs its ID assigned before it is saved.
  /// </summary>
  [Key(false)]
  public Guid ID
  {
    get
    {
      return this.mID;
    }
    set
    {
      this.SetPropertyValue<Guid>("ID", ref this.mID, value);
    }
  }

  public string Nazev
  {
    get
    {
      return this.mNazev;
    }
    set
    {
      this.SetPropertyValue<string>("Nazev", ref this.mNazev, value);
    }
  }

  public string Kod
  {
    get
    {
      return this.mKod;
    }
    set
    {
      this.SetPropertyValue<string>("Kod", ref this.mKod, value);
    }
  }

  public string EntityName
  {
    get
    {
      return this.mEntityName;
    }
    set
    {
      this.SetPropertyValue<string>("EntityName", ref this.mEntityName, value);
    }
  }
}
