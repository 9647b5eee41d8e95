/// <summary>
/// Persists public properties marked with PersistentAttribute2 to and from the INI-style text held
/// in SettingsXMLString, with each value keyed by property name under one section. LoadFromXml
/// resets those properties and then reads them, while SaveToXml rebuilds the text; both end by
/// calling the OnSettingsChanged hook. The protected Build helpers and JoinExpressions turn field
/// names and values into filter text.
/// </summary>
internal class SettingsBase : System.IDisposable
{
	private bool disposed;

	private System.Collections.Generic.List<string> expressionList = new System.Collections.Generic.List<string>();

	/// <summary>
	/// Every persisted value is read from and written to this single section.
	/// </summary>
	private string settingsSection = StringResources.hic(-1775806108);

	private MainApplication baseApplication;

	private string errorMessage;

	private string settingsXmlString;

	public MainApplication BaseApplication
	{
		get
		{
			return this.baseApplication;
		}
		set
		{
			this.baseApplication = value;
		}
	}

	public string ErrorMessage
	{
		get
		{
			return this.errorMessage;
		}
		protected set
		{
			this.errorMessage = value;
		}
	}

	public System.Collections.Generic.List<string> ExpressionList
	{
		get
		{
			return this.expressionList;
		}
		set
		{
			this.expressionList = value;
		}
	}

	public string SettingsXMLString
	{
		get
		{
			return this.settingsXmlString;
		}
		set
		{
			this.settingsXmlString = value;
		}
	}

	public SettingsBase()
	{
	}

	/// <summary>
	/// Returns false without reading if ResetProperties fails, which the base version never does.
	/// GetMembers returns only public members, so a marked non-public property is ignored, as is a
	/// marked property of any type not handled below.
	/// </summary>
	public virtual bool LoadFromXml()
	{
		if (!this.ResetProperties())
		{
			return false;
		}
		IniFile iniFile = new IniFile(this.SettingsXMLString, false);
		System.Reflection.MemberInfo[] members = base.GetType().GetMembers();
		for (int i = 0; i < members.Length; i++)
		{
			System.Reflection.MemberInfo memberInfo = members[i];
			if (memberInfo.MemberType == System.Reflection.MemberTypes.Property)
			{
				if (memberInfo.GetCustomAttributes(typeof(PersistentAttribute2), true).Length > 0)
				{
					System.Reflection.PropertyInfo property = base.GetType().GetProperty(memberInfo.Name);
					if (property.PropertyType == typeof(string))
					{
						property.SetValue(this, iniFile.ReadValue(this.settingsSection, memberInfo.Name, string.Empty), null);
					}
					if (property.PropertyType == typeof(bool))
					{
						property.SetValue(this, iniFile.ReadValue(this.settingsSection, memberInfo.Name, false), null);
					}
					if (property.PropertyType == typeof(int))
					{
						property.SetValue(this, iniFile.ReadValue(this.settingsSection, memberInfo.Name, 0), null);
					}
					if (property.PropertyType == typeof(System.Guid))
					{
						property.SetValue(this, new System.Guid(iniFile.ReadValue(this.settingsSection, memberInfo.Name, new System.Guid().ToString())), null);
					}
					if (property.PropertyType == typeof(System.DateTime))
					{
						// DateTime values go through XmlConvert in Local mode on both load and
						// save, and the fallback is MinDate written in that same form.
						property.SetValue(this, System.Xml.XmlConvert.ToDateTime(iniFile.ReadValue(this.settingsSection, memberInfo.Name, System.Xml.XmlConvert.ToString(SettingsContainer.DatabaseSettings.MinDate, System.Xml.XmlDateTimeSerializationMode.Local)), System.Xml.XmlDateTimeSerializationMode.Local), null);
					}
					if (property.PropertyType == typeof(decimal))
					{
						property.SetValue(this, System.Xml.XmlConvert.ToDecimal(iniFile.ReadValue(this.settingsSection, memberInfo.Name, StringResources.hic(-1775816315))), null);
					}
					// Enums are read as int values; ResetProperties has no enum case, so an enum
					// keeps its earlier value until this assignment.
					if (property.PropertyType.IsEnum)
					{
						property.SetValue(this, iniFile.ReadValue(this.settingsSection, memberInfo.Name, 0), null);
					}
				}
			}
		}
		iniFile.Close();
		iniFile = null;
		this.OnSettingsChanged();
		bool result = true;
		return result;
	}

	public virtual bool SaveToXml()
	{
		// The IniFile is built from the cleared string, so the new text starts empty and does not
		// carry over the previous content.
		this.SettingsXMLString = string.Empty;
		IniFile iniFile = new IniFile(this.SettingsXMLString, false);
		System.Reflection.MemberInfo[] members = base.GetType().GetMembers();
		for (int i = 0; i < members.Length; i++)
		{
			System.Reflection.MemberInfo memberInfo = members[i];
			if (memberInfo.MemberType == System.Reflection.MemberTypes.Property)
			{
				if (memberInfo.GetCustomAttributes(typeof(PersistentAttribute2), true).Length > 0)
				{
					System.Reflection.PropertyInfo property = base.GetType().GetProperty(memberInfo.Name);
					if (property.PropertyType == typeof(string))
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, property.GetValue(this, null).ToString(), false);
					}
					if (property.PropertyType == typeof(bool))
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, (bool)property.GetValue(this, null), false);
					}
					if (property.PropertyType == typeof(int))
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, (int)property.GetValue(this, null), false);
					}
					if (property.PropertyType == typeof(System.Guid))
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, property.GetValue(this, null).ToString(), false);
					}
					if (property.PropertyType == typeof(System.DateTime))
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, System.Xml.XmlConvert.ToString((System.DateTime)property.GetValue(this, null), System.Xml.XmlDateTimeSerializationMode.Local), false);
					}
					if (property.PropertyType == typeof(decimal))
					{
						// XmlConvert writes decimals without culture formatting, so 1234.5 is
						// stored as 1234.5 under any culture and is parsed back the same way on
						// load.
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, System.Xml.XmlConvert.ToString((decimal)property.GetValue(this, null)), false);
					}
					if (property.PropertyType.IsEnum)
					{
						iniFile.WriteValue(this.settingsSection, memberInfo.Name, (int)property.GetValue(this, null), false);
					}
				}
			}
		}
		iniFile.Commit();
		this.SettingsXMLString = iniFile.GetContent();
		iniFile.Close();
		iniFile = null;
		this.OnSettingsChanged();
		return true;
	}

	/// <summary>
	/// Sets each marked string, bool, int, Guid, DateTime and decimal property to an empty string,
	/// false, zero, the default Guid, MinDate and zero; enums and other types are left alone.
	/// Overrides can return false to make LoadFromXml stop.
	/// </summary>
	public virtual bool ResetProperties()
	{
		System.Reflection.MemberInfo[] members = base.GetType().GetMembers();
		for (int i = 0; i < members.Length; i++)
		{
			System.Reflection.MemberInfo memberInfo = members[i];
			if (memberInfo.MemberType == System.Reflection.MemberTypes.Property)
			{
				if (memberInfo.GetCustomAttributes(typeof(PersistentAttribute2), true).Length > 0)
				{
					System.Reflection.PropertyInfo property = base.GetType().GetProperty(memberInfo.Name);
					if (property.PropertyType == typeof(string))
					{
						property.SetValue(this, string.Empty, null);
					}
					if (property.PropertyType == typeof(bool))
					{
						property.SetValue(this, false, null);
					}
					if (property.PropertyType == typeof(int))
					{
						property.SetValue(this, 0, null);
					}
					if (property.PropertyType == typeof(System.Guid))
					{
						property.SetValue(this, new System.Guid(), null);
					}
					if (property.PropertyType == typeof(System.DateTime))
					{
						property.SetValue(this, SettingsContainer.DatabaseSettings.MinDate, null);
					}
					if (property.PropertyType == typeof(decimal))
					{
						property.SetValue(this, new decimal(0), null);
					}
				}
			}
		}
		return true;
	}

	protected virtual void OnSettingsChanged()
	{
	}

	/// <summary>
	/// Chooses one of two templates by value, with the field name filling both positions.
	/// </summary>
	protected string BuildExpression(string fieldName, bool value)
	{
		string result;
		if (value)
		{
			result = string.Format(StringResources.hic(-1775791245), fieldName, fieldName);
		}
		else
		{
			result = string.Format(StringResources.hic(-1775815035), fieldName, fieldName);
		}
		return result;
	}

	/// <summary>
	/// value passes through two replacements before it enters the template. With useLike, equal
	/// adds a prefix or nothing; without it, equal picks one of two operator strings.
	/// </summary>
	protected string BuildComparison(string fieldName, string value, bool equal, bool useLike)
	{
		string escapedValue = value.Replace(StringResources.hic(-1775814303), StringResources.hic(-1775791271));
		escapedValue = escapedValue.Replace(StringResources.hic(-1775801530), StringResources.hic(-1775791281));
		string result;
		if (useLike)
		{
			result = string.Format(StringResources.hic(-1775791308), fieldName, equal ? StringResources.hic(-1775791320) : string.Empty, escapedValue);
		}
		else
		{
			result = string.Format(StringResources.hic(-1775791329), fieldName, equal ? StringResources.hic(-1775820931) : StringResources.hic(-1775820939), escapedValue);
		}
		return result;
	}

	/// <summary>
	/// XmlConvert keeps the number culture-independent: 0.75 stays 0.75 rather than 0,75 under a
	/// comma culture.
	/// </summary>
	protected string BuildNumericExpression(string fieldName, decimal value, bool equal)
	{
		return string.Format(StringResources.hic(-1775791351), fieldName, equal ? StringResources.hic(-1775820931) : StringResources.hic(-1775820939), System.Xml.XmlConvert.ToString(value));
	}

	public virtual bool CanSave()
	{
		return true;
	}

	/// <summary>
	/// Wraps each expression in the same template and puts the separator only between items, so [a,
	/// b] gives wrap(a), separator, wrap(b); an empty list gives an empty string.
	/// </summary>
	public static string JoinExpressions(System.Collections.Generic.List<string> expressions)
	{
		string result = string.Empty;
		if (expressions.Count > 0)
		{
			foreach (string current in expressions)
			{
				if (!string.IsNullOrEmpty(result))
				{
					result += StringResources.hic(-1775799631);
				}
				result += string.Format(StringResources.hic(-1775786387), current);
			}
		}
		return result;
	}

	public void Dispose()
	{
		this.ReleaseResources(true);
		System.GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The first disposing call clears and drops the list, so ExpressionList reads null afterwards.
	/// </summary>
	protected virtual void ReleaseResources(bool disposing)
	{
		if (!this.disposed)
		{
			if (disposing)
			{
				if (this.expressionList != null)
				{
					this.expressionList.Clear();
					this.expressionList = null;
				}
			}
			this.disposed = true;
		}
	}
}
