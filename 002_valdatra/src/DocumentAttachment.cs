/*
 * Represents one attached document (a file path or a web address) tied to a parent record, and
 * handles its editing, storage, opening and XML transfer. A file can first be copied or moved into
 * the configured shared archive. Save runs that file step once, while FileActionCompleted is
 * false, and then stores the path relative to the archive with SharedFolder set. GetFullPath and
 * OpenAttachment rebuild the absolute path from that relative path. LoadRecord and the constructor
 * set FileActionCompleted to true, so loaded or new records move no file unless something clears
 * the flag.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using valdatra;

internal class DocumentAttachment : BusinessObject 
{
	private Guid miParent_ID = Guid.Empty;
	private string mDescription;
	private string mLocation;
	private PripojenyDokumentLocationTypeEnum mLocationType = PripojenyDokumentLocationTypeEnum.FileLink;
	private string mRemark;
	private bool mSharedFolder = false;
	private int mOrderIndex = 0;

	/// <summary>
	/// Not persisted. Save uses it only for a file link outside the archive: None leaves the file
	/// where it is, CopyToSharedFolder copies it, and any other value moves it.
	/// </summary>
	private PripojenyDokumentSaveActionEnum mfSaveAction; 
	/// <summary>
	/// While false, the next Save runs the archive step. Save then sets it back to true, so
	/// repeated saves do not copy or move the file again.
	/// </summary>
	private bool mfFileActionCompleted = false;
	private PripojenyDokumentBaseTypeEnum mPripojenyDokumentBaseType;
	
	public DocumentAttachment(MainApplication application)
	{
		BaseApplication = application;
		ObjectLocation = DBObjectLocationEnum.Agenda;
		ObjectName = "pripojenydokument"; 
		ModuleCaption = "Připojené dokumenty";
		HasAccessRights = false;
		FileActionCompleted = true;
		PripojenyDokumentBaseType = PripojenyDokumentBaseTypeEnum.Document;
		Initialize(false);
	}

	#region Persistent properties

	[Persisted]
	public Guid Parent_ID
	{
		get { return miParent_ID; }
		set { miParent_ID = value; }
	}

	[Persisted]
	[LengthField(255)]
	public string Description
	{
		get { return mDescription; }
		set { mDescription = value; }
	}

	[Persisted]
	[LengthField(0)]
	public string Location
	{
		get { return mLocation; }
		set { mLocation = value; }
	}

	[Persisted]
	public PripojenyDokumentLocationTypeEnum LocationType
	{
		get { return mLocationType; }
		set { mLocationType = value; }
	}

	[Persisted]
	[LengthField(0)]
	public string Remark
	{
		get { return mRemark; }
		set { mRemark = value; }
	}

	[Persisted]
	public bool SharedFolder
	{
		get { return mSharedFolder; }
		set { mSharedFolder = value; }
	}

	[Persisted]
	public int OrderIndex
	{
		get { return mOrderIndex; }
		set { mOrderIndex = value; }
	}

	/// <summary>
	/// Postup pri ukladani souboru
	/// </summary>
	public PripojenyDokumentSaveActionEnum SaveAction
	{
		get { return mfSaveAction; }
		set { mfSaveAction = value; }
	}
	/// <summary>
	/// Soubor byl presunut na ukladaci mistu
	/// </summary>
	public bool FileActionCompleted
	{
		get { return mfFileActionCompleted; }
		set { mfFileActionCompleted = value; }
	}

	public PripojenyDokumentBaseTypeEnum PripojenyDokumentBaseType
	{
		get{return mPripojenyDokumentBaseType;}
		set{mPripojenyDokumentBaseType = value;}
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

	public override bool LoadRecord(Guid id)
	{
		// Set before loading, so a record read from the database is saved without being copied or
		// moved again.
		FileActionCompleted = true;
		if (!base.LoadRecord(id)) return false;
		if (!LoadObject(id, this)) return false;
		return true;
	}

	public override bool Save()
	{
		if (!FileActionCompleted)
		{
			// Only a file link outside the archive with a save action other than None is
			// transferred. If the transfer fails, Save stops before anything is written to the
			// database.
			if ((LocationType == PripojenyDokumentLocationTypeEnum.FileLink) && (SaveAction != PripojenyDokumentSaveActionEnum.None) && !IsInSharedFolder(Location)) // jde o dokument, jez je treba presunout
			{
				if (!moveDokumentToSharedFolder())
				{
					return false;                        
				}
			}
			// SharedFolder is recomputed from the current Location, including the case where the
			// user picked a file already inside the archive.
			SharedFolder = false;
			if (LocationType == PripojenyDokumentLocationTypeEnum.FileLink)
			{
				if (IsInSharedFolder(Location))
				{
					SharedFolder = true;
					// Strips the archive prefix from the resolved path that IsInSharedFolder compared,
					// e.g. archive "\\srv\arch\" and "\\srv\arch\a.pdf" give "a.pdf"; GetFullPath
					// adds it back.
					Location = Path.GetFullPath(SettingsContainer.DatabaseSettings.ResolvePath(Location)).Substring(BaseApplication.DocumentSharedFolderPath.Length);
				}
			}
			// Set before base.Save, so a failed database save does not repeat the file transfer on
			// retry.
			FileActionCompleted = true;
		}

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
		using (AttachedDocumentForm editForm = new AttachedDocumentForm())
		{
			editForm.BaseObject = this;
			if (editForm.ShowDialog() == DialogResult.OK) result = true;
		}
		// The lock is released after the dialog closes, whether the user confirmed or cancelled.
		ReleaseLock();
		return result;
	}

	public void OpenAttachment()
	{
		string path = string.Empty;
		switch (LocationType)
		{
			case PripojenyDokumentLocationTypeEnum.FileLink:
				if (SharedFolder)
				{
					if (string.IsNullOrEmpty(BaseApplication.DocumentSharedFolderPath))
					{
						BaseApplication.ShowErrorMessage("Není definována cesta ke sdílenému adresáři.");
						return;
					}
					if (!BaseApplication.ExistsDocumentSharedFolderPath)
					{
						BaseApplication.ShowErrorMessage(string.Format("Archiv {0} není dostupný.", BaseApplication.DocumentSharedFolderPath));
						return;
					}
				}
				// For an archived file this joins the archive path and the relative Location. The
				// existence check gives a readable message instead of a failure inside
				// Process.Start.
				path = GetFullPath();
				if (!File.Exists(path))
				{
					BaseApplication.ShowErrorMessage(string.Format("Soubor {0} nebyl nalezen.", path));
					return;
				}
				break;
			case PripojenyDokumentLocationTypeEnum.WebLink:
				path = Location.Trim();
				if (!path.ToLower().StartsWith("http://") && !path.ToLower().StartsWith("https://"))
					path = "http://" + path;
				break;
		}

		try
		{
			System.Diagnostics.ProcessStartInfo info = new ProcessStartInfo();
			info.FileName = path;
			System.Diagnostics.Process.Start(info);
		}
		catch (Exception e)
		{
			BaseApplication.ShowErrorMessage(e.Message);
		}
	}

	public string GetFullPath()
	{
		// Plain concatenation with no separator added, mirroring the Substring in Save that cut
		// off exactly DocumentSharedFolderPath.Length characters.
		if (SharedFolder)
			return BaseApplication.DocumentSharedFolderPath + Location;

		return Location;
	}

	public bool IsInSharedFolder(string path)
	{
		if (string.IsNullOrEmpty(BaseApplication.DocumentSharedFolderPath))
			return false;
		try
		{
			// The path is resolved and normalized, then prefix-matched without regard to case. Any
			// exception from resolving a malformed path is swallowed and treated as "not in the
			// archive".
			if (SettingsContainer.DatabaseSettings.NormalizePath(SettingsContainer.DatabaseSettings.ResolvePath(path)).ToLower().StartsWith(BaseApplication.DocumentSharedFolderPath.ToLower()))
			{
				return true;
			}
		}
		catch {}
		return false;
	}

	public override bool ExportToXml(XmlDocument xmlDocument, out XmlNode parentNode)
	{
		if (!base.ExportToXml(xmlDocument, out parentNode)) return false;
		// These are runtime-only state, excluded after base.ExportToXml and before
		// ExportObjectToXml so the exclusions take effect for this export.
		XMLExportExcludePropertyList.Add("FileActionCompleted");
		XMLExportExcludePropertyList.Add("PripojenyDokumentBaseType");
		XMLExportExcludePropertyList.Add("SaveAction");
		if (!ExportObjectToXml(this, xmlDocument, out parentNode)) return false;
		return true;
	}

	public override bool ImportFromXml(XmlNode parentNode)
	{
		if (!base.ImportFromXml(parentNode)) return false;
		// Only FileActionCompleted is skipped on import, so an imported record keeps the value set
		// when it was loaded or constructed.
		XMLImportExcludePropertyList.Add("FileActionCompleted");
		if (!ImportObjectFromXml(this, parentNode)) return false;
		return true;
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
		// A location is required only for the two known location types. Description is required
		// for every type, and ErrorMessage holds the first failure found.
		switch (LocationType)
		{
			case PripojenyDokumentLocationTypeEnum.FileLink:
				if (string.IsNullOrEmpty(Location))
				{
					ErrorMessage = "Není zadána adresa souboru";
					return false;
				}
				break;
			case PripojenyDokumentLocationTypeEnum.WebLink:
				if (string.IsNullOrEmpty(Location))
				{
					ErrorMessage = "Není zadána adresa webové stránky";
					return false;
				}
				break;
			default:
				break;
		}

		if (string.IsNullOrEmpty(Description))
		{
			ErrorMessage = "Není zadán popis dokumentu";
			return false;
		}
		return true;
	}

	private bool moveDokumentToSharedFolder()
	{
		string destinationFileName = string.Empty;
		try
		{
			// PrepareFilePath derives the path below the archive from Location. Any exception
			// there is returned as ErrorMessage and no file is touched.
			destinationFileName = getUniqueDestinationFileName(SettingsContainer.DatabaseSettings.PrepareFilePath(Location));
		}
		catch (Exception e)
		{
			ErrorMessage = e.Message;
			return false;
		}

		string moveError = " Dokument nemohl být z tohoto důvodu přesunut na úložiště.";
		// The unique name matters here because File.Copy and File.Move as called here fail when
		// the destination already exists.
		if (SaveAction == PripojenyDokumentSaveActionEnum.CopyToSharedFolder)
		{
			try
			{
				File.Copy(Location, destinationFileName);
			}
			catch(Exception e1)
			{
				ErrorMessage = e1.Message + moveError;
				return false;
			}
		}
		else
		{
			try
			{
				File.Move(Location, destinationFileName);
			}
			catch(Exception e)
			{
				ErrorMessage = e.Message + moveError;
				return false;
			}
		}
		// Location now holds the absolute archive path. Save later strips the archive prefix and
		// sets SharedFolder.
		Location = destinationFileName;
		return true;
	}

	private string getUniqueDestinationFileName(string destPath)
	{
		// Returns the plain archive path if it is free. Otherwise the counter text " (n)" is
		// inserted just before the extension returned by GetFileExtension.
		string destinationFileName = BaseApplication.DocumentSharedFolderPath + destPath;
		if (!File.Exists(destinationFileName))
		{
			return destinationFileName;
		}
		string extension = SettingsContainer.DatabaseSettings.GetFileExtension(destPath);

		string basePath = BaseApplication.DocumentSharedFolderPath + destPath.Substring(0, destPath.Length - extension.Length) + " ({0})" + extension;
		// Numbering starts at 2, so the first alternative is "name (2)" followed by the extension,
		// then "name (3)", and so on, stopping at the first name that does not exist.
		for (int i = 2; i < 1000000; i++)
		{
			destinationFileName = string.Format(basePath, i.ToString());
			if (!File.Exists(destinationFileName))
			{
				break;
			}
		}
		return destinationFileName;
	}

	protected override void ReleaseResources(bool disposing)
	{
		base.ReleaseResources(disposing);
	}
	#endregion
}
