using System;
using System.Windows.Forms;

internal static class Program
{
	/// <summary>
	/// MoneyS3.exe &lt;data file&gt; &lt;prefix for temporary files&gt;: runs the data file's job and
	/// writes the result into it (StartupForm).
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new StartupForm());
	}
}
