/*
 * Exports a list of records of one entity type to XML and writes a text protocol as it goes. The
 * constructor takes the entity name and record IDs. Export or ExportInternal then resets the
 * protocol and runs the overwrite, access-right and licence checks. If those pass,
 * ExportXmlRecords loads each record through its entity class and appends the record's XML node.
 * Every status line goes through WriteProtocol, which updates LastProtocolMessageText and
 * ExportResult and raises the protocol-changed event. After a successful run the counts are
 * logged, and an external program can be started with macro-expanded path and arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using valdatra;

/// <summary>
/// A business object whose load, save, delete and edit overrides each call the base method first
/// and stop on a false result before doing their own work.
/// </summary>
internal sealed class RecordExporter : BusinessObject
{
	/// <summary>
	/// Subscribes OnProtocolChanged here, so the event field is non-null by the time WriteProtocol
	/// first raises it. Access rights are switched off for this object.
	/// </summary>
	public RecordExporter(MainApplication napsql, string csEntityName, List<Guid> sampleIDs)
	{
		this.BaseApplication = napsql;
		this.ObjectLocation = DBObjectLocationEnum.Agenda;
		this.ObjectName = StringResources.GetString(-1775943224);
		this.ModuleCaption = StringResources.GetString(-1775943257);
		this.HasAccessRights = false;
		this.EntityName = csEntityName;
		this.ExportIDs = sampleIDs;
		this.AddMessageHandler(new EventHandler(this.OnProtocolChanged));
		this.Initialize(false);
	}

	/// <summary>
	/// Adds a handler without a lock. Each pass combines the snapshot with the new handler, and
	/// CompareExchange installs the result only if the field still holds that snapshot. Otherwise
	/// the loop retries with the value another thread stored, so no concurrent subscription is
	/// lost.
	/// </summary>
	public void AddMessageHandler(EventHandler prEH)
	{
		EventHandler eventHandler = this.csExportProtocolChanged;
		for (;;)
		{
			EventHandler eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, prEH);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.csExportProtocolChanged, value, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Mirrors AddMessageHandler: Delegate.Remove builds a new delegate without the handler, and
	/// the CompareExchange loop retries until it is installed against an unchanged field.
	/// </summary>
	public void RemoveMessageHandler(EventHandler prEH)
	{
		EventHandler eventHandler = this.csExportProtocolChanged;
		for (;;)
		{
			EventHandler eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, prEH);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.csExportProtocolChanged, value, eventHandler2);
			if (eventHandler == eventHandler2)
			{
				break;
			}
		}
	}

	public string EntityName
	{
		get
		{
			return this.cEntityName;
		}
		set
		{
			this.cEntityName = value;
		}
	}

	public List<Guid> ExportIDs
	{
		get
		{
			return this.cExportIDs;
		}
		set
		{
			this.cExportIDs = value;
		}
	}

	/// <summary>
	/// Derived on every read from EntityName. A null name, or one not in the lookup table, yields
	/// ProgramModuleEnum.None.
	/// </summary>
	public ProgramModuleEnum EntityType
	{
		get
		{
			string entityName = this.EntityName;
			if (entityName != null)
			{
				// The name-to-index table is shared through KeyIndexTables and built once, on the
				// first read from any instance. Later reads reuse it.
				if (KeyIndexTables.FieldIndexMap == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(6);
					dictionary.Add(StringResources.GetString(-1775819765), 0);
					dictionary.Add(StringResources.GetString(-1775805302), 1);
					dictionary.Add(StringResources.GetString(-1775827665), 2);
					dictionary.Add(StringResources.GetString(-1775827682), 3);
					dictionary.Add(StringResources.GetString(-1775827712), 4);
					dictionary.Add(StringResources.GetString(-1775827471), 5);
					KeyIndexTables.FieldIndexMap = dictionary;
				}
				int num;
				// Dictionary lookup uses the default string comparer, so the match is exact and
				// case-sensitive.
				if (KeyIndexTables.FieldIndexMap.TryGetValue(entityName, out num))
				{
					switch (num)
					{
					case 0:
						return ProgramModuleEnum.Adresar;
					case 1:
						return ProgramModuleEnum.Cenik;
					case 2:
						return ProgramModuleEnum.Poptavky;
					case 3:
						return ProgramModuleEnum.Nabidky;
					case 4:
						return ProgramModuleEnum.Objednavky;
					case 5:
						return ProgramModuleEnum.Zakazky;
					}
				}
			}
			return ProgramModuleEnum.None;
		}
	}

	public ExportDefinition CurrentExportDef
	{
		get
		{
			return this.cExportTemplate;
		}
		set
		{
			this.cExportTemplate = value;
		}
	}

	public string CurrentTargetFileName
	{
		get
		{
			return this.cTargetFileName;
		}
		set
		{
			this.cTargetFileName = value;
		}
	}

	/// <summary>
	/// Set to OK at the start of each export. Afterwards only WriteProtocol changes it, storing the
	/// status of the most recent non-OK line.
	/// </summary>
	public ExportImportStatusTypeEnum ExportResult
	{
		get
		{
			return this.cExportResult;
		}
		private set
		{
			this.cExportResult = value;
		}
	}

	public string LastProtocolMessageText
	{
		get
		{
			return this.cExportProtocolText;
		}
		private set
		{
			this.cExportProtocolText = value;
		}
	}

	public Label ExportProgressInfo
	{
		get
		{
			return this.dExportProgressInfo;
		}
		set
		{
			this.dExportProgressInfo = value;
		}
	}

	public ProgressBar ExportProgress
	{
		get
		{
			return this.dExportProgress;
		}
		set
		{
			this.dExportProgress = value;
		}
	}

	/// <summary>
	/// When true, the progress controls belong to another owner and ReleaseResources leaves them
	/// undisposed.
	/// </summary>
	public bool ForeignImportProgress
	{
		get
		{
			return this.dForeignImportProgress;
		}
		set
		{
			this.dForeignImportProgress = value;
		}
	}

	public int TotalNumberRecords
	{
		get
		{
			return this.csTotalNumberRecords;
		}
		set
		{
			this.csTotalNumberRecords = value;
		}
	}

	public int SuccessfulNumberRecords
	{
		get
		{
			return this.csSuccessfulNumberRecords;
		}
		set
		{
			this.csSuccessfulNumberRecords = value;
		}
	}

	public int ErrorNumberRecords
	{
		get
		{
			return this.csErrorNumberRecords;
		}
		set
		{
			this.csErrorNumberRecords = value;
		}
	}

	public XmlDocument ResultEmbeddedDocument
	{
		get
		{
			return this.csResultEmbeddedDocument;
		}
		set
		{
			this.csResultEmbeddedDocument = value;
		}
	}

	public override bool Edit()
	{
		if (!base.Edit())
		{
			return false;
		}
		return this.ShowEditForm();
	}

	/// <summary>
	/// Loads the record before opening the form. A failed load shows the base error message and no
	/// form is opened.
	/// </summary>
	public override bool Edit(Guid rowid)
	{
		if (!base.Edit(rowid))
		{
			return false;
		}
		if (!this.LoadRecord(rowid))
		{
			this.BaseApplication.ShowErrorMessage(base.ErrorMessage);
			return false;
		}
		return this.ShowEditForm();
	}

	/// <summary>
	/// The record for lastId is loaded first, then the object is marked new and re-initialised with
	/// true before the form opens.
	/// </summary>
	public override bool Create(Guid lastId)
	{
		if (!base.Create(lastId))
		{
			return false;
		}
		if (!this.LoadRecord(lastId))
		{
			this.BaseApplication.ShowErrorMessage(base.ErrorMessage);
			return false;
		}
		this.IsNew = true;
		this.Initialize(true);
		return this.ShowEditForm();
	}

	public override bool LoadRecord(Guid recordID)
	{
		if (!base.LoadRecord(recordID))
		{
			return false;
		}
		if (!this.LoadObject(recordID, this))
		{
			return false;
		}
		return true;
	}

	public override bool Save()
	{
		if (!base.Save())
		{
			return false;
		}
		if (!this.SaveObject(this))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Loads the record before deleting it, so a record that cannot be loaded aborts with the error
	/// shown instead of being deleted.
	/// </summary>
	public override bool Delete(Guid recordID, bool forceHardDelete)
	{
		if (!base.Delete(recordID, forceHardDelete))
		{
			return false;
		}
		if (!this.LoadRecord(recordID))
		{
			this.BaseApplication.ShowErrorMessage(base.ErrorMessage);
			return false;
		}
		return this.DeleteObject(recordID, this);
	}

	/// <summary>
	/// The lock is released after the dialog closes whether it ended with OK or not. Only OK
	/// returns true.
	/// </summary>
	public override bool ShowEditForm()
	{
		if (!base.ShowEditForm())
		{
			return false;
		}
		bool flag = false;
		using (ExportForm hyEditControl = new ExportForm())
		{
			hyEditControl.BaseObject = this;
			if (hyEditControl.ShowDialog() == DialogResult.OK)
			{
				flag = true;
			}
		}
		this.ReleaseLock();
		return flag;
	}

	/// <summary>
	/// Formats and appends one protocol line. An empty input adds a blank line. Text with a
	/// particular resource prefix is kept verbatim. OK lines use one format, and Warning or Error
	/// lines another, which also records the status in ExportResult.
	/// </summary>
	public void WriteProtocol(string exportInfo, ExportImportStatusTypeEnum exportStatus)
	{
		string text = exportInfo;
		if (string.IsNullOrEmpty(text))
		{
			this.exportProtocol.AppendLine();
		}
		else if (text.StartsWith(StringResources.GetString(-1775820939)))
		{
			this.exportProtocol.AppendLine(text);
		}
		else if (exportStatus == ExportImportStatusTypeEnum.OK)
		{
			text = string.Format(StringResources.GetString(-1775868204), text);
			this.exportProtocol.AppendLine(text);
		}
		else
		{
			text = string.Format(StringResources.GetString(-1775868200), (exportStatus == ExportImportStatusTypeEnum.Error) ? StringResources.GetString(-1775868231) : StringResources.GetString(-1775868216), text);
			this.exportProtocol.AppendLine(text);
			this.ExportResult = exportStatus;
		}
		// DoEvents runs before and after raising the event so progress labels can repaint during a
		// long export on the UI thread.
		Application.DoEvents();
		this.LastProtocolMessageText = text;
		this.csExportProtocolChanged(this, null);
		Application.DoEvents();
	}

	public string GetProtocolText()
	{
		return this.exportProtocol.ToString();
	}

	public bool Export(ExportDefinition csCurrentExpDef, string exportTemplate)
	{
		return this.ExportInternal(csCurrentExpDef, exportTemplate, false);
	}

	/// <summary>
	/// Returns true in every path; the outcome is read from ExportResult and the protocol. For an
	/// embedded document no file name is built and the result lands in ResultEmbeddedDocument.
	/// </summary>
	public bool ExportInternal(ExportDefinition csCurrentExpDef, string exportTemplate, bool isEmbeddedDocument)
	{
		// Each run starts with an empty protocol and a cleared cancel flag, so text and status
		// from an earlier export do not carry over.
		this.exportProtocol = new StringBuilder();
		this.BaseApplication.CancelFlag = false;
		this.ExportResult = ExportImportStatusTypeEnum.OK;
		bool flag = true;
		this.CurrentExportDef = csCurrentExpDef;
		// The target name is macro-expanded with false, so only the general tokens are replaced.
		// ExportResult is still OK at this point, so a result token in the name expands to OK.
		string fileNameReplacedMakra = (isEmbeddedDocument ? string.Empty : this.ReplaceMacros(exportTemplate, false));
		this.CurrentTargetFileName = fileNameReplacedMakra;
		DateTime now = DateTime.Now;
		string messageText = string.Format(StringResources.GetString(-1775943276), this.EntityType.ToString().ToUpper(), now.ToString());
		this.WriteProtocol(messageText, ExportImportStatusTypeEnum.OK);
		this.WriteProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
		// The overwrite prompt appears only for a file export, only when Automatic is null and
		// only if the file exists. Declining sets CancelFlag, so the run is logged as refused.
		if (!isEmbeddedDocument && this.BaseApplication.Automatic == null && File.Exists(this.CurrentTargetFileName) && this.BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1775943574), this.CurrentTargetFileName), StringResources.GetString(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
		{
			flag = false;
			this.BaseApplication.CancelFlag = true;
			this.WriteProtocol(StringResources.GetString(-1775943667), ExportImportStatusTypeEnum.Error);
		}
		// Every check below runs even after an earlier one fails, so several Error lines can be
		// logged together. Any failure clears flag and skips the export.
		AccessRightsEnum accessRightsEnum = this.BaseApplication.CurrentUser.GetAccessRights(this.CurrentExportDef.EntityName);
		if (accessRightsEnum == AccessRightsEnum.None)
		{
			this.WriteProtocol(StringResources.GetString(-1775943478), ExportImportStatusTypeEnum.Error);
			flag = false;
		}
		PrintReportTypeEnum printReportTypeEnum = this.GetPrintReportType(this.EntityType);
		if (!this.BaseApplication.CurrentUser.CanPrintExport(printReportTypeEnum, PrintExportOperationTypeEnum.Other))
		{
			this.WriteProtocol(StringResources.GetString(-1775942686), ExportImportStatusTypeEnum.Error);
			flag = false;
		}
		// The multi-record right matters only when more than one ID is exported; a single record
		// passes without it.
		if (!this.BaseApplication.CurrentUser.CanPrintExport(printReportTypeEnum, PrintExportOperationTypeEnum.MultiRecords) && this.ExportIDs.Count > 1)
		{
			this.WriteProtocol(StringResources.GetString(-1775943125), ExportImportStatusTypeEnum.Error);
			flag = false;
		}
		string text;
		// The licence check applies only to a file export with an XML target. Its failure message
		// comes back through text and is logged as is.
		if (this.CurrentExportDef.ExportTargetType == ExportTargetTypeEnum.XML && !isEmbeddedDocument && !this.BaseApplication.LicenceInfo.CheckLicence(StringResources.GetString(-1775806766), out text, this.transaction))
		{
			this.WriteProtocol(text, ExportImportStatusTypeEnum.Error);
			flag = false;
		}
		if (flag)
		{
			this.TotalNumberRecords = this.ExportIDs.Count;
			this.SuccessfulNumberRecords = 0;
			this.ErrorNumberRecords = 0;
			if (this.ExportProgress != null)
			{
				this.ExportProgress.Maximum = this.TotalNumberRecords;
				this.ExportProgress.Value = 0;
				Application.DoEvents();
			}
			// Only the XML target type produces output. For any other type nothing is exported, so
			// all IDs end up counted as errors in the summary.
			if (this.CurrentExportDef.ExportTargetType == ExportTargetTypeEnum.XML)
			{
				this.ExportXmlRecords(isEmbeddedDocument);
			}
			// Cancellation is checked before the result, so a cancelled run logs only the cancel
			// line and no counts.
			if (this.BaseApplication.CancelFlag)
			{
				this.WriteProtocol(StringResources.GetString(-1775942358), ExportImportStatusTypeEnum.Error);
			}
			else if (this.ExportResult != ExportImportStatusTypeEnum.Error)
			{
				// Every ID not counted as successful is an error. For example, 10 IDs with 7
				// appended give 10 - 7 = 3, including IDs skipped by the default case.
				this.ErrorNumberRecords = this.TotalNumberRecords - this.SuccessfulNumberRecords;
				this.WriteProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
				this.WriteProtocol(string.Format(StringResources.GetString(-1775942185), this.TotalNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
				this.WriteProtocol(string.Format(StringResources.GetString(-1775942230), this.SuccessfulNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
				this.WriteProtocol(string.Format(StringResources.GetString(-1775942559), this.ErrorNumberRecords.ToString()), ExportImportStatusTypeEnum.OK);
				this.WriteProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
				this.WriteProtocol(string.Format(StringResources.GetString(-1775942582), this.CurrentTargetFileName), ExportImportStatusTypeEnum.OK);
				if (!string.IsNullOrEmpty(this.CurrentExportDef.ExternalAppAfterPath))
				{
					this.WriteProtocol(string.Format(StringResources.GetString(-1775942633), this.CurrentExportDef.ExternalAppAfterPath), ExportImportStatusTypeEnum.OK);
					this.RunExternalApplication();
				}
			}
		}
		this.WriteProtocol(string.Empty, ExportImportStatusTypeEnum.OK);
		this.WriteProtocol(string.Format(StringResources.GetString(-1775867953), DateTime.Now.ToString()), ExportImportStatusTypeEnum.OK);
		return true;
	}

	/// <summary>
	/// Maps the module to its report type for the rights check. None and any unlisted module fall
	/// back to SeznamAdres, the same as Adresar.
	/// </summary>
	public PrintReportTypeEnum GetPrintReportType(ProgramModuleEnum prn)
	{
		PrintReportTypeEnum result = PrintReportTypeEnum.SeznamAdres;
		switch (prn)
		{
		case ProgramModuleEnum.Adresar:
			result = PrintReportTypeEnum.SeznamAdres;
			break;
		case ProgramModuleEnum.Cenik:
			result = PrintReportTypeEnum.SeznamCeniku;
			break;
		case ProgramModuleEnum.Poptavky:
			result = PrintReportTypeEnum.SeznamPoptavek;
			break;
		case ProgramModuleEnum.Nabidky:
			result = PrintReportTypeEnum.SeznamNabidek;
			break;
		case ProgramModuleEnum.Objednavky:
			result = PrintReportTypeEnum.SeznamObjednavek;
			break;
		case ProgramModuleEnum.Zakazky:
			result = PrintReportTypeEnum.SeznamZakazek;
			break;
		}
		return result;
	}

	protected override bool Initialize(bool bUndoVisualizeGrid)
	{
		base.Initialize(bUndoVisualizeGrid);
		return true;
	}

	protected override bool Validate()
	{
		if (!base.Validate())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Builds a document with a root element and one entity-named child, and adds one node per
	/// exported record under that child.
	/// </summary>
	private void ExportXmlRecords(bool isEmbeddedDocument)
	{
		XmlDocument xmlDocument = new XmlDocument();
		XmlNode xmlNode = xmlDocument.CreateElement(StringResources.GetString(-1775792168));
		xmlDocument.AppendChild(xmlNode);
		XmlNode xmlNode2 = xmlDocument.CreateElement(string.Format(StringResources.GetString(-1775792178), this.EntityName));
		xmlNode.AppendChild(xmlNode2);
		XmlNode xmlNode3 = null;
		// The entity type is read once before the loop, since the property does a lookup on each
		// read.
		ProgramModuleEnum entityType = this.EntityType;
		foreach (Guid guid in this.ExportIDs)
		{
			if (this.ExportProgress != null)
			{
				// The bar advances before the cancel check, so it reaches Maximum (set to the ID
				// count) after the last ID. A cancelled run returns without saving the file.
				this.ExportProgress.Value++;
				Application.DoEvents();
			}
			if (this.BaseApplication.CancelFlag)
			{
				return;
			}
			switch (entityType)
			{
			case ProgramModuleEnum.Adresar:
				using (AddressRecord faBaseObject = new AddressRecord(this.BaseApplication))
				{
					// A record that fails to load or export is logged as a Warning and skipped. It
					// is not counted as successful.
					if (!faBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941914), guid.ToString(), faBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!faBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775942009), guid.ToString(), faBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			case ProgramModuleEnum.Cenik:
				using (PriceListItem kfBaseObject = new PriceListItem(this.BaseApplication))
				{
					if (!kfBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941690), guid.ToString(), kfBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!kfBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775942057), guid.ToString(), kfBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			case ProgramModuleEnum.Poptavky:
				// The three cases from here on share the same load and export message resources.
				using (DisposeForwardingObject ihBaseObject = new DisposeForwardingObject(this.BaseApplication))
				{
					if (!ihBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775942502), guid.ToString(), ihBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!ihBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941831), guid.ToString(), ihBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			case ProgramModuleEnum.Nabidky:
				using (ApplyStateForm dpBaseObject = new ApplyStateForm(this.BaseApplication))
				{
					if (!dpBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775942502), guid.ToString(), dpBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!dpBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941831), guid.ToString(), dpBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			case ProgramModuleEnum.Objednavky:
				using (StateRelay glBaseObject = new StateRelay(this.BaseApplication))
				{
					if (!glBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775942502), guid.ToString(), glBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!glBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941831), guid.ToString(), glBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			case ProgramModuleEnum.Zakazky:
				using (InquiryRecord pfBaseObject = new InquiryRecord(this.BaseApplication))
				{
					if (!pfBaseObject.LoadRecord(guid))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941338), guid.ToString(), pfBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
					if (!pfBaseObject.ExportToXml(xmlDocument, out xmlNode3))
					{
						this.WriteProtocol(string.Format(StringResources.GetString(-1775941179), guid.ToString(), pfBaseObject.ErrorMessage), ExportImportStatusTypeEnum.Warning);
						continue;
					}
				}
				break;
			default:
				continue;
			}
			// This point is reached only after the entity's ExportXml succeeded and filled
			// xmlNode3. An unmatched module skips the record without appending anything.
			xmlNode2.AppendChild(xmlNode3);
			this.SuccessfulNumberRecords++;
		}
		// An embedded document is handed back in memory and nothing is written to disk.
		if (isEmbeddedDocument)
		{
			this.ResultEmbeddedDocument = xmlDocument;
		}
		else
		{
			try
			{
				// XmlDocument.Save overwrites an existing file. The overwrite prompt in
				// ExportInternal is the only guard.
				xmlDocument.Save(this.CurrentTargetFileName);
			}
			catch (Exception ex)
			{
				// A save failure logs an Error and returns, so the action record below is not
				// written and ExportInternal skips the summary.
				this.WriteProtocol(string.Format(StringResources.GetString(-1775941534), this.CurrentTargetFileName, ex.Message), ExportImportStatusTypeEnum.Error);
				return;
			}
		}
		// The entity name is compared with the same resource string that maps to Adresar. When
		// that global setting is on, an action entry is saved naming the target file, truncated to
		// 255 characters.
		if (this.EntityName == StringResources.GetString(-1775819765) && this.BaseApplication.CurrentGlobalniNastaveni.AdresaPrintExportAddToAkce)
		{
			using (ActionRecord2 rnBaseObject = new ActionRecord2(this.BaseApplication, default(Guid), this.EntityName))
			{
				rnBaseObject.TypAkce = TypAkceTypeEnum.TiskExportZaznamu;
				rnBaseObject.NazevAkce = SettingsContainer.DatabaseSettings.Truncate(string.Format(StringResources.GetString(-1775941391), this.CurrentTargetFileName), 255);
				rnBaseObject.DataAkce = string.Empty;
				rnBaseObject.Save();
			}
		}
	}

	/// <summary>
	/// Blocks the UI thread until the launched program exits. For a process without a message loop
	/// WaitForInputIdle throws; that is ignored and the wait for exit follows. A failed start is
	/// logged as an Error, and false is returned.
	/// </summary>
	private bool RunExternalApplication()
	{
		Process process = null;
		bool result = false;
		ProcessStartInfo processStartInfo = new ProcessStartInfo();
		// Path and arguments are expanded with true, so the target file name token is also filled
		// in.
		processStartInfo.FileName = this.ReplaceMacros(this.CurrentExportDef.ExternalAppAfterPath, true);
		processStartInfo.Arguments = this.ReplaceMacros(this.CurrentExportDef.ExternalAppAfterParams, true);
		try
		{
			process = Process.Start(processStartInfo);
			try
			{
				process.WaitForInputIdle();
			}
			catch (InvalidOperationException)
			{
			}
			process.WaitForExit();
		}
		catch (Exception ex)
		{
			this.WriteProtocol(string.Format(StringResources.GetString(-1775941421), processStartInfo.FileName, ex.Message), ExportImportStatusTypeEnum.Error);
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Replaces tokens in order: temp path, a new GUID, the current time, program path and current
	/// ExportResult. Each call draws a fresh GUID, so the target name and the external arguments
	/// get different values.
	/// </summary>
	private string ReplaceMacros(string filename, bool bUndoVisualizeGrid)
	{
		string text = filename;
		text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940796), this.BaseApplication.TempPath);
		text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940813), Guid.NewGuid().ToString());
		text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940829), XmlConvert.ToString(DateTime.Now, StringResources.GetString(-1775940848)));
		text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940622), this.BaseApplication.ProgramPath);
		text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940628), this.ExportResult.ToString());
		// Contains runs on the lowercased text. On a match, the current protocol is written to a
		// new temp file that is registered for deletion on exit.
		if (text.ToLower().Contains(StringResources.GetString(-1775940647)))
		{
			string text2 = string.Format(StringResources.GetString(-1775813480), this.BaseApplication.TempPath, Guid.NewGuid().ToString());
			this.BaseApplication.FilesToDeletedOnExit.Add(text2);
			try
			{
				// A write failure is ignored, and the token is still replaced with the path even
				// if no file was written.
				File.WriteAllText(text2, this.exportProtocol.ToString());
			}
			catch
			{
			}
			text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940678), text2);
		}
		// Only the external-program expansion passes true, because the target name is not known
		// until the first expansion has finished.
		if (bUndoVisualizeGrid)
		{
			text = SettingsContainer.DatabaseSettings.ReplaceText(text, StringResources.GetString(-1775940705), this.CurrentTargetFileName);
		}
		return text;
	}

	private void OnProtocolChanged(object csSender, EventArgs naEventArgs)
	{
	}

	/// <summary>
	/// Disposes CurrentExportDef, so the definition passed to Export belongs to this object
	/// afterwards. The progress controls are disposed only when they are not owned elsewhere.
	/// </summary>
	protected override void ReleaseResources(bool bDisposing)
	{
		if (bDisposing)
		{
			this.RemoveMessageHandler(new EventHandler(this.OnProtocolChanged));
			if (this.CurrentExportDef != null)
			{
				this.CurrentExportDef.Dispose();
				this.CurrentExportDef = null;
			}
			if (this.exportProtocol != null)
			{
				this.exportProtocol.Clear();
				this.exportProtocol = null;
			}
			if (!this.ForeignImportProgress)
			{
				if (this.ExportProgress != null)
				{
					this.ExportProgress.Dispose();
					this.ExportProgress = null;
				}
				if (this.ExportProgressInfo != null)
				{
					this.ExportProgressInfo.Dispose();
					this.ExportProgressInfo = null;
				}
			}
		}
		base.ReleaseResources(bDisposing);
	}

	/// <summary>
	/// Protocol-changed event delegate, updated only through the lock-free CompareExchange loops in
	/// AddMessageHandler and RemoveMessageHandler.
	/// </summary>
	private EventHandler csExportProtocolChanged;

	private string cEntityName;

	private List<Guid> cExportIDs;

	private ExportDefinition cExportTemplate;

	private string cTargetFileName;

	private ExportImportStatusTypeEnum cExportResult;

	private string cExportProtocolText;

	private Label dExportProgressInfo;

	private ProgressBar dExportProgress;

	private bool dForeignImportProgress;

	private int csTotalNumberRecords;

	private int csSuccessfulNumberRecords;

	private int csErrorNumberRecords;

	private XmlDocument csResultEmbeddedDocument;

	/// <summary>
	/// Created at construction so GetProtocolText returns empty text before any export.
	/// ExportInternal replaces it at the start of each run.
	/// </summary>
	private StringBuilder exportProtocol = new StringBuilder();
}
