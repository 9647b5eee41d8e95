/*
 * Presents header data of one linked document (poptávka, nabídka or objednávka) identified by
 * Doklad_ID and DokladType. The fields carry DisplayField rather than Persisted. LoadDocumentData
 * maps the type to a number_type code, reads the matching row from obchp.VwObsahDokladu and copies
 * its number, name, issue date and customer name. OpenDocument opens the document in its own
 * editor and refreshes these fields when the user confirms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using valdatra;

internal sealed class DocumentEditor2 : BusinessObject 
{
	private Guid mDoklad_ID = Guid.Empty;
	private ObjRalsalioPopDokladTypeEnum mDokladType;
	private string mCisloDokladu;
	private string mTypDokladuNazev;
	private string mPopis;
	private DateTime mDatumVystaveni = DateTime.MinValue;
	private string mOdberatel_Nazev;
	
	public DocumentEditor2(MainApplication application, ObjRalsalioPopDokladTypeEnum docType, Guid doklad)
	{
		BaseApplication = application;
		ObjectLocation = DBObjectLocationEnum.Agenda;
		ObjectName = "nabpopdoklady"; 
		ModuleCaption = "Nabídky, poptávky";
		HasAccessRights = false;

		// Type and ID are set before Initialize, and LoadDocumentData and OpenDocument rely on
		// both.
		this.DokladType = docType;
		Doklad_ID = doklad;
		
		Initialize(false);
	}

	#region Persistent properties

	[DisplayField]
	public Guid Doklad_ID
	{
		get { return mDoklad_ID; }
		set { mDoklad_ID = value; }
	}

	[DisplayField]
	public ObjRalsalioPopDokladTypeEnum DokladType
	{
		get { return mDokladType; }
		set { mDokladType = value; }
	}

	[DisplayField]
	public string CisloDokladu
	{
		get { return mCisloDokladu; }
		set { mCisloDokladu = value; }
	}

	[DisplayField]
	public string TypDokladuNazev
	{
		get { return mTypDokladuNazev; }
		set { mTypDokladuNazev = value; }
	}

	[DisplayField]
	public string Popis
	{
		get { return mPopis; }
		set { mPopis = value; }
	}

	[DisplayField]
	public DateTime DatumVystaveni
	{
		get { return mDatumVystaveni; }
		set { mDatumVystaveni = value; }
	}

	[DisplayField]
	public string Odberatel_Nazev
	{
		get { return mOdberatel_Nazev; }
		set { mOdberatel_Nazev = value; }
	}

	#endregion
	
	public override bool Edit()
	{	
		if (!base.Edit()) return false;
		return ShowEditForm();
	}

	public override bool Edit(Guid id)
	{
		if (!base.Edit(id)) return false;
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}			
		return ShowEditForm();
	}

	public override bool Create(Guid parentId)
	{
		if (!base.Create(parentId)) return false;
		if (!LoadRecord(parentId))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}
		// The object is filled from the record loaded by parentId, then marked as new, so the new
		// entry starts from that record's values.
		IsNew = true;            
		Initialize(true);
		return ShowEditForm();
	}

	public override bool LoadRecord(Guid id)
	{
		if (!base.LoadRecord(id)) return false;
		if (!LoadObject(id, this)) return false;
		return true;
	}

	public override bool Save()
	{
		if (!base.Save()) return false;
		if (!SaveObject(this)) return false;
		return true;
	}

	public override bool Delete(Guid id, bool deletePhysical)
	{
		if (!base.Delete(id, deletePhysical)) return false;
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}			
		return DeleteObject(id, this);
	}

	public override bool ShowEditForm()
	{
		if (!base.ShowEditForm()) return false;
		bool result = false;
		using (DocumentEditForm editForm = new DocumentEditForm())
		{
			editForm.BaseObject = this;
			if (editForm.ShowDialog() == DialogResult.OK) result = true;
		}
		ReleaseLock();
		return result;
	}

	public bool LoadDocumentData()
	{
		string docType = string.Empty;
		// Each type sets both the view's number_type code and the Czech label shown in
		// TypDokladuNazev.
		switch (DokladType)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka:
				docType = "POPT";
				TypDokladuNazev = "Poptávka";
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka:
				docType = "RALSALIO";
				TypDokladuNazev = "Nabídka";
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka:
				docType = "OBJ";
				TypDokladuNazev = "Objednávka";
				break;
		}
		// Rows are selected by type code and by zakazDEL matching Doklad_ID as text.
		DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(string.Format(@"SELECT * FROM obchp.VwObsahDokladu WHERE number_type = '{0}' and zakazDEL = '{1}'", docType, Doklad_ID.ToString()), GetConnection(), transaction, new object[0]);
		// Only the first row is used. When nothing matches, the earlier values stay and the method
		// still returns true.
		if (dt.Rows.Count > 0)
		{
			CisloDokladu = Convert.ToString(dt.Rows[0]["number"]);
			Popis = Convert.ToString(dt.Rows[0]["name"]);
			DatumVystaveni = (DateTime)dt.Rows[0]["date_issue"];
			Odberatel_Nazev = Convert.ToString(dt.Rows[0]["odberatel_nazev"]);
		}			
		return true;
	}

	public bool OpenDocument()
	{
		bool result = false;
		CommercialDocument po = null;
		// The editor class is chosen per document type. Each one is a CommercialDocument and is
		// opened through Edit with Doklad_ID.
		switch (DokladType)
		{
			case ObjRalsalioPopDokladTypeEnum.Poptavka:
				DisposeForwardingObject po2 = new DisposeForwardingObject(BaseApplication);
				po = po2;
				break;
			case ObjRalsalioPopDokladTypeEnum.Nabidka:
				ApplyStateForm po3 = new ApplyStateForm(BaseApplication);
				po = po3;
				break;
			case ObjRalsalioPopDokladTypeEnum.Objednavka:
				StateRelay po4 = new StateRelay(BaseApplication);
				po = po4;
				break;
		}

		// The header is reloaded only when the editor reports success, so changes made there show
		// up here.
		if (po.Edit(Doklad_ID))
		{
			LoadDocumentData();
			result = true;
		}
		
		// The editor object is disposed whatever Edit returned.
		po.Dispose();
		return result;
	}

	#region Internal

	protected override bool Initialize(bool viewDesignMode)
	{
		base.Initialize(viewDesignMode);
		return true;
	}

	protected override bool Validate()
	{
		if (!base.Validate()) return false;
		return true;
	}

	protected override void ReleaseResources(bool disposing)
	{
		base.ReleaseResources(disposing);
	}

	#endregion
}
