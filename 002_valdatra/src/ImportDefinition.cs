/*
 * Maps import definitions to the DefiniceImportu table through XPO; each setter passes a property
 * name from StringResources to SetPropertyValue, so XPO records the change.
 */
using System;
using DevExpress.Xpo;



[Persistent("DefiniceImportu")]
internal sealed class ImportDefinition : XPLiteObject
{
	private Guid id;

	private string name;

	private string code;

	private string entityName;

	private bool embeddedXmlDefMode;

	/// <summary>
	/// Key(false) turns off key generation, so ID must be assigned before the object is saved.
	/// </summary>
	[Key(false)]
	public Guid ID
	{
		get
		{
			return id;
		}
		set
		{
			SetPropertyValue(StringResources.hic(-1775816048), ref id, value);
		}
	}

	public string Nazev
	{
		get
		{
			return name;
		}
		set
		{
			SetPropertyValue(StringResources.hic(-1775815170), ref name, value);
		}
	}

	/// <summary>
	/// Code is stored in the column Kod, not in a column named after the property.
	/// </summary>
	[Persistent("Kod")]
	public string Code
	{
		get
		{
			return code;
		}
		set
		{
			SetPropertyValue(StringResources.hic(-1775806987), ref code, value);
		}
	}

	public string EntityName
	{
		get
		{
			return entityName;
		}
		set
		{
			SetPropertyValue(StringResources.hic(-1775808402), ref entityName, value);
		}
	}

	public bool EmbeddedXMLDefMode
	{
		get
		{
			return embeddedXmlDefMode;
		}
		set
		{
			SetPropertyValue(StringResources.hic(-1775858289), ref embeddedXmlDefMode, value);
		}
	}
}
