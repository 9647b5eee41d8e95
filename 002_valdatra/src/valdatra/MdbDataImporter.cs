/*
 * Imports data exported from an MDB database into the agenda. For each table it needs, it runs an
 * external export utility, reads the resulting XML into a DataTable of string columns, and turns
 * the rows into business objects that are saved one by one. ShowEditForm opens a settings dialog
 * and, on confirmation, ImportAllSteps runs the stages in a fixed order, each switched by its own
 * Use flag, and writes every outcome to ProtocolText, which is shown in a dialog at the end.
 * Stages share MDBDataset and several maps from source row ids to new Guids, plus a set of used
 * offer numbers, so ImportOffers depends on the address and price-list stages having run. When
 * UsePostupnyPrevod is on, these maps are written to binary files in a helper folder after their
 * stages and read back at the start of a run. A failed save ends the current stage and all later
 * ones unless UsePokracovatPriChybe is set, in which case the row is logged and skipped.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections.Generic;
using valdatra;
using System.Windows.Forms;

namespace valdatra
{
	internal sealed class MdbDataImporter : BusinessObject
	{
		/// <summary>
		/// Resource keys of the strings that NormalizeIdentifier replaces. Each key is resolved
		/// through StringResources on every call, and the array is shared by all instances.
		/// </summary>
		private static readonly int[] IdentifierReplaceKeys = new int[]
		{
			-1775816299, -1776003543, -1775780545, -1775888601, -1775846484, -1775868565,
			-1775820939, -1775816597, -1775845871, -1775898762, -1775815000, -1776041369,
			-1776041361, -1776041385, -1776041377, -1775777981, -1775791611, -1775845863,
			-1776041401, -1776003551, -1776041393, -1776041417, -1775815277, -1775814303,
			-1775888601, -1775845887
		};

		/// <summary>
		/// Maps the source id of each saved company row to the Guid of its new address record.
		/// ImportOffers uses it to link the customer, and in step-data mode it is saved and
		/// reloaded.
		/// </summary>
		private Dictionary<int, Guid> addressIds;
		/// <summary>
		/// Maps a source sheet id to the new sheet Guid. It is filled by the first loop of
		/// ImportPriceList, and the group and item loops after it need it.
		/// </summary>
		private Dictionary<int, Guid> sheetIds;
		/// <summary>
		/// Maps a source group id to the Guid used for it: either a newly saved group or the one
		/// the query returns for its parent sheet.
		/// </summary>
		private Dictionary<int, Guid> groupIds;
		/// <summary>
		/// Maps a source price-list item id to the new item's Guid. ImportOffers makes an item row
		/// a price-list item only when its source id is found here.
		/// </summary>
		private Dictionary<int, Guid> priceListItemIds;
		/// <summary>
		/// Holds the offer numbers already used in this run or loaded from step data. Only the keys
		/// matter, because every value written is 0. ImportOffers renumbers any offer whose number
		/// is already present.
		/// </summary>
		private Dictionary<string, int> offerNumbers;

		private string mdbProgramPath;
		/// <summary>
		/// Handed to the export utility as part of its command-line arguments on every export.
		/// </summary>
		private string mdbUserPwd;
		private string mdbDatabaseName;
		private bool useCenoveSkupiny;
		private bool useAdresarFirem;
		private bool useIdentifikatory;
		/// <summary>
		/// Replacement string that NormalizeIdentifier puts in place of each listed resource
		/// string. Initialize sets it from a resource.
		/// </summary>
		private string identifikatorReplaceChar;
		private bool useCenik;
		private bool useImageSharedFolder;
		private string imageFolder;
		private bool useZakazky;
		private bool useSablonyNabidek;
		private bool useVolneTexty;
		private bool useNabidky;
		private bool useNabidkaVystavil;
		private bool useUdajeFirma;
		/// <summary>
		/// When true, ImportAllSteps loads id maps from files in pomocnaSlozkaPostupnyPrevod before
		/// the stages run, and the address, price-list and offer stages write their maps back when
		/// they finish.
		/// </summary>
		private bool usePostupnyPrevod;
		private string pomocnaSlozkaPostupnyPrevod;
		/// <summary>
		/// Log of the whole run. Stages append headings, counts and error messages, and
		/// ShowEditForm shows it at the end.
		/// </summary>
		private StringBuilder protocolText;
		/// <summary>
		/// Holds one DataTable per exported table, named after the table name passed to
		/// RunExportUtility. It is recreated at the start of each ImportAllSteps.
		/// </summary>
		private DataSet mdbDataset;
		private bool useVisualProgress;
		/// <summary>
		/// When true, a failed save is logged and the row is skipped, instead of ending the stage
		/// with false.
		/// </summary>
		private bool usePokracovatPriChybe;

		#region Constructors

		/// <summary>
		/// Registers the importer as an agenda-level object without access rights. Initialize sets
		/// the same defaults whatever its argument, so a new instance starts with every stage
		/// switched on and step-data mode off.
		/// </summary>
		public MdbDataImporter(MainApplication baseApplication)
		{
			BaseApplication = baseApplication;

			ObjectLocation = DBObjectLocationEnum.Agenda;
			ObjectName = StringResources.hic(-1776025968);
			ModuleCaption = StringResources.hic(-1776025971);

			HasAccessRights = false;

			Initialize(false); // nacist default
		}

		#endregion
		#region Properties

		public string MDBProgramPath
		{
			get
			{
				return mdbProgramPath;
			}
			set
			{
				mdbProgramPath = value;
			}
		}

		public string MDBUserPwd
		{
			get
			{
				return mdbUserPwd;
			}
			set
			{
				mdbUserPwd = value;
			}
		}

		public string MDBDatabaseName
		{
			get
			{
				return mdbDatabaseName;
			}
			set
			{
				mdbDatabaseName = value;
			}
		}

		public bool UseCenoveSkupiny
		{
			get
			{
				return useCenoveSkupiny;
			}
			set
			{
				useCenoveSkupiny = value;
			}
		}

		public bool UseAdresarFirem
		{
			get
			{
				return useAdresarFirem;
			}
			set
			{
				useAdresarFirem = value;
			}
		}

		public bool UseIdentifikatory
		{
			get
			{
				return useIdentifikatory;
			}
			set
			{
				useIdentifikatory = value;
			}
		}

		public string IdentifikatorReplaceChar
		{
			get
			{
				return identifikatorReplaceChar;
			}
			set
			{
				identifikatorReplaceChar = value;
			}
		}

		public bool UseCenik
		{
			get
			{
				return useCenik;
			}
			set
			{
				useCenik = value;
			}
		}

		public bool UseImageSharedFolder
		{
			get
			{
				return useImageSharedFolder;
			}
			set
			{
				useImageSharedFolder = value;
			}
		}

		public string ImageFolder
		{
			get
			{
				return imageFolder;
			}
			set
			{
				imageFolder = value;
			}
		}

		public bool UseZakazky
		{
			get
			{
				return useZakazky;
			}
			set
			{
				useZakazky = value;
			}
		}

		public bool UseSablonyNabidek
		{
			get
			{
				return useSablonyNabidek;
			}
			set
			{
				useSablonyNabidek = value;
			}
		}

		public bool UseVolneTexty
		{
			get
			{
				return useVolneTexty;
			}
			set
			{
				useVolneTexty = value;
			}
		}

		public bool UseNabidky
		{
			get
			{
				return useNabidky;
			}
			set
			{
				useNabidky = value;
			}
		}

		public bool UseNabidkaVystavil
		{
			get
			{
				return useNabidkaVystavil;
			}
			set
			{
				useNabidkaVystavil = value;
			}
		}

		public bool UseUdajeFirma
		{
			get
			{
				return useUdajeFirma;
			}
			set
			{
				useUdajeFirma = value;
			}
		}

		public bool UsePostupnyPrevod
		{
			get
			{
				return usePostupnyPrevod;
			}
			set
			{
				usePostupnyPrevod = value;
			}
		}

		public string PomocnaSlozkaPostupnyPrevod
		{
			get
			{
				return pomocnaSlozkaPostupnyPrevod;
			}
			set
			{
				pomocnaSlozkaPostupnyPrevod = value;
			}
		}

		public StringBuilder ProtocolText
		{
			get
			{
				return protocolText;
			}
			set
			{
				protocolText = value;
			}
		}

		public DataSet MDBDataset
		{
			get
			{
				return mdbDataset;
			}
			set
			{
				mdbDataset = value;
			}
		}

		public bool UseVisualProgress
		{
			get
			{
				return useVisualProgress;
			}
			set
			{
				useVisualProgress = value;
			}
		}

		public bool UsePokracovatPriChybe
		{
			get
			{
				return usePokracovatPriChybe;
			}
			set
			{
				usePokracovatPriChybe = value;
			}
		}

		/// <summary>
		/// Full path of the export utility, formatted from MDBProgramPath. Validate first
		/// normalises that path with AddTrailingSeparator and then requires this file to exist.
		/// </summary>
		public string ExportUtilityFullFileName
		{
			get { return string.Format(StringResources.hic(-1776033482), MDBProgramPath); }
		}

		#endregion
		#region Common methods for item business object

		#region __n5c78440e490f54d09cad0dbb

		/// <summary>
		/// Opens the settings dialog without loading a record, and only once the base check passes.
		/// </summary>
		public override bool Edit()
		{
			bool result = false;

			if (!base.Edit())
				return result;

			result = ShowEditForm();
			return result;
		}

		/// <summary>
		/// Loads the stored settings for objectId before the dialog opens. If the load fails,
		/// ErrorMessage is shown and the method returns false.
		/// </summary>
		public override bool Edit(System.Guid objectId)
		{
			bool result = false;

			if (!base.Edit(objectId))
				return result;

			if (!LoadRecord(objectId))
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}

			result = ShowEditForm();

			return result;
		}

		/// <summary>
		/// Loads the record given by sheetId, then marks the object as new and resets every option
		/// through Initialize(true). Values loaded a moment before are therefore overwritten by the
		/// defaults before the dialog opens.
		/// </summary>
		public override bool Create(Guid sheetId)
		{
			bool result = false;

			if (!base.Create(sheetId))
				return result;

			if (!LoadRecord(sheetId))
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}

			IsNew = true;
			Initialize(true);

			result = ShowEditForm();

			return result;
		}

		#endregion // __n5c78440e490f54d09cad0dbb
		#region __nbf0c4cccedbce3dfceb51572

		/// <summary>
		/// Succeeds only when the base load and LoadObject both fill this instance. The first
		/// failure returns false.
		/// </summary>
		public override bool LoadRecord(Guid objectId)
		{
			bool result = false;

			if (!base.LoadRecord(objectId))
				return result;

			if (!LoadObject(objectId, this))
				return result;

			result = true;
			return result;
		}

		/// <summary>
		/// Succeeds only when the base check and SaveObject both succeed.
		/// </summary>
		public override bool Save()
		{
			bool result = false;

			if (!base.Save())
				return result;

			if (!SaveObject(this))
				return result;

			result = true;
			return result;
		}

		/// <summary>
		/// Loads the record first and stops with an error message if it cannot be loaded.
		/// DeleteObject is called only after that.
		/// </summary>
		public override bool Delete(Guid objectId, bool disposeObject)
		{
			bool result = false;

			if (!base.Delete(objectId, disposeObject))
				return result;

			if (!LoadRecord(objectId))
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}

			result = DeleteObject(objectId, this);

			return result;
		}

		public override bool ShowEditForm()
		{
			bool result = false;

			if (!base.ShowEditForm())
				return result;

			// The import runs only when the settings dialog confirms. The protocol is shown
			// whether the stages succeed or fail. ReleaseLock runs even when the dialog is cancelled.
			using (DatabaseSettingsControl form = new DatabaseSettingsControl())
			{
				// The dialog receives this instance, and the Use flags and paths it leaves behind
				// drive ImportAllSteps.
				form.BaseObject = this;

				if (form.ShowDialog() == DialogResult.OK)
				{
					// The progress window opened here is updated with new text by each stage. It
					// stays up until the whole run is over.
					if (UseVisualProgress)
						BaseApplication.ShowProgressWindow(StringResources.hic(-1776033502), false);

					if (ImportAllSteps())
					{
						ProtocolText.AppendLine();
						ProtocolText.AppendLine(StringResources.hic(-1776033325));
						ProtocolText.AppendLine();
					}
					else
					{
						ProtocolText.AppendLine();
						ProtocolText.AppendLine(StringResources.hic(-1776033396));
						ProtocolText.AppendLine();
					}

					// The finishing time is appended after the success or failure line, so the
					// protocol always ends with it.
					ProtocolText.AppendLine(string.Format(StringResources.hic(-1776033757), System.DateTime.Now.ToString()));

					// The progress window is hidden before the modal protocol dialog opens.
					BaseApplication.HideProgressWindow();

					using (ProtocolDialog f = new ProtocolDialog(BaseApplication))
						f.EditProtocol(ProtocolText.ToString());

					result = true;
				}
			}

			ReleaseLock();

			return result;
		}

		#endregion // __nbf0c4cccedbce3dfceb51572
		#region Other methods

		/// <summary>
		/// Runs the importer as an inner object. The inner data row is built from this single
		/// instance before the same dialog-and-import path that Edit uses.
		/// </summary>
		public bool ImportAsInner()
		{
			IsInnerObject = true;

			InnerObjectDataRow = CreateDataRow(new MdbDataImporter[1] { this });

			bool result = ShowEditForm();

			return result;
		}

		#endregion

		#endregion // Common methods for item business object
		#region Private common methods

		#region ImportAllSteps

		/// <summary>
		/// Runs the stages in a fixed order and returns false at the first stage that fails, so no
		/// later stage runs. Each stage writes a heading line to the protocol before it starts. The
		/// order carries the dependencies: ImportAddressBook fills addressIds and ImportPriceList
		/// fills the sheet, group and item maps, and ImportOffers reads both. Later stages also
		/// look up price levels, price groups and jobs by code with database queries, so those
		/// records must already exist by then.
		/// </summary>
		public bool ImportAllSteps()
		{
			System.DateTime start = System.DateTime.Now;

			bool result = false;

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776033552), start.ToString()));

			// Every run starts from an empty dataset and empty maps. Values from an earlier run
			// come back only if step data is loaded next.
			MDBDataset = new DataSet();
			addressIds = new Dictionary<int, Guid>();
			sheetIds = new Dictionary<int, Guid>();
			groupIds = new Dictionary<int, Guid>();
			priceListItemIds = new Dictionary<int, Guid>();
			offerNumbers = new Dictionary<string, int>();

			#region Postupny prevod

			// All five step files are read before any stage runs. A stage that is switched off
			// therefore still leaves its ids from an earlier run for the stages that follow. A
			// missing file is not an error.
			if (UsePostupnyPrevod)
			{
				if (!LoadStepData(StringResources.hic(-1776033633)))
					return result;
				if (!LoadStepData(StringResources.hic(-1776033663)))
					return result;
				if (!LoadStepData(StringResources.hic(-1775792432)))
					return result;
				if (!LoadStepData(StringResources.hic(-1776032910)))
					return result;
				if (!LoadStepData(StringResources.hic(-1776032921)))
					return result;
			}

			#endregion

			#region Skupiny

			if (UseCenoveSkupiny)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032931));

				if (!ImportPriceGroups())
					return result;
			}

			#endregion

			#region Firmy

			if (UseAdresarFirem)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032987));

				if (!ImportAddressBook())
					return result;
			}

			#endregion

			#region Identifikatory

			if (UseIdentifikatory)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032770));

				if (!ImportIdentifiers())
					return result;
			}

			#endregion

			#region Cenik

			if (UseCenik)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032821));

				if (!ImportPriceList())
					return result;
			}

			#endregion

			#region Zakazky

			if (UseZakazky)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032859));

				if (!ImportJobs())
					return result;
			}

			#endregion

			#region SablonyNabidek

			if (UseSablonyNabidek)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776032868));

				if (!ImportOfferTemplates())
					return result;
			}

			#endregion

			#region VolnyText

			if (UseVolneTexty)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776033175));

				if (!ImportFreeTexts())
					return result;
			}

			#endregion

			#region Nabidky

			// ImportOffers runs after the address and price-list stages because it resolves
			// customers and price-list items through addressIds and priceListItemIds. An id not
			// found there leaves the customer unset, or makes the item a free item.
			if (UseNabidky)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776033244));

				if (!ImportOffers())
					return result;
			}

			#endregion

			#region UdajeFirmy

			if (UseUdajeFirma)
			{
				ProtocolText.AppendLine();
				ProtocolText.AppendLine(StringResources.hic(-1776033249));

				if (!ImportCompanyData())
					return result;
			}

			#endregion

			result = true;
			return result;
		}

		#endregion // ImportAllSteps

		/// <summary>
		/// Sets every stage flag to true except step-data mode and continue-on-error, and creates a
		/// new empty protocol. reinitValues is only passed on to the base class.
		/// </summary>
		protected override bool Initialize(bool reinitValues)
		{
			#region Default atributy

			base.Initialize(reinitValues);

			UseVisualProgress = true;

			ProtocolText = new StringBuilder();

			UseCenoveSkupiny = true;
			UseAdresarFirem = true;
			UseIdentifikatory = true;
			// The default replacement string for identifiers comes from a resource, and the dialog
			// may change it.
			IdentifikatorReplaceChar = StringResources.hic(-1775816315);
			UseCenik = true;
			UseImageSharedFolder = true;
			UseZakazky = true;
			UseSablonyNabidek = true;
			UseVolneTexty = true;
			UseNabidky = true;
			UseNabidkaVystavil = true;
			UseUdajeFirma = true;
			// The default program path comes from a resource. Validate requires the final value to
			// be non-empty.
			MDBProgramPath = StringResources.hic(-1776033046);
			UsePostupnyPrevod = false;
			PomocnaSlozkaPostupnyPrevod = string.Empty;
			UsePokracovatPriChybe = false;
			#endregion

			return true;
		}

		/// <summary>
		/// Checks the options in order and stops at the first problem, with ErrorMessage set. It
		/// requires the program path, an existing export utility file and, in step-data mode, a
		/// helper folder that is given and exists.
		/// </summary>
		protected override bool Validate()
		{
			bool result = false;

			if (!base.Validate())
				return result;

			if (string.IsNullOrEmpty(MDBProgramPath))
			{
				ErrorMessage = StringResources.hic(-1776033093);
				return result;
			}

			// The path is normalised with AddTrailingSeparator and stored back before
			// ExportUtilityFullFileName is built from it and checked.
			MDBProgramPath = SettingsContainer.DatabaseSettings.AddTrailingSeparator(MDBProgramPath);

			if (!File.Exists(ExportUtilityFullFileName))
			{
				ErrorMessage = string.Format(StringResources.hic(-1776032412), ExportUtilityFullFileName);
				return result;
			}

			if (UsePostupnyPrevod)
			{
				if (string.IsNullOrEmpty(PomocnaSlozkaPostupnyPrevod))
				{
					ErrorMessage = StringResources.hic(-1776032279);
					return result;
				}

				if (!Directory.Exists(PomocnaSlozkaPostupnyPrevod))
				{
					ErrorMessage = string.Format(StringResources.hic(-1776032684), PomocnaSlozkaPostupnyPrevod);
					return result;
				}

				// The normalised folder is stored back, and SaveStepData and LoadStepData format
				// their file paths from it.
				PomocnaSlozkaPostupnyPrevod = SettingsContainer.DatabaseSettings.AddTrailingSeparator(PomocnaSlozkaPostupnyPrevod);
			}

			result = true;
			return result;
		}

		#region ImportPriceGroups

		/// <summary>
		/// Exports three tables (price levels, price groups and group-level rows), saves the levels
		/// first, then saves the groups with their level rows attached. The levels must be saved
		/// first, because each group-level row finds its level's Guid by code with a database
		/// query.
		/// </summary>
		private bool ImportPriceGroups()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776032721), false);

			// Each export adds a table to MDBDataset. On failure, RunExportUtility has already
			// written the reason to the protocol.
			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776032606)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776032620)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776032634)))
				return result;

			int i = 0;

			foreach (System.Data.DataRow row in MDBDataset.Tables[StringResources.hic(-1776032606)].Rows)
			{
				using (PriceLevel priceLevel = new PriceLevel(BaseApplication))
				{
					priceLevel.Zkratka = GetString(row, StringResources.hic(-1775816740));
					priceLevel.Nazev = GetString(row, StringResources.hic(-1775796994));
					// An empty name is replaced by a default name from a resource.
					if (string.IsNullOrEmpty(priceLevel.Nazev))
						priceLevel.Nazev = StringResources.hic(-1775893478);

					priceLevel.HodnotaZmeny = GetDecimal(row, StringResources.hic(-1775893367));

					// Fixni is the inverse of the source flag. A row holding 'true' gives Fixni
					// false, and an empty or missing value gives Fixni true.
					priceLevel.Fixni = !GetBool(row, StringResources.hic(-1776031881));

					// The raw integers are cast to the enums without range checks, so the source
					// codes must match the enum values. An empty or missing value gives 0.
					priceLevel.TypZmeny = (CenovaHladinaTypZmenyTypeEnum)GetInt(row, StringResources.hic(-1776031900));
					priceLevel.VychoziCena = (CenovaHladinaVychoziCenaTypeEnum)GetInt(row, StringResources.hic(-1776031915));

					if (!priceLevel.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031932), priceLevel.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					// i counts only saved levels, so the protocol count leaves out skipped rows.
					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031787), i.ToString()));

			i = 0;

			DataTable groupTable = MDBDataset.Tables[StringResources.hic(-1776032620)];
			DataTable groupLevelTable = MDBDataset.Tables[StringResources.hic(-1776032634)];

			foreach (DataRow groupRow in groupTable.Rows)
			{
				using (PriceGroup priceGroup = new PriceGroup(BaseApplication))
				{
					priceGroup.Nazev = GetString(groupRow, StringResources.hic(-1775796994));
					if (string.IsNullOrEmpty(priceGroup.Nazev))
						priceGroup.Nazev = StringResources.hic(-1776031868);

					priceGroup.PevnaObchPrirazka = GetDecimal(groupRow, StringResources.hic(-1776032143));
					priceGroup.AutoPrepocet = GetBool(groupRow, StringResources.hic(-1776031881));

					priceGroup.Code = GetString(groupRow, StringResources.hic(-1775816740));

					#region Vlastni nastaveni

					priceGroup.VlastniNastaveni = GetBool(groupRow, StringResources.hic(-1776032155));

					priceGroup.AutoPrepocetTyp = (AutoPrepocetCenikovaCenaTypeEnum)GetInt(groupRow, StringResources.hic(-1776031900));

					priceGroup.PevnaFinMarze = GetDecimal(groupRow, StringResources.hic(-1776032169));

					#endregion // Vlastni nastaveni

					#region Import hladiny skupiny cen

					// The group's source id, used below to filter its level rows.
					int groupId = GetInt(groupRow, StringResources.hic(-1775816048));

					// An exported table with no rows gets no columns from RunExportUtility, and
					// Select with a filter on a missing column throws. The level step is therefore
					// skipped in that case.
					if (groupLevelTable.Columns.Count > 0)
					{
						// The editor starts from the group's current level list. Each found level
						// becomes a row through CreateRowFromObject, and ListIds is then called
						// with CenoveHladiny before the group is saved.
						GroupRecordEditor groupLevels = new GroupRecordEditor(BaseApplication,
							priceGroup.CenoveHladiny.ToArray(),
							priceGroup.Id,
							StringResources.hic(-1775894079),
							priceGroup.ObjectLocation);

						groupLevels.LoadTable();

						foreach (DataRow groupLevelRow in
							groupLevelTable.Select(string.Format(StringResources.hic(-1776032165), groupId.ToString())))
						{
							// Level codes go into a SQL literal, so single quotes are doubled by
							// EscapeSqlValue. Example: O'Neil becomes O''Neil. A null result from
							// ExecuteScalar means no level with that code, and the row is skipped silently.
							object priceLevelId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776032205),
								EscapeSqlValue(GetString(groupLevelRow, StringResources.hic(-1775816740)))),
								GetConnection(),
								transaction,
								new object[0]);
							if (priceLevelId != null)
							{
								PriceLevelCard groupLevel = new PriceLevelCard(BaseApplication);
								groupLevel.IsInnerObject = true;

								groupLevel.Skupina_ID = priceGroup.Id;
								groupLevel.HodnotaZmeny = GetDecimal(groupLevelRow, StringResources.hic(-1775893367));

								groupLevel.ChangeType =
									(CenovaHladinaTypZmenyTypeEnum)GetInt(groupLevelRow, StringResources.hic(-1776031900));
								groupLevel.VychoziCena =
									(CenovaHladinaVychoziCenaTypeEnum)GetInt(groupLevelRow, StringResources.hic(-1776031915));

								// The source flag picks the level kind: true gives
								// PouzitaVProdejnichCenach, and false or empty gives
								// PouzitaVNakupnichCenach.
								groupLevel.TypHladiny =
									GetBool(groupLevelRow, StringResources.hic(-1776032025)) ?
									CenovaHladinaSkupinyTypeEnum.PouzitaVProdejnichCenach :
									CenovaHladinaSkupinyTypeEnum.PouzitaVNakupnichCenach;

								groupLevel.Fixni = !GetBool(groupLevelRow, StringResources.hic(-1776031881));

								groupLevel.CenHladina_ID = (Guid)priceLevelId;

								groupLevels.CreateRowFromObject(groupLevel);
							}
						}

						// A failure here is logged. With continue-on-error on, the code falls
						// through and the group is still saved.
						if (!groupLevels.ListIds(priceGroup.CenoveHladiny))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776032042), groupLevels.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
						}
					}

					#endregion // Import hladiny skupiny cen

					if (!priceGroup.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031441), priceGroup.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031300), i.ToString()));

			result = true;
			return result;
		}

		#endregion // ImportPriceGroups
		#region ImportAddressBook

		/// <summary>
		/// Exports companies, contacts and a third table of file links, then saves one address
		/// record per company with its contacts and linked documents attached. Every record goes
		/// into the sheet and group that the two queries return. Each saved record's source id is
		/// added to addressIds for the offers stage.
		/// </summary>
		private bool ImportAddressBook()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776031633), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776033633)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1775818521)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776031494)))
				return result;

			// Both queries must return a value, because unboxing a null result to Guid throws. The
			// group query is formatted with the sheet id.
			Guid sheetId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1775867304), GetConnection(), transaction, new object[0]);
			Guid groupId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776031510),
				sheetId.ToString()),
				GetConnection(),
				transaction,
				new object[0]);

			#region Obchodnich partneru podle vychozi sablony

			// When AdresaSablonaVyber is false, AdresaSablona_ID is applied to every new record.
			// When it is true, templateId stays empty and no template is applied.
			Guid templateId = Guid.Empty;

			if (!BaseApplication.CurrentGlobalniNastaveni.AdresaSablonaVyber)
			{
				templateId = BaseApplication.CurrentGlobalniNastaveni.AdresaSablona_ID;
			}

			#endregion // Obchodnich partneru podle vychozi sablony

			// Adresar agendy obchodnich partneru
			int i = 0;

			DataTable adresar_FirmyTable = MDBDataset.Tables[StringResources.hic(-1776033633)];
			DataTable adresar_KontaktyTable = MDBDataset.Tables[StringResources.hic(-1775818521)];
			DataTable adresar_ProvozovnyTable = MDBDataset.Tables[StringResources.hic(-1776031494)];

			int adresar_ID = 0;

			foreach (System.Data.DataRow adresar_FirmyRow in adresar_FirmyTable.Rows)
			{
				// The progress text shows the number of records saved so far against the total row
				// count. Skipped rows are not counted.
				if (UseVisualProgress)
					BaseApplication.ShowProgressWindow(string.Format(StringResources.hic(-1776031586),
						i.ToString(),
						adresar_FirmyTable.Rows.Count.ToString()), false);

				using (AddressRecord adresar = new AddressRecord(BaseApplication))
				{
					// The template is applied first, so the fields set below override its values.
					if (templateId != Guid.Empty)
						adresar.ApplyTemplate(templateId);

					adresar.Sheet_ID = sheetId;
					adresar.Group_ID = groupId;

					adresar.Nazev = GetString(adresar_FirmyRow, StringResources.hic(-1775815170));
					adresar.Ulice = GetString(adresar_FirmyRow, StringResources.hic(-1775819471));
					adresar.Misto = GetString(adresar_FirmyRow, StringResources.hic(-1775819477));
					adresar.PostalCode = GetString(adresar_FirmyRow, StringResources.hic(-1776030897));
					adresar.Stat = GetString(adresar_FirmyRow, StringResources.hic(-1775819489));
					adresar.ICO = GetString(adresar_FirmyRow, StringResources.hic(-1775819518));
					adresar.Telefon = GetString(adresar_FirmyRow, StringResources.hic(-1775819266));
					adresar.Fax = GetString(adresar_FirmyRow, StringResources.hic(-1775819296));
					adresar.Email = GetString(adresar_FirmyRow, StringResources.hic(-1775819306));
					adresar.Website = GetString(adresar_FirmyRow, StringResources.hic(-1775819302));
					adresar.Note = GetString(adresar_FirmyRow, StringResources.hic(-1775797785));
					adresar.TaxId = GetString(adresar_FirmyRow, StringResources.hic(-1775819512));

					// A non-empty source code is stored as given, and the series link is cleared
					// (empty id, number 0). An empty code leaves whatever the template or the
					// defaults set.
					if (!string.IsNullOrEmpty(GetString(adresar_FirmyRow, StringResources.hic(-1776030923))))
					{
						adresar.KodAdresy = GetString(adresar_FirmyRow, StringResources.hic(-1776030923));
						adresar.KodAdresyRada_ID = Guid.Empty;
						adresar.KodAdresyRada_Cislo = 0;
					}

					// A price level is linked only if the code lookup finds one. An unknown code
					// leaves CenHladina_ID unchanged.
					if (!string.IsNullOrEmpty(GetString(adresar_FirmyRow, StringResources.hic(-1776030938))))
					{
						object pCenHlId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776032205),
							EscapeSqlValue(GetString(adresar_FirmyRow, StringResources.hic(-1776030938)))),
							GetConnection(),
							transaction,
							new object[0]);
						if (pCenHlId != null)
						{
							adresar.CenHladina_ID = (Guid)pCenHlId;
						}
					}

					adresar.Zprava = GetString(adresar_FirmyRow, StringResources.hic(-1775801971));

					adresar.OdlisnaProvozovna = false;

					#region Kontakty

					// adresar_ID is the company's source id. It filters the company's contacts and
					// file links and is the key in addressIds.
					adresar_ID = GetInt(adresar_FirmyRow, StringResources.hic(-1775816048));
					// Skipped when the contacts export produced no columns, because Select would
					// fail on the filter column.
					if (adresar_KontaktyTable.Columns.Count > 0)
					{
						AddressContactModule adresarKontakty = new AddressContactModule(
							BaseApplication,
							adresar.Kontakty.ToArray(),
							adresar.Id,
							StringResources.hic(-1775817970),
							adresar.ObjectLocation);

						adresarKontakty.LoadTable();

						foreach (DataRow adresarKontaktRow in
							adresar_KontaktyTable.Select(string.Format(StringResources.hic(-1776030953), adresar_ID.ToString())))
						{
							ContactPerson kontakt = new ContactPerson(BaseApplication);
							kontakt.IsInnerObject = true;

							kontakt.Adresa_ID = adresar.Id;

							kontakt.TitulPred = GetString(adresarKontaktRow, StringResources.hic(-1775802282));
							kontakt.TitulZa = GetString(adresarKontaktRow, StringResources.hic(-1775802298));
							kontakt.Prijmeni = GetString(adresarKontaktRow, StringResources.hic(-1775802296));
							kontakt.Jmeno = GetString(adresarKontaktRow, StringResources.hic(-1775802309));
							kontakt.Ulice = GetString(adresarKontaktRow, StringResources.hic(-1775819471));
							kontakt.PostalCode = GetString(adresarKontaktRow, StringResources.hic(-1775819483));
							kontakt.Misto = GetString(adresarKontaktRow, StringResources.hic(-1775819477));
							kontakt.Telefon = GetString(adresarKontaktRow, StringResources.hic(-1775819266));
							kontakt.Mobil = GetString(adresarKontaktRow, StringResources.hic(-1775802321));
							kontakt.Email = GetString(adresarKontaktRow, StringResources.hic(-1775819306));
							kontakt.Note = GetString(adresarKontaktRow, StringResources.hic(-1775797785));
							kontakt.Funkce = GetString(adresarKontaktRow, StringResources.hic(-1775802349));
							kontakt.PrimKontakt = GetBool(adresarKontaktRow, StringResources.hic(-1776030962));

							adresarKontakty.CreateRowFromObject(kontakt);
						}

						if (!adresarKontakty.ListIds(adresar.Kontakty))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030735), adresarKontakty.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
						}
					}

					#endregion

					// Rows of the third table become file-link attachments.
					// RemoveSharedFolderMarker reports whether the path held the marker and also
					// returns the path without it.
					if (adresar_ProvozovnyTable.Columns.Count > 0)
					{
						ParentLinkedListEditor adresarProvozovny = new ParentLinkedListEditor(
							BaseApplication,
							adresar.PripojeneDokumenty.ToArray(),
							adresar.Id,
							StringResources.hic(-1775817098),
							adresar.ObjectLocation);

						adresarProvozovny.LoadTable();

						foreach (DataRow adresarProvozovnaRow in
							adresar_ProvozovnyTable.Select(string.Format(StringResources.hic(-1776030953), adresar_ID.ToString())))
						{
							DocumentAttachment provozovna = new DocumentAttachment(BaseApplication);
							provozovna.IsInnerObject = true;

							provozovna.Parent_ID = adresar.Id;
							provozovna.Description = GetString(adresarProvozovnaRow, StringResources.hic(-1775796994));
							provozovna.LocationType = PripojenyDokumentLocationTypeEnum.FileLink;
							string shareFolder = string.Empty;
							// Example: a path that holds the marker gives SharedFolder true and a
							// Location without the marker. A path without the marker gives false
							// and keeps the text unchanged.
							provozovna.SharedFolder =
								RemoveSharedFolderMarker(GetString(adresarProvozovnaRow, StringResources.hic(-1776031152)), out shareFolder);
							provozovna.Location = shareFolder;

							adresarProvozovny.CreateRowFromObject(provozovna);
						}

						if (!adresarProvozovny.ListIds(adresar.PripojeneDokumenty))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031163), adresarProvozovny.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
						}
					}

					if (!adresar.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776031088), adresar.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
					// Only saved records are mapped, so an offer that refers to a skipped company
					// gets no customer link.
					addressIds.Add(adresar_ID, adresar.Id);
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030415), i.ToString()));
			// In step-data mode the map is written to the file that ImportAllSteps reads back on
			// the next run.
			if (UsePostupnyPrevod && !SaveStepData(addressIds, StringResources.hic(-1776033633)))
				return result;

			result = true;
			return result;
		}

		#endregion // ImportAddressBook
		#region ImportIdentifiers

		/// <summary>
		/// Saves one identifier record per exported row. Abbreviations go through
		/// NormalizeIdentifier, the same step that BuildIdentifiers applies to the identifier lists
		/// of price-list and offer items, so both are written in the same normalised form.
		/// </summary>
		private bool ImportIdentifiers()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776030220), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776030305)))
				return result;

			int i = 0;

			foreach (DataRow row in MDBDataset.Tables[StringResources.hic(-1776030305)].Rows)
			{
				using (SeriesObject ident = new SeriesObject(BaseApplication))
				{
					// Missing or empty abbreviations still go through NormalizeIdentifier, because
					// GetString returns an empty string rather than null.
					ident.Abbreviation = NormalizeIdentifier(GetString(row, StringResources.hic(-1775816740)));
					ident.Nazev = GetString(row, StringResources.hic(-1775796994));
					ident.NepouzivatProRozpis = GetBool(row, StringResources.hic(-1776030324));

					if (!ident.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030595), ident.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030710), i.ToString()));

			result = true;
			return result;
		}

		#endregion // ImportIdentifiers
		#region ImportPriceList

		/// <summary>
		/// Exports sheets, groups and items, and imports them in that order, because groups need
		/// the sheet map and items need both maps. Items whose sheet or group is not mapped are
		/// logged and skipped, whatever UsePokracovatPriChybe says. In step-data mode all three
		/// maps are saved at the end.
		/// </summary>
		private bool ImportPriceList()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776030529), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776033663)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1775792432)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776032910)))
				return result;

			int i = 0;

			int sheetSid = 0;

			DataTable sheetTable = MDBDataset.Tables[StringResources.hic(-1776033663)];

			foreach (DataRow sheetRow in sheetTable.Rows)
			{
				using (AgendaGroup sheet = new AgendaGroup(BaseApplication, null))
				{
					sheetSid = GetInt(sheetRow, StringResources.hic(-1775816048));

					sheet.ObjectLocation = DBObjectLocationEnum.Agenda;
					sheet.ObjectName = StringResources.hic(-1775873482);
					sheet.GroupTableName = StringResources.hic(-1775873500);

					sheet.Nazev = GetString(sheetRow, StringResources.hic(-1775815170));

					sheet.Poradi = GetInt(sheetRow, StringResources.hic(-1776080744));

					sheet.ImageIndex = 0;

					if (!sheet.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776029862), sheet.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
					sheetIds.Add(sheetSid, sheet.Id);
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776029737), i.ToString()));

			i = 0;

			int groupSid = 0;
			Guid groupId = Guid.Empty;

			DataTable groupTable = MDBDataset.Tables[StringResources.hic(-1775792432)];

			foreach (DataRow groupRow in groupTable.Rows)
			{
				// failed marks a group that could not be saved under continue-on-error. Such a
				// group stays out of groupIds, so its items are skipped later.
				bool failed = false;
				groupSid = GetInt(groupRow, StringResources.hic(-1775816048));

				// When the source flag is set, no group is created. The id comes from a query
				// formatted with the parent sheet's new Guid and is mapped for this source group,
				// so the group's items land there.
				if (GetBool(groupRow, StringResources.hic(-1776029820)))
				{
					Guid parentSheetId = sheetIds[GetInt(groupRow, StringResources.hic(-1776030187))];
					groupId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776030089),
						parentSheetId.ToString()),
						GetConnection(),
						transaction,
						new object[0]);
				}
				else
				{
					using (AgendaSheet group = new AgendaSheet(BaseApplication))
					{
						group.ObjectLocation = DBObjectLocationEnum.Agenda;
						group.ObjectName = StringResources.hic(-1775873500);

						group.Sheet_ID = sheetIds[GetInt(groupRow, StringResources.hic(-1776030187))];
						group.Nazev = GetString(groupRow, StringResources.hic(-1775815170));
						group.DefaultGroup = false;

						group.Kod = GetString(groupRow, StringResources.hic(-1775806987));

						if (!group.Save())
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030183), group.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
							failed = true;
						}
						else
						{
							groupId = group.Id;
						}
					}
				}

				if (!failed)
				{
					i++;
					groupIds.Add(groupSid, groupId);
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776030062), i.ToString()));

			#region Sablona ceniku

			Guid templateId = Guid.Empty;

			// The same template rule as for addresses applies: CenikSablona_ID is used only when
			// CenikSablonaVyber is false.
			if (!BaseApplication.CurrentGlobalniNastaveni.CenikSablonaVyber)
			{
				templateId = BaseApplication.CurrentGlobalniNastaveni.CenikSablona_ID;
			}

			#endregion // Sablona ceniku

			i = 0;

			int itemSid = 0;

			DataTable ceniTable = MDBDataset.Tables[StringResources.hic(-1776032910)];

			foreach (System.Data.DataRow ceniRow in ceniTable.Rows)
			{
				if (UseVisualProgress)
					BaseApplication.ShowProgressWindow(string.Format(StringResources.hic(-1776037567), i.ToString(), ceniTable.Rows.Count.ToString()), false);

				// Items whose sheet or group was not mapped, because it was not exported or failed
				// to save, are logged with their source id and skipped.
				if (!sheetIds.ContainsKey(GetInt(ceniRow, StringResources.hic(-1776030187))))
				{
					ProtocolText.AppendLine(string.Format(StringResources.hic(-1776037587), GetInt(ceniRow, StringResources.hic(-1775816048)).ToString()));
					continue;
				}

				if (!groupIds.ContainsKey(GetInt(ceniRow, StringResources.hic(-1775797925))))
				{
					ProtocolText.AppendLine(string.Format(StringResources.hic(-1776037764), GetInt(ceniRow, StringResources.hic(-1775816048)).ToString()));
					continue;
				}

				using (PriceListItem ceny = new PriceListItem(BaseApplication))
				{
					itemSid = GetInt(ceniRow, StringResources.hic(-1775816048));

					#region Sablona ceniku

					if (templateId != Guid.Empty)
						ceny.ApplyTemplate(templateId);

					#endregion // Sablona ceniku

					ceny.Sheet_ID = sheetIds[GetInt(ceniRow, StringResources.hic(-1776030187))];
					ceny.Group_ID = groupIds[GetInt(ceniRow, StringResources.hic(-1775797925))];

					ceny.Popis = GetString(ceniRow, StringResources.hic(-1775796994));
					if (string.IsNullOrEmpty(ceny.Popis))
						ceny.Popis = StringResources.hic(-1776037685);
					ceny.Katalog = GetString(ceniRow, StringResources.hic(-1775796694));
					ceny.CarovyKod = GetString(ceniRow, StringResources.hic(-1776037744));
					ceny.Note = GetString(ceniRow, StringResources.hic(-1775797785));

					// When CurrentFirma.PlatceDPH is false, the VAT rate is 0 whatever the source
					// holds.
					ceny.SazbaDPHProdej = BaseApplication.CurrentFirma.PlatceDPH ?
						GetDecimal(ceniRow, StringResources.hic(-1775796583)) : 0;
					ceny.TextMJ = GetString(ceniRow, StringResources.hic(-1775796708));

					// A given PLU code is kept as it is, and its series link is cleared, in the
					// same way as the address code above.
					if (!string.IsNullOrEmpty(GetString(ceniRow, StringResources.hic(-1775772362))))
					{
						ceny.PluCode = GetString(ceniRow, StringResources.hic(-1775772362));
						ceny.PLURada_ID = Guid.Empty;
						ceny.PLURada_Cislo = 0;
					}

					ceny.Abbreviation = GetString(ceniRow, StringResources.hic(-1775816740));

					// Source rounding codes: 1 gives Jednotky, 2 gives Desetiny, and any other
					// value, including 0 for an empty field, gives Zadne.
					int cenaJednotky = GetInt(ceniRow, StringResources.hic(-1776037758));
					switch (cenaJednotky)
					{
						case 1:
							ceny.ZakladniCena.Zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Jednotky;
							break;
						case 2:
							ceny.ZakladniCena.Zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Desetiny;
							break;
						default:
							ceny.ZakladniCena.Zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Zadne;
							break;
					}

					#region Cenova skupina a pevne hladiny

					// When the item names a price group that the lookup finds, the group is
					// applied from its id and then up to three fixed level prices are set. If
					// applying the group fails, this is logged and ends the stage.
					if (!string.IsNullOrEmpty(GetString(ceniRow, StringResources.hic(-1776037751))))
					{
						object priceGroupId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776037018),
							EscapeSqlValue(GetString(ceniRow, StringResources.hic(-1776037751)))),
							GetConnection(),
							transaction,
							new object[0]);
						if (priceGroupId != null)
						{
							if (!ceny.ImportPriceGroupFromXmlId((Guid)priceGroupId, false))
							{
								ProtocolText.AppendLine(string.Format(StringResources.hic(-1776037078), GetString(ceniRow, StringResources.hic(-1776037751)), ceny.ErrorMessage));
								return result;
							}

							// ii runs from 1 to 3, and each column name is a resource pattern
							// formatted with ii, so level 2 reads the columns built with '2'. An
							// empty level code, or a code the lookup does not find, is skipped.
							for (int ii = 1; ii <= 3; ii++)
							{
								string levelCode = GetString(ceniRow, string.Format(StringResources.hic(-1776036947), ii.ToString()));
								if (!string.IsNullOrEmpty(levelCode))
								{
									object levelId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776032205), EscapeSqlValue(levelCode)),
										GetConnection(),
										transaction,
										new object[0]);
									if (levelId != null)
									{
										decimal levelPrice = 0;
										// For a PlatceDPH company, the source flag picks which of
										// two price columns is used. Otherwise the column taken in
										// the flag's false case is always used.
										if (BaseApplication.CurrentFirma.PlatceDPH)
											levelPrice = GetBool(ceniRow, string.Format(StringResources.hic(-1776036966), ii.ToString())) ?
												GetDecimal(ceniRow, string.Format(StringResources.hic(-1776037256), ii.ToString())) :
												GetDecimal(ceniRow, string.Format(StringResources.hic(-1776036980), ii.ToString()));
										else
											levelPrice = GetDecimal(ceniRow, string.Format(StringResources.hic(-1776036980), ii.ToString()));

										if (!ceny.SetFixedLevelPrice(ceny.ZakladniCena, (Guid)levelId, levelPrice))
										{
											ProtocolText.AppendLine(string.Format(StringResources.hic(-1776037292), levelCode,
												ceny.ErrorMessage));
											if (!UsePokracovatPriChybe)
												return result;
										}
									}
								}
							}
						}
					}

					#endregion

					ceny.PevnaObchPrirazka = GetDecimal(ceniRow, StringResources.hic(-1776032143));
					ceny.PevnaFinMarze = GetDecimal(ceniRow, StringResources.hic(-1776032169));

					ceny.AutoPrepocet = GetBool(ceniRow, StringResources.hic(-1776031881));
					ceny.AutoPrepocetTyp = (AutoPrepocetCenikovaCenaTypeEnum)GetInt(ceniRow, StringResources.hic(-1776031900));

					ceny.ZakladniCena.NakupniCenaBDPH = GetDecimal(ceniRow, StringResources.hic(-1776037157));

					// The type is SDPH only when PlatceDPH is true and the source flag is set, and
					// BezDPH in every other case. The selling price below is read from the column
					// that matches the type.
					ceny.ZakladniCena.ProdejniCenaTyp =
						BaseApplication.CurrentFirma.PlatceDPH ?
						(GetBool(ceniRow, StringResources.hic(-1776037171)) ?
							CenaTypeEnum.SDPH :
							CenaTypeEnum.BezDPH) :
						CenaTypeEnum.BezDPH;

					ceny.ZakladniCena.ProdejniCena =
						ceny.ZakladniCena.ProdejniCenaTyp == CenaTypeEnum.SDPH ?
							GetDecimal(ceniRow, StringResources.hic(-1776037200)) :
							GetDecimal(ceniRow, StringResources.hic(-1776037215));

					// Identifier lists are set only when UseIdentifikatory is on. They are built
					// in the same normalised form as the abbreviations from ImportIdentifiers.
					if (UseIdentifikatory)
						ceny.Identifikatory = BuildIdentifiers(GetString(ceniRow, StringResources.hic(-1776037218)));

					ceny.Dostupnost = GetString(ceniRow, StringResources.hic(-1775772372));

					// One image is attached when a file name is given. Its Location is formatted
					// from ImageFolder and that name, and UseImageSharedFolder sets SharedFolder.
					if (!string.IsNullOrEmpty(GetString(ceniRow, StringResources.hic(-1776037248))))
					{
						AttachedImageDocument cenaObrazek = new AttachedImageDocument(BaseApplication);
						cenaObrazek.IsInnerObject = true;

						cenaObrazek.Parent_ID = ceny.Id;

						cenaObrazek.Description = GetString(ceniRow, StringResources.hic(-1776037248));

						cenaObrazek.SharedFolder = UseImageSharedFolder;
						cenaObrazek.Location = string.Format(StringResources.hic(-1775818314), ImageFolder, GetString(ceniRow, StringResources.hic(-1776037248)));

						cenaObrazek.LocationType = PripojenyDokumentLocationTypeEnum.FileLink;

						cenaObrazek.OrderIndex = 0;

						ceny.PripojeneObrazky.Add(cenaObrazek);
					}

					if (!ceny.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776036494), ceny.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
					// Only saved items are mapped, so offer rows that refer to a skipped item
					// become free items.
					priceListItemIds.Add(itemSid, ceny.Id);
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776036605), i.ToString()));

			if (UsePostupnyPrevod)
			{
				if (!SaveStepData(sheetIds, StringResources.hic(-1776033663)))
					return result;
				if (!SaveStepData(groupIds, StringResources.hic(-1775792432)))
					return result;
				if (!SaveStepData(priceListItemIds, StringResources.hic(-1776032910)))
					return result;
			}

			result = true;
			return result;
		}

		#endregion // ImportPriceList
		#region ImportJobs

		/// <summary>
		/// Exports one table and saves one job record per row into the sheet and group returned by
		/// two queries. Both queries must return a value, because the results are unboxed to Guid.
		/// </summary>
		private bool ImportJobs()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776036432), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1775827471)))
				return result;

			int i = 0;

			Guid zzSheetId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776036759),
				GetConnection(),
				transaction,
				new object[0]);
			Guid zzGroupId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776036827), zzSheetId.ToString()),
				GetConnection(),
				transaction,
				new object[0]);

			foreach (DataRow row in MDBDataset.Tables[StringResources.hic(-1775827471)].Rows)
			{
				using (InquiryRecord zak = new InquiryRecord(BaseApplication))
				{
					zak.Sheet_ID = zzSheetId;
					zak.Group_ID = zzGroupId;

					zak.Zkratka = GetString(row, StringResources.hic(-1775816740));
					zak.Nazev = GetString(row, StringResources.hic(-1775815170));
					zak.Poznamka = GetString(row, StringResources.hic(-1775797785));
					zak.Uzavrena = GetBool(row, StringResources.hic(-1776036650));
					// GetDate turns empty date fields into MinDate.
					zak.DatumPlanZahajeni = GetDate(row, StringResources.hic(-1776036647));
					zak.DatumZahajeni = GetDate(row, StringResources.hic(-1776036687));
					zak.DatumPlanPredani = GetDate(row, StringResources.hic(-1776036691));
					zak.DatumPredani = GetDate(row, StringResources.hic(-1776036732));
					zak.Hodnoceni = GetInt(row, StringResources.hic(-1776035981));

					if (!zak.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776035997), zak.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776036082), i.ToString()));

			result = true;
			return result;
		}

		#endregion // ImportJobs
		#region ImportOfferTemplates

		/// <summary>
		/// Saves one RoundingCard per exported row, copying the code, name, heading and the two
		/// text fields. No lookup in the other stages reads these records.
		/// </summary>
		private bool ImportOfferTemplates()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776035903), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776036248)))
				return result;

			int i = 0;

			foreach (DataRow row in MDBDataset.Tables[StringResources.hic(-1776036248)].Rows)
			{
				using (RoundingCard norm = new RoundingCard(BaseApplication))
				{
					norm.Code = GetString(row, StringResources.hic(-1775816740));
					norm.Nazev = GetString(row, StringResources.hic(-1775815170));
					norm.Nadpis = GetString(row, StringResources.hic(-1775965011));
					norm.TextPred = GetString(row, StringResources.hic(-1776066051));
					norm.TextZa = GetString(row, StringResources.hic(-1776066068));

					if (!norm.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776036263), norm.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776036140), i.ToString()));

			result = true;
			return result;
		}

		#endregion // ImportOfferTemplates
		#region ImportFreeTexts

		/// <summary>
		/// Saves one AgendaNoteEditor record per exported row with its name and memo text, all in
		/// the sheet and group that the two queries return.
		/// </summary>
		private bool ImportFreeTexts()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776036199), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776035550)))
				return result;

			int i = 0;

			Guid vtSheetId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776035566),
				GetConnection(),
				transaction,
				new object[0]);
			Guid vtGroupId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776035348), vtSheetId.ToString()),
				GetConnection(),
				transaction,
				new object[0]);

			foreach (DataRow row in MDBDataset.Tables[StringResources.hic(-1776035550)].Rows)
			{
				using (AgendaNoteEditor vt = new AgendaNoteEditor(BaseApplication))
				{
					vt.Sheet_ID = vtSheetId;
					vt.Group_ID = vtGroupId;

					vt.Nazev = GetString(row, StringResources.hic(-1775815170));
					vt.MemoText = GetString(row, StringResources.hic(-1776035425));

					if (!vt.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776035442), vt.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						continue;
					}

					i++;
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776035823), i.ToString()));

			result = true;
			return result;
		}

		#endregion // ImportFreeTexts
		#region ImportOffers

		/// <summary>
		/// Exports offer headers, items and file links, and saves one offer per header with its
		/// items and attachments. It links customers, price-list items, price levels and jobs saved
		/// by earlier stages. An offer number already used in this run is replaced by a generated
		/// one. After a successful save with UseNabidkaVystavil on, a separate parameterised
		/// command is run for the new offer.
		/// </summary>
		private bool ImportOffers()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776035644), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776034975)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776034989)))
				return result;

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776035008)))
				return result;

			Guid nbSheetId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776035009),
				GetConnection(),
				transaction,
				new object[0]);
			Guid nbGroupId = (Guid)SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776035061), nbSheetId.ToString()),
				GetConnection(),
				transaction,
				new object[0]);

			#region Nabidky podle vychozi sablony

			Guid templateId = Guid.Empty;

			if (!BaseApplication.CurrentGlobalniNastaveni.NabidkaSablonaVyber)
			{
				templateId = BaseApplication.CurrentGlobalniNastaveni.NabidkaSablona_ID;
			}

			#endregion // Nabidky podle vychozi sablony

			DataTable nabidky_DokladyTable = MDBDataset.Tables[StringResources.hic(-1776034975)];
			DataTable nabidky_PolozkyTable = MDBDataset.Tables[StringResources.hic(-1776034989)];
			DataTable nabidky_SouboryTable = MDBDataset.Tables[StringResources.hic(-1776035008)];

			// Counts saved offers. It drives both the progress text and the final protocol count.
			int newlyCreatedNabidkyCount = 0;

			foreach (DataRow nabidky_DokladyRow in nabidky_DokladyTable.Rows)
			{
				if (UseVisualProgress)
					BaseApplication.ShowProgressWindow(string.Format(StringResources.hic(-1776034884),
						newlyCreatedNabidkyCount.ToString(),
						nabidky_DokladyTable.Rows.Count.ToString()), false);

				string CisloDokladu = GetString(nabidky_DokladyRow, StringResources.hic(-1775803949));
				string doklCisloPovodne = string.Empty;

				#region Vlastni generovane cislo nabidek

				// Candidates are a resource pattern formatted with 1, 2, 3 and so on, and the
				// first one not in offerNumbers is taken. For example, if the source number and
				// the candidates for 1 and 2 are already used, the candidate for 3 is taken, the
				// change is logged, and a note built from the original number goes into
				// StavPoznamka.
				if (offerNumbers.ContainsKey(CisloDokladu))
				{
					// Nahrazujeme:
					for (int ii = 1; ii < 9999999; ii++)
					{
						string NewDokladNr = string.Format(StringResources.hic(-1776034919), ii.ToString());
						if (!offerNumbers.ContainsKey(NewDokladNr))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776034931), CisloDokladu, NewDokladNr));
							doklCisloPovodne = string.Format(StringResources.hic(-1776034458), CisloDokladu);
							CisloDokladu = NewDokladNr;
							break;
						}
					}
				}

				#endregion // Vlastni generovane cislo nabidek

				using (ApplyStateForm nabidka = new ApplyStateForm(BaseApplication))
				{
					#region Sablona obchodnich nabidek

					// The template is applied first, so the values set below override it.
					if (templateId != Guid.Empty)
						nabidka.ApplyTemplate(templateId);

					#endregion // Sablona obchodnich nabidek

					nabidka.Sheet_ID = nbSheetId;
					nabidka.Group_ID = nbGroupId;

					#region Cislo obchodni nabidky

					// No currency code is set, the rate is 1 and the amount is 1. The number is
					// set as given, with its series link cleared so it is not tied to any series.
					nabidka.MenaKod = string.Empty;
					nabidka.MenaKurz = 1;
					nabidka.MenaMnozstvi = 1;

					nabidka.CisloDokladu = CisloDokladu;
					nabidka.CisloDokladuRada_ID = Guid.Empty;
					nabidka.CisloDokladuRada_Cislo = 0;

					#endregion

					nabidka.Popis = GetString(nabidky_DokladyRow, StringResources.hic(-1775796994));
					// When the source flag is set, a resource suffix is appended to the
					// description.
					if (GetBool(nabidky_DokladyRow, StringResources.hic(-1776034521)))
						nabidka.Popis += StringResources.hic(-1776034539);
					nabidka.ZpPlatby = GetString(nabidky_DokladyRow, StringResources.hic(-1775964853));
					nabidka.Doprava = GetString(nabidky_DokladyRow, StringResources.hic(-1775964870));

					nabidka.DatumVystaveni = GetDate(nabidky_DokladyRow, StringResources.hic(-1776034536));
					nabidka.DatumVyrizeni = GetDate(nabidky_DokladyRow, StringResources.hic(-1776034313));
					nabidka.DatumPlatnosti = GetDate(nabidky_DokladyRow, StringResources.hic(-1776034331));

					int adresarId = GetInt(nabidky_DokladyRow, StringResources.hic(-1776034352));
					// A source id of 0, or an id not in addressIds, leaves both customer links as
					// the template or the defaults set them. Otherwise both links point to the
					// same imported address.
					if (adresarId != 0 && addressIds.ContainsKey(adresarId))
					{
						nabidka.Odberatel_ID = addressIds[adresarId];
						nabidka.KonPrij_ID = addressIds[adresarId];
					}
					nabidka.OdlisnyKonPrij = false;
					nabidka.Odberatel_Nazev = GetString(nabidky_DokladyRow, StringResources.hic(-1776034365));
					nabidka.Odberatel_Ulice = GetString(nabidky_DokladyRow, StringResources.hic(-1776034382));
					nabidka.Odberatel_PSC = GetString(nabidky_DokladyRow, StringResources.hic(-1776034395));
					nabidka.Odberatel_Misto = GetString(nabidky_DokladyRow, StringResources.hic(-1776034410));
					nabidka.Odberatel_ICO = GetString(nabidky_DokladyRow, StringResources.hic(-1776034407));
					nabidka.Odberatel_DIC = GetString(nabidky_DokladyRow, StringResources.hic(-1776034422));
					nabidka.OdberatelKontakt_JmenoPrijmeni = GetString(nabidky_DokladyRow, StringResources.hic(-1776034689));

					nabidka.Nadpis = GetString(nabidky_DokladyRow, StringResources.hic(-1775965011));
					nabidka.TextPred = GetString(nabidky_DokladyRow, StringResources.hic(-1776066051));
					nabidka.TextZa = GetString(nabidky_DokladyRow, StringResources.hic(-1776066068));
					nabidka.Poznamka = GetString(nabidky_DokladyRow, StringResources.hic(-1775797785));

					int stav = GetInt(nabidky_DokladyRow, StringResources.hic(-1776034708));
					// Codes 0 to 6 map to the seven states in the order listed. Any other value
					// leaves Stav as it was.
					switch (stav)
					{
						case 0:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Rozpracovana;
							break;
						case 1:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Odeslana;
							break;
						case 2:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Korekce;
							break;
						case 3:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Uzavrena;
							break;
						case 4:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.BezReakce;
							break;
						case 5:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Zamitnuta;
							break;
						case 6:
							nabidka.Stav = ObjRalsalioPopStavTypeEnum.Stornovana;
							break;
					}

					// Stays empty unless the offer was renumbered above.
					nabidka.StavPoznamka = doklCisloPovodne;

					nabidka.SazbaDPHZakladni = GetDecimal(nabidky_DokladyRow, StringResources.hic(-1776034735));
					nabidka.SazbaDPHSnizena = GetDecimal(nabidky_DokladyRow, StringResources.hic(-1776034738));
					nabidka.SazbaDPHDalsi1 = GetDecimal(nabidky_DokladyRow, StringResources.hic(-1776034753));

					nabidka.RozpZaokrouhleni = RozpusteniZaokrouhleniTypeEnum.Zadne;

					// The source flag selects Jednotky rounding; false or empty gives no rounding.
					if (GetBool(nabidky_DokladyRow, StringResources.hic(-1776034775)))
					{
						nabidka.Zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Jednotky;
					}
					else
					{
						nabidka.Zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Zadne;
					}

					nabidka.CenHladinaZAdresy = GetBool(nabidky_DokladyRow, StringResources.hic(-1776034789));

					#region Sada cen

					if (!string.IsNullOrEmpty(GetString(nabidky_DokladyRow, StringResources.hic(-1776030938))))
					{
						object pCenHlId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776032205),
							EscapeSqlValue(GetString(nabidky_DokladyRow, StringResources.hic(-1776030938)))),
							GetConnection(),
							transaction,
							new object[0]);
						if (pCenHlId != null)
						{
							nabidka.CenHladina_ID = (Guid)pCenHlId;
						}
					}

					#endregion // Sada cen

					nabidka.UserLock = GetBool(nabidky_DokladyRow, StringResources.hic(-1776034808));

					nabidka.KomentarText = GetString(nabidky_DokladyRow, StringResources.hic(-1776034564));
					nabidka.KomentarFlag = (KomentarFlagTypeEnum)GetInt(nabidky_DokladyRow, StringResources.hic(-1776034584));

					#region Priradeni do zakazky

					// The job is looked up by its code, and only a job that is found sets both
					// JobId and JobAbbreviation.
					if (!string.IsNullOrEmpty(GetString(nabidky_DokladyRow, StringResources.hic(-1775827471))))
					{
						object pZakazkaId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776034595),
							EscapeSqlValue(GetString(nabidky_DokladyRow, StringResources.hic(-1775827471)))),
							GetConnection(),
							transaction,
							new object[0]);
						if (pZakazkaId != null)
						{
							nabidka.JobId = (Guid)pZakazkaId;
							nabidka.JobAbbreviation = GetString(nabidky_DokladyRow, StringResources.hic(-1775827471));
						}
					}

					#endregion // Priradeni do zakazky

					// DokladyColSid is the header's source id. It filters both the header's item
					// rows and its file rows.
					int DokladyColSid = GetInt(nabidky_DokladyRow, StringResources.hic(-1775816048));
					if (nabidky_PolozkyTable.Columns.Count > 0)
					{
						DocumentItemsEditor nabidkaPolozka = new DocumentItemsEditor(BaseApplication, nabidka.Polozky.ToArray(), StringResources.hic(-1775797530), nabidka.ObjectLocation, nabidka);

						nabidkaPolozka.LoadTable();

						foreach (DataRow nabidky_PolozkyRow in
							nabidky_PolozkyTable.Select(string.Format(StringResources.hic(-1776034681), DokladyColSid.ToString())))
						{
							OfferItem nabidkaPol = new OfferItem(
								BaseApplication, nabidkaPolozka.ListObjectName, StringResources.hic(-1775969032), nabidka);

							nabidkaPol.IsInnerObject = true;

							nabidkaPol.Parent_ID = nabidka.Id;

							// Either flag makes a text item: the first flag gives VolnaNadpis,
							// otherwise VolnaText. Text items take only the description, note and
							// order, and no prices are read.
							if (GetBool(nabidky_PolozkyRow, StringResources.hic(-1776033922)) ||
								GetBool(nabidky_PolozkyRow, StringResources.hic(-1776033938)))
							{
								nabidkaPol.TypPolozky =
									GetBool(nabidky_PolozkyRow, StringResources.hic(-1776033922)) ?
									ObjRalsalioPopPolozkaTypeEnum.VolnaNadpis :
									ObjRalsalioPopPolozkaTypeEnum.VolnaText;

								nabidkaPol.Popis = GetString(nabidky_PolozkyRow, StringResources.hic(-1775796994));
								if (string.IsNullOrEmpty(nabidkaPol.Popis))
									nabidkaPol.Popis = StringResources.hic(-1776037685);

								nabidkaPol.Note = GetString(nabidky_PolozkyRow, StringResources.hic(-1775797785));

								nabidkaPol.Poradi = GetInt(nabidky_PolozkyRow, StringResources.hic(-1776080744));
							}
							else
							{
								int cenikId = GetInt(nabidky_PolozkyRow, StringResources.hic(-1776033968));
								// A non-zero source item id found in priceListItemIds makes a
								// Cenikova item linked to the new price-list item. Anything else
								// becomes Volna.
								if (cenikId != 0 && priceListItemIds.ContainsKey(cenikId))
								{
									nabidkaPol.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Cenikova;
									nabidkaPol.Cenik_ID = priceListItemIds[cenikId];
								}
								else
								{
									nabidkaPol.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;
								}

								nabidkaPol.Popis = GetString(nabidky_PolozkyRow, StringResources.hic(-1775796994));
								if (string.IsNullOrEmpty(nabidkaPol.Popis))
									nabidkaPol.Popis = StringResources.hic(-1776037685);

								nabidkaPol.Poradi = GetInt(nabidky_PolozkyRow, StringResources.hic(-1776080744));
								nabidkaPol.Poplatek = false;
								nabidkaPol.Hidden = GetBool(nabidky_PolozkyRow, StringResources.hic(-1776033983));
								nabidkaPol.Locked = GetBool(nabidky_PolozkyRow, StringResources.hic(-1776033999));
								nabidkaPol.Katalog = GetString(nabidky_PolozkyRow, StringResources.hic(-1775796694));
								nabidkaPol.CarovyKod = GetString(nabidky_PolozkyRow, StringResources.hic(-1776037744));
								nabidkaPol.Note = GetString(nabidky_PolozkyRow, StringResources.hic(-1775797785));

								nabidkaPol.Plu = GetString(nabidky_PolozkyRow, StringResources.hic(-1775772362));

								nabidkaPol.Abbreviation = GetString(nabidky_PolozkyRow, StringResources.hic(-1775816740));

								nabidkaPol.Identifikatory = BuildIdentifiers(GetString(nabidky_PolozkyRow, StringResources.hic(-1776037218)));

								// Only Cenikova items get a price level from the code lookup.
								if (nabidkaPol.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Cenikova)
								{
									if (!string.IsNullOrEmpty(GetString(nabidky_PolozkyRow, StringResources.hic(-1776030938))))
									{
										object pCenHlId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776032205),
											EscapeSqlValue(GetString(nabidky_PolozkyRow, StringResources.hic(-1776030938)))),
											GetConnection(),
											transaction,
											new object[0]);
										if (pCenHlId != null)
										{
											nabidkaPol.CenovaHladina_ID = (Guid)pCenHlId;
										}
									}
								}
								nabidkaPol.NakupniCenaBDPH = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1776037157));

								nabidkaPol.ProdejniCenaPredSlevou = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1776034013));
								nabidkaPol.ProdejniCenaTyp = GetBool(nabidky_PolozkyRow, StringResources.hic(-1776037171)) ?
									CenaTypeEnum.SDPH :
									CenaTypeEnum.BezDPH;

								nabidkaPol.Sleva = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1775796600));

								nabidkaPol.VatRate = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1775796583));

								nabidkaPol.Rounding = ZaokrouhleniTypeEnum.Zadne;

								nabidkaPol.PocetMJ = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1775796735));
								// Both quantity fields are read from the same source column, so
								// RemainingUnits starts equal to PocetMJ.
								nabidkaPol.RemainingUnits = GetDecimal(nabidky_PolozkyRow, StringResources.hic(-1775796735));

								nabidkaPol.TextMJ = GetString(nabidky_PolozkyRow, StringResources.hic(-1776034030));

								// Runs last, after every price input has been set, so the derived
								// prices start from ProdejniCenaPredSlevou.
								nabidkaPol.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
							}

							nabidkaPolozka.CreateRowFromObject(nabidkaPol);
						}

						if (!nabidkaPolozka.ListIds(nabidka.Polozky))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776034021), nabidkaPolozka.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
						}
					}

					// File rows are handled like the company file links in ImportAddressBook and
					// are filtered by the same header source id.
					if (nabidky_SouboryTable.Columns.Count > 0)
					{
						ParentLinkedListEditor nabidkaSoubory = new ParentLinkedListEditor(
							BaseApplication,
							nabidka.PripojeneDokumenty.ToArray(),
							nabidka.Id,
							StringResources.hic(-1775817098),
							nabidka.ObjectLocation);

						nabidkaSoubory.LoadTable();

						foreach (DataRow nabidky_SouboryRow in
							nabidky_SouboryTable.Select(string.Format(StringResources.hic(-1776034681), DokladyColSid.ToString())))
						{
							DocumentAttachment nabidkaSoubor = new DocumentAttachment(BaseApplication);
							nabidkaSoubor.IsInnerObject = true;

							nabidkaSoubor.Parent_ID = nabidka.Id;
							nabidkaSoubor.Description = GetString(nabidky_SouboryRow, StringResources.hic(-1775796994));
							nabidkaSoubor.LocationType = PripojenyDokumentLocationTypeEnum.FileLink;
							string shareFolder = string.Empty;
							nabidkaSoubor.SharedFolder =
								RemoveSharedFolderMarker(GetString(nabidky_SouboryRow, StringResources.hic(-1776031152)), out shareFolder);
							nabidkaSoubor.Location = shareFolder;

							nabidkaSoubory.CreateRowFromObject(nabidkaSoubor);
						}

						if (!nabidkaSoubory.ListIds(nabidka.PripojeneDokumenty))
						{
							ProtocolText.AppendLine(string.Format(StringResources.hic(-1776034182), nabidkaSoubory.ErrorMessage));
							if (!UsePokracovatPriChybe)
								return result;
						}
					}

					// Totals are recalculated from the attached items before the offer is saved.
					nabidka.RecalculateTotals();

					// pokracovatPriChybe marks an offer whose save failed under continue-on-error.
					// Such an offer is not counted, its number is not recorded in offerNumbers,
					// and the step below is skipped.
					bool pokracovatPriChybe = false;
					if (!nabidka.Save())
					{
						ProtocolText.AppendLine(string.Format(StringResources.hic(-1776034119), CisloDokladu, nabidka.ErrorMessage));
						if (!UsePokracovatPriChybe)
							return result;
						pokracovatPriChybe = true;
					}
					else
					{
						newlyCreatedNabidkyCount++;

						// Only the numbers of saved offers are recorded, so a number whose offer
						// failed can be used again by a later header.
						offerNumbers.Add(CisloDokladu, 0);
					}

					if (UseNabidkaVystavil && !pokracovatPriChybe)
					{
						#region Vystavil

						// The user lookup runs on the system connection without the transaction.
						// If no user is found, no update is made.
						object pUserId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.hic(-1776041652),
							EscapeSqlValue(GetString(nabidky_DokladyRow, StringResources.hic(-1776041718)))),
							BaseApplication.SQLServer.SystemConnection,
							null,
							new object[0]);
						if (pUserId != null)
						{
							// The command runs on the agenda connection with three parameters: the
							// user id found, a text value from the header row and the offer id. An
							// exception from it ends the whole stage with false.
							using (SqlCommand command = BaseApplication.SQLServer.AgendaConnection.CreateCommand())
							{
								command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;

								command.Parameters.Clear();

								command.CommandText = StringResources.hic(-1776041475);

								command.Parameters.AddWithValue(StringResources.hic(-1776041588), (Guid)pUserId);
								command.Parameters.AddWithValue(StringResources.hic(-1776041863), GetString(nabidky_DokladyRow, StringResources.hic(-1776041903)));
								command.Parameters.AddWithValue(StringResources.hic(-1775806873), nabidka.Id);

								try
								{
									command.ExecuteNonQuery();
								}
								catch (System.Exception)
								{
									return result;
								}
							}
						}

						#endregion // Vystavil
					}
				}
			}

			ProtocolText.AppendLine(string.Format(StringResources.hic(-1776041920), newlyCreatedNabidkyCount.ToString()));

			if (UsePostupnyPrevod)
			{
				// Only offerNumbers is saved here. ImportAllSteps loads it back on the next run,
				// so renumbering also avoids numbers used in earlier runs.
				if (!SaveStepData(offerNumbers, StringResources.hic(-1776032921)))
					return result;
			}

			result = true;
			return result;
		}

		#endregion // ImportOffers
		#region ImportCompanyData

		/// <summary>
		/// Reads key/value rows in which one column names a company field and another holds its
		/// value. A recognised key sets that field on CurrentFirma, unknown keys are ignored, and a
		/// repeated key keeps its last value. The company is saved once after all rows, and the
		/// main window's items are refreshed.
		/// </summary>
		private bool ImportCompanyData()
		{
			bool result = false;

			if (UseVisualProgress)
				BaseApplication.ShowProgressWindow(StringResources.hic(-1776041981), false);

			if (!RunExportUtility(MDBDatabaseName, StringResources.hic(-1776041812)))
				return result;

			foreach (DataRow row in MDBDataset.Tables[StringResources.hic(-1776041812)].Rows)
			{
				string udrType = GetString(row, StringResources.hic(-1776041828));
				if (udrType == null)
					continue;

				#region Import udaju firma

				// Each resource string is compared in turn, and the first match decides the field.
				// The value always comes from the same column.
				if (udrType == StringResources.hic(-1775814339))
					BaseApplication.CurrentFirma.Nazev = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775813495))
					BaseApplication.CurrentFirma.Ulice = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948812))
					BaseApplication.CurrentFirma.PSC = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948804))
					BaseApplication.CurrentFirma.Misto = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948828))
					BaseApplication.CurrentFirma.Stat = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948820))
					BaseApplication.CurrentFirma.ICO = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948844))
					BaseApplication.CurrentFirma.DIC = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948836))
					BaseApplication.CurrentFirma.Telefon = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948860))
					BaseApplication.CurrentFirma.Fax = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948852))
					BaseApplication.CurrentFirma.Mobil = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948875))
					BaseApplication.CurrentFirma.Email = GetString(row, StringResources.hic(-1775893367));
				else if (udrType == StringResources.hic(-1775948870))
					BaseApplication.CurrentFirma.WWW = GetString(row, StringResources.hic(-1775893367));

				#endregion // Import udaju firma
			}

			// With continue-on-error on, a failed save is only logged, and the completion line and
			// refresh below still run.
			if (!BaseApplication.CurrentFirma.Save())
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776041844), BaseApplication.CurrentFirma.ErrorMessage));
				if (!UsePokracovatPriChybe)
					return result;
			}

			ProtocolText.AppendLine(StringResources.hic(-1776041189));

			BaseApplication.RefreshMainFormVisualItems.Invoke();

			result = true;
			return result;
		}

		#endregion // ImportCompanyData

		#region SaveStepData / LoadStepData

		/// <summary>
		/// Writes a map to fileName in the helper folder and replaces any existing file. Layout: an
		/// Int32 count, then for each entry either an Int32 key and the 16 Guid bytes, or a
		/// length-prefixed string and an Int32. A map of two Guid entries takes 4 + 2 × (4 + 16) =
		/// 44 bytes.
		/// </summary>
		private bool SaveStepData(object dt,
			string fileName)
		{
			FileInfo fi = new FileInfo(string.Format(StringResources.hic(-1776041018), PomocnaSlozkaPostupnyPrevod, fileName));
			using (FileStream fs = fi.Create())
			using (BinaryWriter writer = new BinaryWriter(fs))
			{
				Dictionary<int, Guid> guidMap = dt as Dictionary<int, Guid>;
				Dictionary<string, int> numberMap = dt as Dictionary<string, int>;
				if (guidMap != null)
				{
					// Guid maps are written as key then raw bytes, the order ReadGuidMap expects.
					writer.Write(guidMap.Count);
					foreach (KeyValuePair<int, Guid> pair in guidMap)
					{
						writer.Write(pair.Key);
						writer.Write(pair.Value.ToByteArray());
					}
				}
				else if (numberMap != null)
				{
					writer.Write(numberMap.Count);
					foreach (KeyValuePair<string, int> pair in numberMap)
					{
						// BinaryWriter writes the string with a length prefix, which ReadString in
						// ReadNumberMap relies on.
						writer.Write(pair.Key);
						writer.Write(pair.Value);
					}
				}
				writer.Flush();
			}

			return true;
		}

		/// <summary>
		/// Reads a step file back into the map chosen by its lower-cased file name. A missing file
		/// counts as success and leaves the map as it was, which is empty right after
		/// ImportAllSteps resets it.
		/// </summary>
		private bool LoadStepData(string fileName)
		{
			bool result = false;

			string filePath = string.Format(StringResources.hic(-1776041018), PomocnaSlozkaPostupnyPrevod, fileName);
			if (!File.Exists(filePath))
			{
				result = true;
				return result;
			}

			System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
			using (FileStream fs = fi.OpenRead())
			using (BinaryReader reader = new BinaryReader(fs))
			{
				// The lower-cased name must equal one of these resource strings, or the file is
				// opened and nothing is read. The names passed by ImportAllSteps and by the
				// SaveStepData calls have to match them.
				string key = fileName.ToLower();
				if (key == StringResources.hic(-1776041033))
					addressIds = ReadGuidMap(reader);
				else if (key == StringResources.hic(-1776041031))
					sheetIds = ReadGuidMap(reader);
				else if (key == StringResources.hic(-1776041046))
					groupIds = ReadGuidMap(reader);
				else if (key == StringResources.hic(-1776041060))
					priceListItemIds = ReadGuidMap(reader);
				else if (key == StringResources.hic(-1776041087))
					offerNumbers = ReadNumberMap(reader);
			}

			result = true;
			return result;
		}

		/// <summary>
		/// Reads the number of entries given by the stored count. Because the indexer is used, a
		/// repeated key keeps its last Guid. A file shorter than its count makes the read throw.
		/// </summary>
		private static Dictionary<int, Guid> ReadGuidMap(BinaryReader reader)
		{
			Dictionary<int, Guid> map = new Dictionary<int, Guid>();
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				int key = reader.ReadInt32();
				map[key] = new Guid(reader.ReadBytes(16));
			}
			return map;
		}

		/// <summary>
		/// Uses the same layout as ReadGuidMap, with a length-prefixed string key and an Int32
		/// value.
		/// </summary>
		private static Dictionary<string, int> ReadNumberMap(BinaryReader reader)
		{
			Dictionary<string, int> map = new Dictionary<string, int>();
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				string key = reader.ReadString();
				map[key] = reader.ReadInt32();
			}
			return map;
		}

		#endregion // SaveStepData / LoadStepData
		#region BuildIdentifiers

		/// <summary>
		/// Splits the source list on '_', skips empty parts, formats each normalised part with a
		/// resource pattern and concatenates the results. For 'A__B' the parts are 'A', '' and 'B',
		/// so two formatted entries result. Null or empty input gives an empty string.
		/// </summary>
		private string BuildIdentifiers(string identCeniku)
		{
			string result = string.Empty;

			if (string.IsNullOrEmpty(identCeniku))
				return result;

			foreach (string ident in identCeniku.Split('_'))
				if (!string.IsNullOrEmpty(ident))
					result += string.Format(StringResources.hic(-1775862636), NormalizeIdentifier(ident));

			return result;
		}

		#endregion
		#region NormalizeIdentifier

		/// <summary>
		/// Removes diacritics first, then replaces every occurrence of each resource string from
		/// IdentifierReplaceKeys with IdentifikatorReplaceChar, working through the array in order.
		/// </summary>
		private string NormalizeIdentifier(string s)
		{
			string result = SettingsContainer.DatabaseSettings.RemoveDiacritics(s);

			foreach (int key in IdentifierReplaceKeys)
				result = result.Replace(StringResources.hic(key), IdentifikatorReplaceChar);

			return result;
		}

		#endregion // NormalizeIdentifier

		/// <summary>
		/// A null value comes back as null, and single quotes are the only characters changed.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#region RunExportUtility

		/// <summary>
		/// Returns true when the value contains the marker string, and sets result to the value
		/// with every occurrence removed. Otherwise result is the value unchanged. value must not
		/// be null, because Contains is called on it.
		/// </summary>
		private bool RemoveSharedFolderMarker(string value,
			out string result)
		{
			bool containsSpecificChars = false;

			result = value;

			if (value.Contains(StringResources.hic(-1776041409)))
			{
				result = value.Replace(StringResources.hic(-1776041409), string.Empty);
				containsSpecificChars = true;
			}

			return containsSpecificChars;
		}

		/// <summary>
		/// Runs the export utility for one table and loads its output into MDBDataset. Success
		/// needs the process to start and exit, the status file to exist and load, and its status
		/// node to hold the expected text. Otherwise a protocol line is written and false is
		/// returned.
		/// </summary>
		private bool RunExportUtility(string databaseName, string tableName)
		{
			string Output = Guid.NewGuid().ToString();
			string oFile = string.Format(StringResources.hic(-1776041450), BaseApplication.TempPath, Output);
			string iFile = string.Format(StringResources.hic(-1776041465), BaseApplication.TempPath, Output);

			// Both file names share one new Guid under TempPath, so parallel exports do not
			// collide. They are registered for deletion on exit rather than removed here.
			BaseApplication.FilesToDeletedOnExit.Add(oFile);
			BaseApplication.FilesToDeletedOnExit.Add(iFile);

			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = ExportUtilityFullFileName;
			processStartInfo.Arguments = string.Format(StringResources.hic(-1776041228), databaseName, tableName,
				oFile, MDBUserPwd, iFile);

			Process process;
			try
			{
				process = Process.Start(processStartInfo);

				// WaitForInputIdle throws for a process that has no message loop, and the catch
				// below turns that into a failure, so the utility has to be a windowed program.
				process.WaitForInputIdle();
				process.WaitForExit();
			}
			catch (System.Exception e)
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776041283), ExportUtilityFullFileName, e.Message));
				return false;
			}

			if (!File.Exists(iFile))
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040658), tableName, iFile));
				return false;
			}

			XmlDocument doc = new XmlDocument();
			// With XmlResolver null, the loaded status and output files resolve no external
			// resources.
			doc.XmlResolver = null;
			try
			{
				doc.Load(iFile);
			}
			catch (System.Exception e)
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040575), iFile, e.Message));
				return false;
			}

			XmlNode node = null;
			node = doc.SelectSingleNode(StringResources.hic(-1776040716));
			if (node == null)
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040747), tableName, iFile));
				return false;
			}

			// Any status text other than the expected value fails the table. When an error detail
			// node is present, its text is added to the protocol as well.
			if (node.InnerText != StringResources.hic(-1775816315))
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040172), tableName));

				node = doc.SelectSingleNode(StringResources.hic(-1776039987));
				if (node != null)
					ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040023), node.InnerText));

				return false;
			}

			doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(oFile);
			}
			catch (System.Exception e)
			{
				ProtocolText.AppendLine(string.Format(StringResources.hic(-1776040575), oFile, e.Message));
				return false;
			}

			// Every column is a string column added the first time its element appears. A row
			// without a given element leaves DBNull there, which GetString reads as an empty
			// string. A table with no rows has no columns. Row nodes are selected with the table
			// name in upper case.
			DataTable outputTable = new DataTable(tableName);
			DataRow outputTableRow = null;

			string tableUpper = tableName.ToUpper();
			foreach (XmlNode rowNode in doc.SelectNodes(string.Format(StringResources.hic(-1776040050), tableUpper)))
			{
				outputTableRow = outputTable.NewRow();
				foreach (XmlNode node2 in rowNode.ChildNodes)
				{
					if (!outputTable.Columns.Contains(node2.Name))
						outputTable.Columns.Add(node2.Name, typeof(string));
					outputTableRow[node2.Name] = node2.InnerText;
				}
				outputTable.Rows.Add(outputTableRow);
			}

			// DataTableCollection.Add throws on a name already in the set, so each table may be
			// exported only once per ImportAllSteps run.
			MDBDataset.Tables.Add(outputTable);

			return true;
		}

		/// <summary>
		/// A missing column gives an empty string, and DBNull also becomes empty through ToString,
		/// so callers never get null.
		/// </summary>
		private string GetString(DataRow row, string columnName)
		{
			if (row.Table.Columns.Contains(columnName))
			{
				return row[columnName].ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Empty or missing gives 0. Other text goes through XmlConvert, which uses the XML number
		/// form with a dot, so '12.50' gives 12.50 and '12,50' throws FormatException.
		/// </summary>
		private decimal GetDecimal(DataRow row, string columnName)
		{
			if (row.Table.Columns.Contains(columnName))
			{
				return string.IsNullOrEmpty(row[columnName].ToString()) ? 0 : XmlConvert.ToDecimal(row[columnName].ToString());
			}
			return 0;
		}

		/// <summary>
		/// Empty or missing gives 0. '42' gives 42, while text such as '4.0' throws
		/// FormatException.
		/// </summary>
		private int GetInt(DataRow row, string columnName)
		{
			if (row.Table.Columns.Contains(columnName))
			{
				return string.IsNullOrEmpty(row[columnName].ToString()) ? 0 : XmlConvert.ToInt32(row[columnName].ToString());
			}
			return 0;
		}

		/// <summary>
		/// XmlConvert accepts 'true', 'false', '1' and '0', with surrounding whitespace allowed.
		/// Empty or missing gives false, and any other text throws FormatException.
		/// </summary>
		private bool GetBool(DataRow row, string columnName)
		{
			if (row.Table.Columns.Contains(columnName))
			{
				return string.IsNullOrEmpty(row[columnName].ToString()) ? false : XmlConvert.ToBoolean(row[columnName].ToString());
			}
			return false;
		}

		/// <summary>
		/// Empty or missing gives MinDate. Otherwise the text is parsed in the XML date form and
		/// the result is expressed as local time.
		/// </summary>
		private System.DateTime GetDate(DataRow row, string columnName)
		{
			if (row.Table.Columns.Contains(columnName))
			{
				return string.IsNullOrEmpty(row[columnName].ToString()) ? SettingsContainer.DatabaseSettings.MinDate : XmlConvert.ToDateTime(row[columnName].ToString(), XmlDateTimeSerializationMode.Local);
			}
			return SettingsContainer.DatabaseSettings.MinDate;
		}

		#endregion

		#endregion

		/// <summary>
		/// When disposing, the protocol, the dataset and all five maps are cleared and set to null
		/// before the base class releases its own resources.
		/// </summary>
		protected override void ReleaseResources(bool disposing)
		{
			if (disposing)
			{
				if (ProtocolText != null)
				{
					ProtocolText.Clear();
					ProtocolText = null;
				}

				if (MDBDataset != null)
				{
					MDBDataset.Dispose();
					MDBDataset = null;
				}

				if (addressIds != null)
				{
					addressIds.Clear();
					addressIds = null;
				}
				if (offerNumbers != null)
				{
					offerNumbers.Clear();
					offerNumbers = null;
				}
				if (sheetIds != null)
				{
					sheetIds.Clear();
					sheetIds = null;
				}
				if (groupIds != null)
				{
					groupIds.Clear();
					groupIds = null;
				}
				if (priceListItemIds != null)
				{
					priceListItemIds.Clear();
					priceListItemIds = null;
				}
			}

			base.ReleaseResources(disposing);
		}
	}
}
