/*
 * Shows program, database and licence details of the running application, all read through
 * BaseObject cast to AgendaObjectEditor. LoadFromObject fills the fixed labels and toolbar once
 * and then calls RefreshInfo, which rewrites only the licence-dependent labels. The renew and load
 * buttons run a licence action on LicenceInfo and call RefreshInfo again, so the labels follow the
 * new licence state. Printing hands GetLicenceProtocol to ReportPrintManager as its dataset
 * callback. The diagnostic link builds its protocol from the label texts that LoadFromObject set,
 * and the add-on link turns LicenceAddCode into a message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Data;
using DevExpress.XtraGrid;
using valdatra;

using Microsoft.Win32;

internal sealed partial class LicenceDialog : BaseEditForm
{
	/// <summary>
	/// ctor
	/// </summary>
	public LicenceDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Every member access here goes through "BaseObject as AgendaObjectEditor". If BaseObject is
	/// another type, the cast yields null and the first access throws NullReferenceException.
	/// </summary>
	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		
		_tabControl.Visible = false;
		tsbClose.Text = valdatra.FrmMenu.ZavritOkno;
		
		tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		tsbHelp.Text = valdatra.FrmMenu.Napoveda;
		tsbHelp.Visible = true;

		_lblProgramName.Text = (BaseObject as AgendaObjectEditor).BaseApplication.ProgramName;
		_lblVersion.Text = string.Format(valdatra.CommonRes.KVerze, (BaseObject as AgendaObjectEditor).BaseApplication.ProgramHumanVersion);
		// A Local connection shows the file-based server text and the user profile folder. Any
		// other ConnectType shows the server text and SQLServer.ServerName.
		_lblMSSQLServer.Text = ((BaseObject as AgendaObjectEditor).BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Local ? valdatra.CommonRes.KSQLServerFile : valdatra.CommonRes.KSQLServer);
		_lblNetwork.Text = ((BaseObject as AgendaObjectEditor).BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.Local ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : (BaseObject as AgendaObjectEditor).BaseApplication.SQLServer.ServerName);

		// RefreshInfo is the same routine the renew and load buttons call after changing the
		// licence, so the first display and later refreshes stay identical.
		RefreshInfo();

		InitControls(Controls);

		DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	/// <summary>
	/// The licence group panel is visible only when LicenceStatus is Registered. The variant switch
	/// has no default, so a variant other than Lite, Profi or Premium leaves _lblLicence with its
	/// earlier text ("..." on the first call).
	/// </summary>
	private void RefreshInfo()
	{
		// nazev firmy
		_lblCompanyName.Text = (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceRegUserName;
		
		// firemni licence
		gbLicenceGroup.Visible = (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceStatus == LicenceStatusType.Registered;
		
		// typ licence
		switch ((BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceVariant)
		{
			case LicenceVariantType.Lite:
				_lblLicence.Text = valdatra.CommonRes._B_Business_vydani_;
				break;
			
			case LicenceVariantType.Profi:
				_lblLicence.Text = valdatra.CommonRes._B_Enterprise_vydani_;
				break;
			
			case LicenceVariantType.Premium:
				_lblLicence.Text = valdatra.CommonRes._B_Enterprise_Plus_;
				break;
		}
		
		// pocet licenci
		_LblPocetuzivatelu.Text = (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceNumberOfLicenses.ToString();

		// licence platna do
		bool licInvalid = (DateTime.Now.Date > (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceExpirationDate);
		
		// Expiry counts only after the day has passed. With today the 10th, an expiration date of
		// the 10th gives green and one of the 9th gives red.
		_lblLicencePlatnostDo.ForeColor = (licInvalid ? Color.Red : Color.Green);

		// Subscription licences pick between two messages depending on expiry. Non-subscription
		// licences always show the same message with the date, and only the colour tells whether
		// it has expired.
		if ((BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceSubscription)
		{
			_valLicencePlatnaDo.Text = valdatra.CommonRes._B_Licence_se_automaticky_obnovuje_;
			if (licInvalid)
			{
				_lblLicencePlatnostDo.Text = string.Format(valdatra.CommonRes._B_Lic_platnost_vyprsela_15_2011, (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceExpirationDate.ToShortDateString());
			}
			else
				_lblLicencePlatnostDo.Text = string.Format(valdatra.CommonRes._LicenceExpired, (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceExpirationDate.ToShortDateString());
		}
		else
		{
			_valLicencePlatnaDo.Text = valdatra.CommonRes._Licence_do;
			_lblLicencePlatnostDo.Text = string.Format(valdatra.CommonRes._Platnost_licence_je_uplynula, (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceExpirationDate.ToShortDateString());
		}
		
		// datum posledniho spusteni
		DateTime lastRunDate = ((BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LastRunDate < DateTime.Now.Date ? DateTime.Now.Date : (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LastRunDate);
		// The shown date is never earlier than today. A LastRunDate of yesterday is displayed as
		// today, while a later date is kept.
		_lblSpustenLicence.Text = string.Format(valdatra.CommonRes._Datum_posledniho_spusteni_programu, lastRunDate.ToShortDateString());
	}

	/// <summary>
	/// The manager gets an empty id list and takes its data from GetLicenceProtocol through the
	/// handler. The using block disposes it once the settings dialog returns.
	/// </summary>
	private void PrintLicence()
	{
		this.Cursor = Cursors.WaitCursor;
		using (ReportPrintManager ad = new ReportPrintManager((BaseObject as AgendaObjectEditor).BaseApplication, PrintReportTypeEnum.Protokol, PrintSourceTypeEnum.Card, new List<Guid>(), null))
		{
			ad.UseSheetSelector = false;
			ad.GetPrintReportDataset = new ReportPrintManager.DatasetLoadHandler(GetLicenceProtocol);
			ad.ConfirmSettingsDialog();
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Ignores the record ids, source, report and sheet types and always returns true. The dataset
	/// holds the partner table from GetTableForPrintPartner plus "XL_Licence", whose name matches
	/// TableNameForRecordCount.
	/// </summary>
	private bool GetLicenceProtocol(ref List<Guid> recordIds, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet report, out string tableName, PrintSheetTypeEnum sheetType, ref List<Guid> selectedRowIds, out ReportMailSettings dataTableToPrint)
	{
		tableName = string.Empty;

		dataTableToPrint = new ReportMailSettings((BaseObject as AgendaObjectEditor).BaseApplication);
		dataTableToPrint.TableNameForRecordCount = "XL_Licence";

		// create dataset
		report = new DataSet("LicenceProtocol");

		// add firm info for print
		report.Tables.Add((BaseObject as AgendaObjectEditor).BaseApplication.GetTableForPrintPartner());

		// licence protocol table
		DataTable dt = new DataTable("XL_Licence");
		
		dt.Columns.Add("Id", typeof(Guid));
		dt.Columns.Add("licence", typeof(string));

		report.Tables.Add(dt);

		DataRow dr = dt.NewRow();
		dr["Id"] = Guid.NewGuid();
		// The text file path comes from formatting ControlLicZpravy with ProgramPath and is
		// decoded as code page 1250. File.ReadAllText throws if the file is missing.
		dr["licence"] = File.ReadAllText(string.Format(valdatra.FrmMenu.ControlLicZpravy, (BaseObject as AgendaObjectEditor).BaseApplication.ProgramPath), System.Text.Encoding.GetEncoding(1250));
		dt.Rows.Add(dr);

		return true;
	}

	protected override void ShowHelp()
	{
		base.ShowHelp();

		Help.ShowHelp(this, (BaseObject as AgendaObjectEditor).BaseApplication.ProgramHelpFile, (valdatra.FrmMenu.Muj_profil));
	}

	private void lblLicence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowLicence();
	}

	private void ShowLicence()
	{
		this.Cursor = Cursors.WaitCursor;
		// Opens, via the shell's default handler, an address built from ProgramName and
		// ProgramHumanVersion.
		Process.Start(string.Format("http://www.vendor.example/web/admin/programy/{0}/Licence_{1}.html", (BaseObject as AgendaObjectEditor).BaseApplication.ProgramName, (BaseObject as AgendaObjectEditor).BaseApplication.ProgramHumanVersion));
		this.Cursor = Cursors.Default;
	}

	private void lnkNewLicenceSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		LicenceNewSupport();
	}

	private void LicenceNewSupport()
	{
		this.Cursor = Cursors.WaitCursor;
		Process.Start("https://www.vendor.example/web/podpora-b2b/");
		this.Cursor = Cursors.Default;
	}

	private void bPrintLicence_Click(object sender, EventArgs e)
	{
		PrintLicence();
	}

	private void bRenewLicence_Click(object sender, EventArgs e)
	{
		RefreshAllLicences();
	}

	/// <summary>
	/// Whatever the licence action changes in LicenceInfo, RefreshInfo then redraws the labels from
	/// it. ChangeToNewLicence follows the same pattern.
	/// </summary>
	private void RefreshAllLicences()
	{
		(BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.ProcessLicenceAction(LicenceActionTypeEnum.RefreshCurrentLicence);
		
		// obnovit info
		RefreshInfo();
	}

	private void bLoadLicence_Click(object sender, EventArgs e)
	{
		ChangeToNewLicence();
	}

	private void ChangeToNewLicence()
	{
		(BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.ProcessLicenceAction(LicenceActionTypeEnum.ChangeNewLicence);
		
		// obnovit info
		RefreshInfo();
	}

	private void lnkCreateProtocol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		CreateSystemProtocol();
	}

	private void CreateSystemProtocol()
	{
		StringBuilder res = new StringBuilder();
		
		// system info
		res.AppendLine(_lblProgramName.Text);
		res.AppendLine(_lblVersion.Text);
		res.AppendLine(_lblMSSQLServer.Text);

		// sql server version
		try
		{
			object result = SettingsContainer.DatabaseSettings.ExecuteSingleValueSQL("SELECT @@VERSION", (BaseObject as AgendaObjectEditor).BaseApplication.SQLServer.SystemConnection, null);
			if (result != null)
			{
				res.AppendLine(result.ToString());
			}
		}
		catch
		{
		}
		
		Guid gg = Guid.NewGuid();
		// The new Guid makes each file name in TempPath unique. The path is added to
		// FilesToDeletedOnExit before writing, so it is listed even when writing or opening fails;
		// those failures are silently ignored.
		string logf = string.Format("{0}\\Diagnostika_Win_{1}.xls", (BaseObject as AgendaObjectEditor).BaseApplication.TempPath, gg.ToString());
		(BaseObject as AgendaObjectEditor).BaseApplication.FilesToDeletedOnExit.Add(logf);
		
		try
		{
			File.WriteAllText(logf, res.ToString());

			SettingsContainer.DatabaseSettings.OpenFileInApp(logf, true, (BaseObject as AgendaObjectEditor).BaseApplication);
		}
		catch
		{
		}
	}

	private void _lblAdditionalLicence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		ShowAditionalLicencesInfo();
	}

	/// <summary>
	/// Takes the text after the first '#', splits it on '&gt;', skips empty pieces and drops the
	/// first character of each piece. For "AB#x1&gt;y2&gt;z7" this gives codes "1", "2" and "7":
	/// two known extension lines and one "not defined" line naming 7.
	/// </summary>
	private void ShowAditionalLicencesInfo()
	{
		string xx = (BaseObject as AgendaObjectEditor).BaseApplication.LicenceInfo.LicenceAddCode;
		StringBuilder sb = new StringBuilder();
		
		// act extra licences from licence code
		int i = xx.IndexOf('#');
		if (i != -1)
		{
			string cv = xx.Substring(i + 1);
			foreach (string c in cv.Split(new char[] { '>' }))
			{
				if (!string.IsNullOrEmpty(c))
				{
					string ac = c.Substring(1);
					
					switch (ac)
					{
						case "1": // Elektronicka komunikace
							sb.AppendLine(valdatra.CommonRes._Rozsireni_licence__Elektronicka_komunikace_012011);
							break;
							
						case "2":
							sb.AppendLine(valdatra.CommonRes._Rozsireni_licence__Pokladni_fce_a_Bankovnictvi_012011);
							break;

						default:
							sb.AppendLine(string.Format(valdatra.CommonRes._Doplnek_verze__0___neni_v_systemu_definovan, ac));
							break;

					}
				}
			}
		}
		
		// The builder stays empty when there is no '#' or nothing but separators follows it, and
		// the user then gets the "no extensions" warning.
		if (sb.Length == 0)
			(BaseObject as AgendaObjectEditor).BaseApplication.ShowWarningMessage(valdatra.CommonRes.__Licence_neobsahuje__0__rozsireni);
		else
			(BaseObject as AgendaObjectEditor).BaseApplication.ShowWarningMessage((valdatra.CommonRes.__Vase_licence_obsahuje__1__nasledujici_rozsireni) + Environment.NewLine + sb.ToString());
	}

}
