/*
 * Maps a persistent XPO object to the storage table named by the Persistent attribute, holding a
 * GUID key and three strings. Every setter goes through SetPropertyValue, so XPO records the
 * change and raises change notification.
 */
using System;
using DevExpress.Xpo;

[Persistent("CiselnaRada")]
internal sealed class NumberingSeries : XPLiteObject
{
	private Guid id;

	private string name;

	private string prefix;

	private string filter;

	/// <summary>
	/// Key(false) means XPO does not generate the key, so the caller must assign ID before the
	/// object is saved.
	/// </summary>
	[Key(false)]
	public Guid ID
	{
		get
		{
			return this.id;
		}
		set
		{
			base.SetPropertyValue<Guid>(StringResources.hic(-1775816048), ref this.id, value);
		}
	}

	public string Nazev
	{
		get
		{
			return this.name;
		}
		set
		{
			base.SetPropertyValue<string>(StringResources.hic(-1775815170), ref this.name, value);
		}
	}

	public string Prefix
	{
		get
		{
			return this.prefix;
		}
		set
		{
			base.SetPropertyValue<string>(StringResources.hic(-1775863294), ref this.prefix, value);
		}
	}

	public string Filtr
	{
		get
		{
			return this.filter;
		}
		set
		{
			base.SetPropertyValue<string>(StringResources.hic(-1775791131), ref this.filter, value);
		}
	}
}
