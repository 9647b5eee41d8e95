/*
 * Keeps one job's state: the data file path, the DataSet read from it, the first row of one named
 * table, the log lines and a status label. LoadFromXml must succeed before any row accessor is
 * used, since each one dereferences the stored row. Results go into that row through SaveValue,
 * which writes a message and sets a boolean column to false, or MarkDirty, which sets that column
 * to true. SaveToXml then writes the whole DataSet back to the same path.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

internal sealed class DataStore
{
	private Label statusLabel;

	private bool modified;

	private string key;

	private string filePath;

	private DataRow row;

	private DataSet dataSet;

	private List<string> lines;

	public DataStore(Label label)
	{
		statusLabel = label;
		SetLines(new List<string>());
	}

	public bool GetModified()
	{
		return modified;
	}

	/// <summary>
	/// Writes a fixed message into the row through SaveValue before setting the flag, so the row's
	/// boolean column is also reset to false; the form's cancel link calls this with true.
	/// </summary>
	public void SetModified(bool flag)
	{
		SaveValue(StringDecoder.DecodeString(1675568773));
		modified = flag;
	}

	public string GetKey()
	{
		return key;
	}

	public void SetKey(string cmd_line)
	{
		key = cmd_line;
	}

	public string GetTitle()
	{
		return GetRow()[StringDecoder.DecodeString(1675568718)].ToString();
	}

	public string GetValue()
	{
		return GetRow()[StringDecoder.DecodeString(1675568732)].ToString();
	}

	public string GetFilePath()
	{
		return filePath;
	}

	public void SetFilePath(string path)
	{
		filePath = path;
	}

	public DataRow GetRow()
	{
		return row;
	}

	public void SetRow(DataRow p)
	{
		row = p;
	}

	public DataSet GetDataSet()
	{
		return dataSet;
	}

	public void SetDataSet(DataSet ds)
	{
		dataSet = ds;
	}

	public List<string> GetLines()
	{
		return lines;
	}

	public void SetLines(List<string> lines_out)
	{
		lines = lines_out;
	}

	/// <summary>
	/// DoEvents handles pending window messages, so the label repaints and clicks are processed
	/// while a long job runs on the UI thread.
	/// </summary>
	public void ShowMessage(string str)
	{
		statusLabel.Text = str;
		Application.DoEvents();
	}

	public void SaveValue(string message)
	{
		GetRow().BeginEdit();
		GetRow()[StringDecoder.DecodeString(1675568757)] = message;
		GetRow()[StringDecoder.DecodeString(1675568650)] = false;
		GetRow().AcceptChanges();
	}

	public void MarkDirty()
	{
		GetRow().BeginEdit();
		GetRow()[StringDecoder.DecodeString(1675568650)] = true;
		GetRow().AcceptChanges();
	}

	/// <summary>
	/// Lines are joined with a separator placed only between entries: lines a and b give a,
	/// separator, b, and an empty list stores an empty string.
	/// </summary>
	public bool SaveToXml()
	{
		bool result = false;
		string text = string.Empty;
		foreach (string item in GetLines())
		{
			if (!string.IsNullOrEmpty(text))
			{
				text += StringDecoder.DecodeString(1675569364);
			}
			text += item;
		}
		GetRow().BeginEdit();
		GetRow()[StringDecoder.DecodeString(1675568661)] = text;
		GetRow().AcceptChanges();
		try
		{
			// A failed write makes the method return false.
			GetDataSet().WriteXml(GetFilePath(), XmlWriteMode.WriteSchema);
		}
		catch
		{
			return result;
		}
		return result = true;
	}

	/// <summary>
	/// Any failure while reading returns false, including a missing file, a missing table or a
	/// table with no rows; the path is passed to SqlConfig.Defaults only after the row is found.
	/// </summary>
	public bool LoadFromXml()
	{
		bool result = false;
		try
		{
			SetDataSet(new DataSet());
			GetDataSet().ReadXml(GetFilePath());
			SetRow(GetDataSet().Tables[StringDecoder.DecodeString(1675568690)].Rows[0]);
		}
		catch
		{
			return result;
		}
		SqlConfig.Defaults.SetDataFilePath(GetFilePath());
		return result = true;
	}
}
