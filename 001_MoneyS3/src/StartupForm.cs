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
		ed();
		dataStore = new DataStore(statusLabel);
		// If startup checks fail the process exits at once, before the timer is enabled, so no
		// timed work ever runs.
		if (!js())
		{
			Environment.Exit(0);
		}
		// The timer starts only after the data store exists, because timed work reports status
		// through it.
		timer.Enabled = true;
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
