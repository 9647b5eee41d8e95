using System;
using DevExpress.Xpo;

using valdatra;


/// <summary>
/// Perzistentní objekt agendy s jejím názvem a názvem databáze.
/// </summary>
[Persistent("Agenda")]
internal sealed class Agenda2 : XPLiteObject
{
	private Guid _id;
	private string _name;
	private string _databaseName;
	

	#region Vlastnosti
	
	/// <summary>
	/// Primární identifikační klíč.
	/// </summary>
	[Key(false)]
	public Guid ID
	{
		get
		{
			return this._id;
		}
		set
		{
			// SetPropertyValue lets XPO track the change so that the modified value is persisted.
			this.SetPropertyValue<Guid>("ID", ref this._id, value);
		}
	}

	public string Name
	{
		get
		{
			return this._name;
		}
		set
		{
			this.SetPropertyValue<string>("Name", ref this._name, value);
		}
	}

	public string DatabaseName
	{
		get
		{
			return this._databaseName;
		}
		set
		{
			this.SetPropertyValue<string>("DatabaseName", ref this._databaseName, value);
		}
	}

	#endregion Vlastnosti
}
