/*
 * An XPO record with a Guid key, two strings and a flag; every setter goes through
 * SetPropertyValue so XPO sees and tracks each change.
 */
using System;
using DevExpress.Xpo;

[Persistent("CenovaHladina")]
internal sealed class PriceLevel2: XPLiteObject
{
	private Guid id;
	private string zkratka;
	private string nazev;
	private bool fixni = false;

	/// <summary>
	/// False turns off key generation, so ID stays Guid.Empty until it is assigned.
	/// </summary>
	[KeyAttribute(false)]
	public Guid ID
	{
		get
		{
			return id;
		}
		set
		{
			SetPropertyValue(StringResources.GetString(-1775816048), ref id, value);
		}
	}

	public string Zkratka
	{
		get
		{
			return zkratka;
		}
		set
		{
			SetPropertyValue(StringResources.GetString(-1775816740), ref zkratka, value);
		}
	}

	public string Nazev
	{
		get
		{
			return nazev;
		}
		set
		{
			SetPropertyValue(StringResources.GetString(-1775815170), ref nazev, value);
		}
	}

	public bool Fixni
	{
		get
		{
			return fixni;
		}
		set
		{
			SetPropertyValue(StringResources.GetString(-1775887722), ref fixni, value);
		}
	}
}
