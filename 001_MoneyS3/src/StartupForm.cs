using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed partial class StartupForm : Form
{
	private DataStore dataStore;

	private System.ComponentModel.IContainer components;

	private Timer timer;

	private Label statusLabel;

	private LinkLabel linkLabel;

	[DllImport("user32.dll")]
	public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);

	[DllImport("user32.dll")]
	public static extern bool SetForegroundWindow(IntPtr hWnd);

	[DllImport("User32.dll")]
	private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

	public StartupForm()
	{
		InitializeComponent();
		dataStore = new DataStore(statusLabel);
		// If startup checks fail the process exits at once, before the timer is enabled, so no
		// timed work ever runs.
		if (!CheckStartArguments())
		{
			Environment.Exit(0);
		}
		// The timer starts only after the data store exists, because timed work reports status
		// through it.
		timer.Enabled = true;
	}

	/// <summary>
	/// Column of the data file's first row that names the job: the name of an ImportTask step.
	/// </summary>
	private const string JobColumn = "Job";

	/// <summary>
	/// Column (int, DataExchangeTypeEnum) read by the export job: Client skips the database steps.
	/// </summary>
	private const string ExchangeTypeColumn = "ExchangeType";

	/// <summary>
	/// Builds the form: a status label for the progress texts, a link that cancels the job and the
	/// timer that starts it once the form is shown.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		timer = new Timer(components);
		statusLabel = new Label();
		linkLabel = new LinkLabel();
		SuspendLayout();
		timer.Interval = 100;
		timer.Tick += timer_Tick;
		statusLabel.Name = "statusLabel";
		statusLabel.Location = new System.Drawing.Point(12, 12);
		statusLabel.Size = new System.Drawing.Size(360, 40);
		linkLabel.Name = "linkLabel";
		linkLabel.Text = linkLabel.Name;
		linkLabel.AutoSize = true;
		linkLabel.Location = new System.Drawing.Point(12, 60);
		linkLabel.LinkClicked += linkLabel_LinkClicked;
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(384, 90);
		Controls.Add(statusLabel);
		Controls.Add(linkLabel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "StartupForm";
		StartPosition = FormStartPosition.CenterScreen;
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Start checks: the command line gives the data file and the prefix for temporary files, and
	/// the data file must load.
	/// </summary>
	private bool CheckStartArguments()
	{
		string[] args = Environment.GetCommandLineArgs();
		if (args.Length < 3)
		{
			return false;
		}
		dataStore.SetFilePath(args[1]);
		dataStore.SetKey(args[2]);
		return dataStore.LoadFromXml();
	}

	/// <summary>
	/// Runs the data file's job once and closes.
	/// </summary>
	private void timer_Tick(object sender, EventArgs e)
	{
		timer.Enabled = false;
		RunJob(dataStore);
		Close();
	}

	/// <summary>
	/// Runs the job and writes the result back into the data file: a job that succeeds is marked
	/// done (also the ones that only check); a job that throws ends like a failed step, its message
	/// in the row.
	/// </summary>
	internal static void RunJob(DataStore store)
	{
		try
		{
			if (RunSteps(store))
			{
				store.MarkDirty();
			}
		}
		catch (Exception ex)
		{
			store.SaveValue(ex.Message);
		}
		store.SaveToXml();
	}

	/// <summary>
	/// Runs the job named in the row with the steps it needs first: the folder settings, the
	/// database check and, for items and the price list, the session. An unknown job name is
	/// stored as the row's message.
	/// </summary>
	private static bool RunSteps(DataStore store)
	{
		ImportTask task = new ImportTask();
		task.Context(store);
		string job = store.GetRow()[JobColumn].ToString();
		switch (job)
		{
			case nameof(ImportTask.DetectInstallation):
				return task.DetectInstallation();
			case nameof(ImportTask.WriteHelpText):
				return task.WriteHelpText();
			case nameof(ImportTask.WriteEmptyNote):
				return task.WriteEmptyNote();
			case nameof(ImportTask.LoadSettings):
				return task.LoadSettings(true);
			case nameof(ImportTask.ImportProfiles):
				return task.LoadSettings(false) && task.ImportProfiles();
			case nameof(ImportTask.CheckDatabaseAccess):
				return task.LoadSettings(true) && task.CheckDatabaseAccess();
			case nameof(ImportTask.OpenSession):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.OpenSession();
			case nameof(ImportTask.ImportIndexEntries):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.ImportIndexEntries();
			case nameof(ImportTask.ImportContacts):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.ImportContacts();
			case nameof(ImportTask.ImportDocumentLinks):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.ImportDocumentLinks();
			case nameof(ImportTask.ImportDocuments):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.ImportDocuments();
			case nameof(ImportTask.ImportItems):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.OpenSession() && task.ImportItems();
			case nameof(ImportTask.ImportPriceList):
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.OpenSession() && task.ImportPriceList();
			case nameof(ImportTask.RunImport):
				task.Skipped((erpexchange.DataExchangeTypeEnum)store.GetRow()[ExchangeTypeColumn] == erpexchange.DataExchangeTypeEnum.Client);
				return task.LoadSettings(true) && task.CheckDatabaseAccess() && task.RunImport();
		}
		store.SaveValue(job);
		return false;
	}

	/// <summary>
	/// Cancels the running job: the loops check this flag.
	/// </summary>
	private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		dataStore.SetModified(true);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
