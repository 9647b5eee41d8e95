/*
 * Holds product filter criteria read from and written to a settings XML string, and turns the
 * enabled ones into filter expressions. Most criteria have a Use flag that enables them, a value,
 * a Negace flag passed as the negation argument and a Cast flag passed as the last BuildComparison
 * argument. CanSave loads the XML, shows the filter settings form bound to this object, and writes
 * back to XML only after OK. OnSettingsChanged rebuilds ExpressionList from scratch, adding at
 * most one entry per enabled criterion in a fixed order.
 */
using System.Windows.Forms;
using valdatra;

internal sealed class ProductFilterSettings : SettingsBase
{
	/// <summary>
	/// The XML is only stored here; CanSave calls LoadFromXml before the properties are shown for
	/// editing.
	/// </summary>
	public ProductFilterSettings(MainApplication objApp, string strSettingsXml)
	{
		BaseApplication = objApp;
		SettingsXMLString = strSettingsXml;
	}

	[PersistentAttribute2]
	public bool UsePopis { get; set; }

	[PersistentAttribute2]
	public string Popis { get; set; }

	[PersistentAttribute2]
	public bool PopisCast { get; set; }

	[PersistentAttribute2]
	public bool PopisNegace { get; set; }

	[PersistentAttribute2]
	public bool UseKatalog { get; set; }

	[PersistentAttribute2]
	public string Katalog { get; set; }

	[PersistentAttribute2]
	public bool KatalogCast { get; set; }

	[PersistentAttribute2]
	public bool KatalogNegace { get; set; }

	[PersistentAttribute2]
	public bool UseCarovyKod { get; set; }

	[PersistentAttribute2]
	public string CarovyKod { get; set; }

	[PersistentAttribute2]
	public bool CarovyKodCast { get; set; }

	[PersistentAttribute2]
	public bool CarovyKodNegace { get; set; }

	[PersistentAttribute2]
	public bool UsePLU { get; set; }

	[PersistentAttribute2]
	public string PluCode { get; set; }

	[PersistentAttribute2]
	public bool PLUCast { get; set; }

	[PersistentAttribute2]
	public bool PLUNegace { get; set; }

	[PersistentAttribute2]
	public bool UseZkratka { get; set; }

	[PersistentAttribute2]
	public string Shortcut { get; set; }

	[PersistentAttribute2]
	public bool ZkratkaCast { get; set; }

	[PersistentAttribute2]
	public bool ZkratkaNegace { get; set; }

	[PersistentAttribute2]
	public bool UseDostupnost { get; set; }

	/// <summary>
	/// Dostupnost has no Cast flag, so OnSettingsChanged passes false in that position.
	/// </summary>
	[PersistentAttribute2]
	public string Dostupnost { get; set; }

	[PersistentAttribute2]
	public bool DostupnostNegace { get; set; }

	/// <summary>
	/// This criterion has no value, only the enable and negation flags; it maps to one of two fixed
	/// resource expressions.
	/// </summary>
	[PersistentAttribute2]
	public bool UseMnozstviNaSklade { get; set; }

	[PersistentAttribute2]
	public bool MnozstviNaSkladeNegace { get; set; }

	[PersistentAttribute2]
	public bool UseSazbaDPHProdej { get; set; }

	[PersistentAttribute2]
	public decimal SazbaDPHProdej { get; set; }

	[PersistentAttribute2]
	public bool SazbaDPHProdejNegace { get; set; }

	[PersistentAttribute2]
	public bool UseKomentarFlag { get; set; }

	[PersistentAttribute2]
	public int KomentarFlag { get; set; }

	[PersistentAttribute2]
	public bool KomentarFlagNegace { get; set; }

	/// <summary>
	/// Returns false without showing the form when the base check or LoadFromXml fails; after OK it
	/// returns the result of SaveToXml, and after any other dialog result it returns false.
	/// </summary>
	public override bool CanSave()
	{
		bool nResult = false;

		if (!base.CanSave())
		{
			return nResult;
		}

		if (!LoadFromXml())
		{
			return nResult;
		}

		using (var frm = new ItemFilterSettingsForm())
		{
			frm.BaseObject = this;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				nResult = SaveToXml();
			}
		}

		return nResult;
	}

	public override bool ResetProperties()
	{
		// The base result is ignored; this override always reports success.
		base.ResetProperties();
		return true;
	}

	protected override void OnSettingsChanged()
	{
		// Clearing first keeps repeated calls from piling up expressions left from earlier
		// settings.
		ExpressionList.Clear();

		if (UsePopis)
		{
			// A null or empty value produces BuildExpression on the field with only the negation
			// flag, not a comparison against an empty string. For example, with UsePopis and
			// UseKatalog set, Popis empty and Katalog "ABC", the list gets a BuildExpression entry
			// followed by a BuildComparison entry for "ABC".
			if (string.IsNullOrEmpty(Popis))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775796994), PopisNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775796994), Popis, PopisNegace, PopisCast));
			}
		}

		if (UseKatalog)
		{
			if (string.IsNullOrEmpty(Katalog))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775796694), KatalogNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775796694), Katalog, KatalogNegace, KatalogCast));
			}
		}

		if (UseCarovyKod)
		{
			if (string.IsNullOrEmpty(CarovyKod))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775772356), CarovyKodNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775772356), CarovyKod, CarovyKodNegace, CarovyKodCast));
			}
		}

		if (UsePLU)
		{
			if (string.IsNullOrEmpty(PluCode))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775772362), PLUNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775772362), PluCode, PLUNegace, PLUCast));
			}
		}

		if (UseZkratka)
		{
			if (string.IsNullOrEmpty(Shortcut))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775816740), ZkratkaNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775816740), Shortcut, ZkratkaNegace, ZkratkaCast));
			}
		}

		if (UseDostupnost)
		{
			if (string.IsNullOrEmpty(Dostupnost))
			{
				ExpressionList.Add(BuildExpression(StringResources.GetString(-1775772372), DostupnostNegace));
			}
			else
			{
				ExpressionList.Add(BuildComparison(StringResources.GetString(-1775772372), Dostupnost, DostupnostNegace, false));
			}
		}

		if (UseMnozstviNaSklade)
		{
			// MnozstviNaSkladeNegace selects which of the two fixed expressions is added.
			ExpressionList.Add(MnozstviNaSkladeNegace ? StringResources.GetString(-1775879234) : StringResources.GetString(-1775879203));
		}

		// The VAT rate criterion is used only when CurrentFirma.PlatceDPH is true; otherwise
		// UseSazbaDPHProdej has no effect.
		if (UseSazbaDPHProdej && BaseApplication.CurrentFirma.PlatceDPH)
		{
			ExpressionList.Add(BuildNumericExpression(StringResources.GetString(-1775772191), SazbaDPHProdej, SazbaDPHProdejNegace));
		}

		if (UseKomentarFlag)
		{
			// The format string receives one of two resource strings chosen by KomentarFlagNegace,
			// followed by the KomentarFlag number.
			ExpressionList.Add(string.Format(StringResources.GetString(-1775821680), KomentarFlagNegace ? StringResources.GetString(-1775820931) : StringResources.GetString(-1775820939), KomentarFlag));
		}
	}

	/// <summary>
	/// Only forwards to the base class; this type releases nothing of its own.
	/// </summary>
	protected override void ReleaseResources(bool disposing)
	{
		base.ReleaseResources(disposing);
	}
}
