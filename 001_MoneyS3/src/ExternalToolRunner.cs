/*
 * Starts an external executable under the configuration's source path and blocks until it exits.
 * The tool gets these arguments: the import definition, an auto-close choice, the log entry, the
 * subfolder, the database subfolder, the company and the file to import. Every failure is stored
 * as the row's message through SaveValue and makes RunTool return false. The store's lines and row
 * are shared with DataStore.SaveToXml, which later writes them out.
 */
using System;
using System.Diagnostics;
using System.IO;

internal sealed class ExternalToolRunner
{
	private DataStore dataStore;

	private ImportTask configuration;

	private string reportName;

	private string logEntry;

	private string userName;

	private bool autoClose;

	/// <summary>
	/// reportName is the file to import, userName the import definition it is imported by.
	/// </summary>
	public ExternalToolRunner(DataStore store, ImportTask task, string reportName, string userName, bool autoClose)
	{
		SetDataStore(store);
		SetConfiguration(task);
		SetReportName(reportName);
		SetUserName(userName);
		SetAutoClose(autoClose);
	}

	public DataStore GetDataStore()
	{
		return dataStore;
	}

	public void SetDataStore(DataStore store)
	{
		dataStore = store;
	}

	public ImportTask GetConfiguration()
	{
		return configuration;
	}

	public void SetConfiguration(ImportTask task)
	{
		configuration = task;
	}

	public string GetReportName()
	{
		return reportName;
	}

	public void SetReportName(string s)
	{
		reportName = s;
	}

	public string GetLogEntry()
	{
		return logEntry;
	}

	public void SetLogEntry(string s)
	{
		logEntry = s;
	}

	public string GetUserName()
	{
		return userName;
	}

	public void SetUserName(string s)
	{
		userName = s;
	}

	public bool GetAutoClose()
	{
		return autoClose;
	}

	public void SetAutoClose(bool value)
	{
		autoClose = value;
	}

	public bool RunTool()
	{
		bool result = false;
		// The executable path is the source path with a fixed suffix appended by plain string
		// concatenation; when that file is missing, a message naming it goes to the row and
		// nothing is logged.
		string text = GetConfiguration().SourcePath() + StringDecoder.DecodeString(1675568578);
		if (!File.Exists(text))
		{
			GetDataStore().SaveValue(string.Format(StringDecoder.DecodeString(1675568594), text));
			return result;
		}
		// The log entry is added to the store's lines before the tool starts, so SaveToXml keeps
		// it even when starting or waiting fails.
		SetLogEntry(string.Format(StringDecoder.DecodeString(1675568429), GetReportName()));
		GetDataStore().GetLines().Add(GetLogEntry());
		ProcessStartInfo processStartInfo = new ProcessStartInfo();
		processStartInfo.FileName = text;
		processStartInfo.Arguments = string.Format(StringDecoder.DecodeString(1675568321), GetUserName(), GetAutoClose() ? StringDecoder.DecodeString(1675568278) : StringDecoder.DecodeString(1675568270), GetLogEntry(), GetConfiguration().Subfolder(), GetConfiguration().DatabaseSubfolder(), GetConfiguration().Company(), GetReportName());
		try
		{
			// Any exception from starting or waiting is caught and stored with the executable path
			// and its message, and the method returns false.
			Process process = Process.Start(processStartInfo);
			process.WaitForInputIdle();
			process.WaitForExit();
		}
		catch (Exception ex)
		{
			GetDataStore().SaveValue(string.Format(StringDecoder.DecodeString(1675568286), processStartInfo.FileName, Environment.NewLine + Environment.NewLine + ex.Message));
			return result;
		}
		return result = true;
	}
}
