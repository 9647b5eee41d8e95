/*
 * Holds the program-wide state that the rest of the code reaches through one instance: paths and
 * version read from the running assembly, the session objects, exit clean-up and message boxes.
 * The constructor sets the paths first, then creates the session objects, then hooks the exit
 * handler, so anything built in CreateSession finds the paths already set. Files, directories and
 * an optional process registered during the run are handled once, when Windows Forms raises
 * ApplicationExit. The many message methods are aliases for three kinds of box: information,
 * warning and error. Each is captioned with the program name unless a caption is passed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The running program: its paths and version, the connection, the logged-in user, the open
/// agenda with its settings, the licence, an unattended job, the progress window and the message
/// boxes. Bootstrap creates one instance and hands it to the main window.
/// </summary>
internal sealed partial class MainApplication
{
    public MainApplication()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        this.ProgramName = assembly.GetName().Name;
        Version version = assembly.GetName().Version;
        this.ProgramVersion = version.ToString();
        this.ProgramHumanVersion = string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        // The build date is the last write time of the assembly file, with the time of day cut
        // off.
        this.ProgramBuildDate = File.GetLastWriteTime(assembly.Location).Date;
        this.ProgramPath = SettingsContainer.DatabaseSettings.AddTrailingSeparator(AppDomain.CurrentDomain.BaseDirectory);
        this.ProgramSetupPath = this.ProgramPath;
        // The help file name is concatenated straight onto ProgramPath, so that path has to end in
        // a separator.
        this.ProgramHelpFile = this.ProgramPath + this.ProgramName + ".chm";

        // Settings, logs and the last-connect file live in a per-user folder named after the
        // program under roaming application data. Temporary files go to a folder of the same name
        // under the system temp path. CreateDirectory does nothing when the folder exists, and the
        // Logs folder itself is not created here.
        string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.ProgramName);
        this.TempPath = Path.Combine(Path.GetTempPath(), this.ProgramName);
        this.AutomaticLogsPath = Path.Combine(dataPath, "Logs");
        this.UserSettingsFileName = Path.Combine(dataPath, this.ProgramName + ".ini");
        this.LastConnectToProgramInformationFileName = Path.Combine(dataPath, "LastConnect.txt");
        Directory.CreateDirectory(dataPath);
        Directory.CreateDirectory(this.TempPath);

        this.FilesToDeletedOnExit = new List<string>();
        this.DirectoriesToDeletedOnExit = new List<string>();
        // An empty delegate lets callers invoke the refresh without a null check before the main
        // window assigns its own.
        this.RefreshMainFormVisualItems = delegate { };

        // Runs after all paths are set, so the objects it builds can read them from this instance.
        this.CreateSession();

        // Exit tasks run however the message loop ends, including through ProgramEnd.
        Application.ApplicationExit += delegate { this.RunExitTasks(); };
    }

    #region Program
    public string ProgramName { get; private set; }
    public string ProgramVersion { get; private set; }
    public string ProgramHumanVersion { get; private set; }
    public DateTime ProgramBuildDate { get; private set; }
    public string ProgramPath { get; private set; }
    public string ProgramSetupPath { get; private set; }
    public string ProgramHelpFile { get; private set; }
    public string TempPath { get; private set; }
    public string AutomaticLogsPath { get; private set; }
    public string UserSettingsFileName { get; private set; }
    public string LastConnectToProgramInformationFileName { get; private set; }

    /// <summary>Service mode shows the tools meant for support only.</summary>
    public bool ServiceMode { get; set; }
    public bool FirstRun { get; set; }

    public string DocumentSharedFolderPath { get; set; }

    public bool ExistsDocumentSharedFolderPath
    {
        // A null or empty path gives false without touching the disk; otherwise the folder must
        // exist at the moment of the call.
        get { return !string.IsNullOrEmpty(this.DocumentSharedFolderPath) && Directory.Exists(this.DocumentSharedFolderPath); }
    }

    public List<string> FilesToDeletedOnExit { get; private set; }
    public List<string> DirectoriesToDeletedOnExit { get; private set; }
    public ProcessStartInfo ProcessBeforeExit { get; set; }
    public bool RunProcessBeforeExit { get; set; }

    /// <summary>Set by the main window; redraws its menus and captions after a login or agenda change.</summary>
    public MethodInvoker RefreshMainFormVisualItems { get; set; }

    /// <summary>Raised by the progress window's cancel link; long operations poll it.</summary>
    public bool CancelFlag { get; set; }
    public ProgressBar ProgressWindowProgress { get; set; }
    public Label ProgressWindowMainTextLabel { get; set; }

    public void ProgramEnd()
    {
        // Raises ApplicationExit, which runs RunExitTasks through the handler hooked in the
        // constructor.
        Application.Exit();
    }

    /// <summary>Creates the connection settings, the user settings store and the licence manager.</summary>
    partial void CreateSession();

    /// <summary>Closes the progress window.</summary>
    partial void CloseProgressWindow();

    private void RunExitTasks()
    {
        this.CloseProgressWindow();
        // Each deletion swallows its own exception, so a locked or already removed file does not
        // stop the rest of the list.
        foreach (string file in this.FilesToDeletedOnExit)
        {
            try { File.Delete(file); }
            catch { }
        }
        foreach (string directory in this.DirectoriesToDeletedOnExit)
        {
            // Directories are deleted recursively, together with their contents.
            try { Directory.Delete(directory, true); }
            catch { }
        }
        // The process starts last, after the clean-up, and only when both the flag and the start
        // info are set.
        if (this.RunProcessBeforeExit && this.ProcessBeforeExit != null)
        {
            Process.Start(this.ProcessBeforeExit);
        }
    }
    #endregion

    #region Messages
    /// <summary>
    /// Every other message method ends here. The returned DialogResult only tells something to
    /// callers that pass buttons other than OK.
    /// </summary>
    public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    public DialogResult ShowMessage(string text)
    {
        return this.ShowMessage(text, this.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public void ShowErrorMessage(string text)
    {
        this.ShowMessage(text, this.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public void ShowWarningMessage(string text)
    {
        this.ShowMessage(text, this.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Information aliases: an OK box with the information icon and the program name as caption.
    /// </summary>
    public void ShowInfoMessage(string text) { this.ShowMessage(text); }
    public void ShowInfo(string text) { this.ShowMessage(text); }
    public void MessageBoxInformation(string text) { this.ShowMessage(text); }
    public DialogResult ShowForm(string text) { return this.ShowMessage(text); }
    public void ProcessInfoMessage(string text) { this.ShowMessage(text); }
    public void AppMessageShow(string text) { this.ShowMessage(text); }

    public DialogResult ProcessInfoMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return this.ShowMessage(text, caption, buttons, icon); }
    public DialogResult AppMessageShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return this.ShowMessage(text, caption, buttons, icon); }

    public void ShowWarning(string text) { this.ShowWarningMessage(text); }
    public void Warning(string text) { this.ShowWarningMessage(text); }
    public void PermissionWarningMessage(string text) { this.ShowWarningMessage(text); }

    /// <summary>
    /// Error aliases. MyMsgBox and one-argument AppMessage show the error icon, while one-argument
    /// AppMessageShow shows an information box.
    /// </summary>
    public void ShowError(string text) { this.ShowErrorMessage(text); }
    public void ProcessErrorMessage(string text) { this.ShowErrorMessage(text); }
    public void UserErrorMessage(string text) { this.ShowErrorMessage(text); }
    public void GUIMessageError(string text) { this.ShowErrorMessage(text); }
    public void GUIMessageBoxError(string text) { this.ShowErrorMessage(text); }
    public void MessageBoxError(string text) { this.ShowErrorMessage(text); }
    public void MyMsgBox(string text) { this.ShowErrorMessage(text); }
    public void AppMessage(string text) { this.ShowErrorMessage(text); }
    #endregion
}
