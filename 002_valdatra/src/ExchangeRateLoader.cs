/*
 * Downloads a daily exchange-rate list as XML, parses it into an in-memory table of code, quantity
 * and rate, then answers single-currency lookups or writes rates into stored currency records.
 * Each public operation first calls RefreshTodayAsync, which clears and refills ExchangeRateTable
 * for today's date, so results come from a fresh download each time. Outcomes are reported through
 * the Result properties, ErrorMessage and a bool return value, and Dispose releases the table and
 * the web client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Cache;
using System.Threading.Tasks;
using System.Xml;

internal sealed class ExchangeRateLoader : IDisposable
{
	// Flag: Has Dispose already been called?
	private bool disposed = false;

	/// <summary>
	/// Replaced on every download; only the latest instance is held and disposed.
	/// </summary>
	private System.Net.WebClient _WebClient;

	public ExchangeRateLoader(MainApplication p_Application)
	{
		BaseApplication = p_Application;
		InitializeRateTable();
	}

	// Input
	public MainApplication BaseApplication { get; set; }

	public DataTable ExchangeRateTable { get; set; }
	// Output
	public int ResultMnozstvi { get; set; }
	public decimal ResultKurz { get; set; }
	public DateTime ResultDatumListku { get; set; }
	/// <summary>
	/// Set on a failed download or lookup and not reset by later successful calls.
	/// </summary>
	public string ErrorMessage { get; private set; }

	public async Task<bool> TryGetRateAsync(string p_DeviseKod)
	{
		bool result = false;

		// When the download or lookup fails, these defaults of 1 and 1 are what remains.
		ResultMnozstvi = 1;
		ResultKurz = 1m;

		if (!await RefreshTodayAsync())
		{
			return result;
		}

		// The filter text comes from a formatted resource string, and only the first matching row
		// is used.
		DataRow[] rows = ExchangeRateTable.Select(string.Format(StringResources.GetString(-1775943310), p_DeviseKod));
		if (rows.Length == 0)
		{
			ErrorMessage = string.Format(StringResources.GetString(-1775943328), p_DeviseKod);
		}
		else
		{
			// These casts rely on the int and decimal column types set in InitializeRateTable.
			ResultMnozstvi = (int)rows[0]["Mnozstvi"];
			ResultKurz = (decimal)rows[0]["Kurz"];
			result = true;
		}

		return result;
	}

	public async Task<bool> UpdateAllRatesAsync()
	{
		// An empty list tells UpdateRatesAsync to update every currency.
		return await UpdateRatesAsync(new List<Guid>());
	}

	public async Task<bool> UpdateRatesAsync(List<Guid> p_CurrencyIDs)
	{
		bool result = false;

		if (!await RefreshTodayAsync())
		{
			return result;
		}

		if (p_CurrencyIDs.Count > 0)
		{
			foreach (Guid actCurrencyID in p_CurrencyIDs)
			{
				UpdateCurrency(actCurrencyID);
			}
		}
		else
		{
			// An empty list makes this branch read every ID from KurzovniListek.
			foreach (DataRow actRow in SettingsContainer.DatabaseSettings.GetDataTable(
				"SELECT ID FROM KurzovniListek",
				BaseApplication.SQLServer.AgendaConnection).Rows)
			{
				UpdateCurrency((Guid)actRow["ID"]);
			}
		}

		// Returns true even when some currencies were missing or had no rate in the list, because
		// UpdateCurrency skips those without saving.
		result = true;
		return result;
	}

	private void UpdateCurrency(Guid p_CurrencyID)
	{
		using (CurrencyRecord vRecord = new CurrencyRecord(BaseApplication))
		{
			if (vRecord.LoadById(p_CurrencyID))
			{
				DataRow[] rows = ExchangeRateTable.Select(string.Format(StringResources.GetString(-1775943310), vRecord.Kod));
				if (rows.Length > 0)
				{
					vRecord.Mnozstvi = (int)rows[0]["Mnozstvi"];
					vRecord.Kurz = (decimal)rows[0]["Kurz"];
					vRecord.Save();
				}
			}
		}
	}

	private async Task<bool> RefreshTodayAsync()
	{
		// Only the local date part is used.
		return await DownloadRatesAsync(DateTime.Now.Date);
	}

	private async Task<bool> DownloadRatesAsync(DateTime p_Date)
	{
		bool result = false;

		// Clearing first means a failed download leaves the table empty. ResultDatumListku stays
		// at MinDate if the XML carries no date.
		ExchangeRateTable.Rows.Clear();
		ExchangeRateTable.AcceptChanges();
		ResultDatumListku = SettingsContainer.DatabaseSettings.MinDate;

		_WebClient = new System.Net.WebClient();
		RequestCachePolicy cachePolicy = new RequestCachePolicy(RequestCacheLevel.Reload);
		_WebClient.CachePolicy = cachePolicy;
		// This is a process-wide setting and applies to later connections too.
		ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

		try
		{
			string xmlText = await _WebClient.DownloadStringTaskAsync(new Uri(string.Format(
				StringResources.GetString(-1775935531),
				p_Date.ToString(StringResources.GetString(-1775814927)))));

			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(xmlText);

			XmlAttribute attribute = null;
			XmlNode node = xmlDocument.SelectSingleNode(StringResources.GetString(-1775935896));
			if (node != null)
			{
				attribute = node.Attributes[StringResources.GetString(-1775935908)];
				if (attribute != null)
				{
					ResultDatumListku = Convert.ToDateTime(attribute.Value, CultureInfo.GetCultureInfo(StringResources.GetString(-1775935936)));
				}
			}

			// A row is added only when all three attributes exist; a node missing any of them is
			// skipped and its NewRow is discarded.
			foreach (XmlNode rateNode in xmlDocument.SelectNodes(StringResources.GetString(-1775935948)))
			{
				DataRow row = ExchangeRateTable.NewRow();
				attribute = rateNode.Attributes[StringResources.GetString(-1775935958)];
				if (attribute != null)
				{
					row["DeviseKod"] = attribute.Value;
					attribute = rateNode.Attributes[StringResources.GetString(-1775935984)];
					if (attribute != null)
					{
						// The string is converted to the int column type, so a non-numeric value
						// throws and ends up in the catch block.
						row["Mnozstvi"] = attribute.Value;
						attribute = rateNode.Attributes[StringResources.GetString(-1775935758)];
						if (attribute != null)
						{
							row["Kurz"] = Convert.ToDecimal(attribute.Value, CultureInfo.GetCultureInfo(StringResources.GetString(-1775935936)));
							ExchangeRateTable.Rows.Add(row);
							ExchangeRateTable.AcceptChanges();
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Network, XML and conversion errors all end here with false, and rows added before
			// the failure stay in the table.
			ErrorMessage = string.Format(StringResources.GetString(-1775935751), ex.Message);
			return result;
		}

		result = true;
		return result;
	}

	private void InitializeRateTable()
	{
		ExchangeRateTable = new DataTable();
		ExchangeRateTable.Columns.Add("DeviseKod", typeof(string));
		ExchangeRateTable.Columns.Add("Mnozstvi", typeof(int));
		ExchangeRateTable.Columns.Add("Kurz", typeof(decimal));
	}

	public void Dispose()
	{
		ReleaseResources(disposing: true);
		GC.SuppressFinalize(this);
	}

	protected void ReleaseResources(bool disposing)
	{
		// Makes repeated Dispose calls do nothing.
		if (disposed)
			return;

		if (disposing)
		{
			if (ExchangeRateTable != null)
			{
				ExchangeRateTable.Clear();
				ExchangeRateTable.Dispose();
				ExchangeRateTable = null;
			}

			if (_WebClient != null)
			{
				// Cancels any pending download before the client is disposed.
				_WebClient.CancelAsync();
				_WebClient.Dispose();
				_WebClient = null;
			}
		}

		disposed = true;
	}
}
