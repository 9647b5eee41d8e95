using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Položka číselníku s kódem a názvem
/// </summary>
internal sealed class CodedEntity: BusinessObject{
	#region DB MAPPING
	private string _Nazev;
	private string _Kod;
	private string _EntityName;
	
	/// <summary>
	/// Konstruktor
	/// </summary>
	/// <param name="baseApplication">Interface na aplikaci</param>
	public CodedEntity(MainApplication baseApplication, string entityName) {
		// EntityName is both the access-rights parent and the table name used in the
		// duplicate-code query in Validate, so it must name an existing table.
		BaseApplication = baseApplication;
		ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
		ObjectName = "valdatra.CenovaHladina";
		ModuleCaption = "valdatra.CenovaHladiny";
		EntityName = entityName;
		HasAccessRights = true;
		ParentAccessRightsObjectName = entityName;
		Initialize(false);
	}
	
	[Persisted]
	[LengthField(100)]
	public string Nazev { get{ return _Nazev; } set { _Nazev = value; } }
	[LengthField(20)]
	[Persisted]
	public string Kod { get{ return _Kod; } set { _Kod = value; } }
	[Persisted]
	[LengthField(50)]
	public string EntityName { get{ return _EntityName; } set { _EntityName = value; } }
	#endregion
	
	#region ČTENÍ A ZÁPIS OBJEKTU
	
	/// <summary>
	/// Pokus o načtení, např. podle textu zadaného do vyhledávacího pole
	/// </summary>
	public override bool Edit() {
		bool result = false;
		if (!base.Edit()) return result;
		
		result = ShowEditForm();
		
		return result;
	}
	
	/// <summary>
	/// Pokus o načtení podle ID
	/// </summary>
	/// <param name="Id">ID</param>
	public override bool Edit(Guid Id) {
		bool result = false;
		if (!base.Edit(Id)) return result;
		
		// The record is read by id first; the result then depends only on whether the user
		// confirms the dialog opened by LoadData().
		if (!LoadRecord(Id)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		
		result = ShowEditForm();
		
		return result;
	}
	
	/// <summary>
	/// Pokus o kopii podle ID
	/// </summary>
	/// <param name="Id">ID</param>
	public override bool Create(Guid Id) {
		bool result = false;
		if (!base.Create(Id)) return result;
		
		if (!LoadRecord(Id)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		
		// Marking the loaded copy as new makes the save insert a fresh record instead of
		// overwriting the source it was read from.
		IsNew = true;
		if (!Initialize(true)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		
		result = ShowEditForm();
					
		return result;
	}
	
	/// <summary>
	/// Metoda načte data podle ID
	/// </summary>
	/// <param name="id"></param>
	public override bool LoadRecord(Guid id) {
		bool result = false;					//nastavíme defaultní návratovou hodnotu
		if (!base.LoadRecord(id)) return result;	//zavoláme virtuální metodu funkce předka
		
		if (!LoadObject(id, this)) return result;
		
		result = true;							//vrátíme úspěšné načtení dat
		return result;				
	}
	
	/// <summary>
	/// Metoda uloží objekt jako nový
	/// </summary>
	public override bool Save() {
		bool result = false;
		if (!base.Save()) return result;
		
		if (!SaveObject(this)) return result;

		result = true;
		return result;
	}
	
	/// <summary>
	/// Pokus o načtení podle ID se zámkem
	/// </summary>
	public override bool Delete(Guid id, bool withLock) {
		bool result = false;
		if (!base.Delete(id, withLock)) return result;
		
		if (!LoadRecord(id)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return result;
		}
		
		// The lock is taken only after the data loaded successfully, and the method's result is
		// the lock outcome.
		result = DeleteObject(id, this);
		return result;
	}
	
	/// <summary>
	/// Metoda zobrazí formulář objektu
	/// </summary>
	public override bool ShowEditForm() {
		// This shows a modal picker and returns true only when the user confirms with OK; cancel
		// or close gives false.
		bool result = false;
		if (!base.ShowEditForm()) return result;
		using (EntityPickerDialog entityPickerDialog = new EntityPickerDialog()) {
			entityPickerDialog.BaseObject = this;
			if (entityPickerDialog.ShowDialog() == DialogResult.OK) {
				result = true;
			}
		}
		// The view is refreshed whether or not the dialog was confirmed.
		ReleaseLock();
		return result;
	}
	
	protected override bool Initialize(bool value) {
		base.Initialize(value);
		return true;
	}
	#endregion

	#region VALIDACE
	/// <summary>
	/// Validace objektu
	/// </summary>
	protected override bool Validate() {
		bool result = false;
		if (!base.Validate()) return result;
		
		// Name is checked before code, so only the first missing field is reported.
		if (string.IsNullOrEmpty(Nazev)) {
			ErrorMessage = "valdatra.CenovaHladina.NazevCenoveHladiny.Required";
			return result;
		}
		
		if (string.IsNullOrEmpty(Kod)) {
			ErrorMessage = "valdatra.CenovaHladina.ZkratkaCenoveHladiny.Required";
			return result;
		}
		
		// The record's own Id is excluded so re-saving an unchanged code passes; the table comes
		// from EntityName formatted into the SQL text.
		string query = string.Format("select Zkratka from {0} with(updlock) where Zkratka = @Zkratka and Id <> @Id", EntityName);
		SqlConnection conn = GetConnection();
		object value = SettingsContainer.DatabaseSettings.GetScalarValue(query, conn, transaction, new object[] { "@Id", Id, "@Zkratka", Kod });
		// A null scalar means no other row has this code; any returned value is a duplicate.
		if (value != null) {
			ErrorMessage = string.Format("valdatra.CenovaHladina.HodnotaJiZdeExistuje.Message", value.ToString(), Kod);
			return result;
		}
					
		result = true;
		return result;
	}
	#endregion

	/// <summary>
	/// Událost po změně stavu objektu
	/// </summary>
	/// <param name="value"></param>
	protected override void ReleaseResources(Boolean value) {
		base.ReleaseResources(value);
	}
}
