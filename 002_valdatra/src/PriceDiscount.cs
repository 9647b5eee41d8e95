/*
 * Holds an original price, a discount percentage and a resulting new price for a discount dialog,
 * and can recompute either the price or the percentage from the other. SetPriceAndEdit fills in
 * the original price, rounding digits and currency, marks the object as inner with its own data
 * row, and opens PriceEditForm. The Edit, Create and Delete overrides each run the base check
 * first. They then load the record, showing the error message if loading fails, before opening the
 * form or deleting.
 */
using System;
using Pub=valdatra;
using System.Windows.Forms;
using valdatra;

internal sealed class PriceDiscount:BusinessObject
{
	#region ABSTRAKTNÍ METODY, PROTECTED

	#endregion

	#region KONSTANTY


	#endregion

	#region ATRIBUTY

	private	decimal		originalPrice;
	private	decimal		newPrice;
	private decimal		percentageValue;
	private int			decimalDigits;
	private string		originalPriceCaption;
	private string		priceCurrencyCode;

	#endregion

	#region VLASTNOSTI

	public decimal OriginalPrice
	{
		get
		{
			return originalPrice;
		}
		set
		{
			originalPrice=value;
		}
	}
	public decimal NewPrice
	{
		get
		{
			return newPrice;
		}
		set
		{
			newPrice=value;
		}
	}
	public decimal PercentageValue
	{
		get
		{
			return percentageValue;
		}
		set
		{
			percentageValue=value;
		}
	}
	public int DecimalDigits
	{
		get
		{
			return decimalDigits;
		}
		set
		{
			decimalDigits=value;
		}
	}
	public string OriginalPriceCaption
	{
		get
		{
			return originalPriceCaption;
		}
		set
		{
			originalPriceCaption=value;
		}
	}
	public string PriceCurrencyCode
	{
		get
		{
			return priceCurrencyCode;
		}
		set
		{
			priceCurrencyCode=value;
		}
	}

	#endregion


	#region KONSTUKTORY
	public PriceDiscount(MainApplication x) : base()
	{
		BaseApplication=x;
		// Databázové umístění objektu a další informace.
		ObjectLocation=Pub.DBObjectLocationEnum.Agenda;
		ObjectName="ObjRalsalioForm10";
		ModuleCaption="Modul požadavku na deregistraci VIN";
		HasAccessRights=false;
		Initialize(false);
	}


	#endregion

	#region NADEFINOVANÉ METODY
	public override Boolean Edit()
	{
		Boolean res = false;
		// Z předka.
		if (!base.Edit()) return res;

		res = ShowEditForm();
		return res;
	}
	public override Boolean Edit(System.Guid ATransID)
	{
		Boolean res = false;
		// Z předka.
		if (!base.Edit(ATransID)) return res;

		if (!LoadRecord(ATransID)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return res;
		}
		res = ShowEditForm();
		return res;
	}
	/// <summary>
	/// The record is loaded first. It is then marked new and reinitialised, which resets
	/// DecimalDigits to 4 before the form opens.
	/// </summary>
	public override Boolean Create(System.Guid ATransID)
	{
		Boolean res = false;
		// Z předka.
		if (!base.Create(ATransID)) return res;

		if (!LoadRecord(ATransID)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return res;
		}
		IsNew = true;
		Initialize(true);
		res = ShowEditForm();
		return res;
	}
	public override Boolean LoadRecord(System.Guid ATransID)
	{
		Boolean res = false;
		// Z předka.
		if (!base.LoadRecord(ATransID)) return res;

		res = LoadObject(ATransID, this);
		return res;
	}
	public override Boolean Save()
	{
		Boolean res = false;
		// Z předka.
		if (!base.Save()) return res;

		if (!SaveObject(this)) return res;

		res = true;
		return res;
	}
	public override Boolean Delete(System.Guid ATransID, Boolean ADeleteTable)
	{
		Boolean res = false;
		// Z předka.
		if (!base.Delete(ATransID, ADeleteTable)) return res;

		if (!LoadRecord(ATransID)) {
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return res;
		}
		res = DeleteObject(ATransID, this);
		return res;
	}
	/// <summary>
	/// The lock is released after the dialog closes, whether it returned OK or not. If the base
	/// check fails, the method returns before the form opens or the lock is released.
	/// </summary>
	public override Boolean ShowEditForm()
	{
		Boolean res = false;
		// Z předka.
		if (!base.ShowEditForm()) return res;
		using (PriceEditForm FormObject = new PriceEditForm())
		{
			FormObject.BaseObject=this;
			if (FormObject.ShowDialog() == DialogResult.OK)
			{
				res = true;
			}
		}
		ReleaseLock();
		return res;
	}
	/// <summary>
	/// A zero price is rejected with a message and the form is not opened. Negative prices pass.
	/// dg_numbers replaces the default of 4 digits set in Initialize.
	/// </summary>
	public bool SetPriceAndEdit(string subject, decimal offer_price, int dg_numbers, string currency_code)
	{
		if (offer_price == 0)
		{
			BaseApplication.ShowInfoMessage("It is not possible take empty offer.");
			return false;
		}
		OriginalPriceCaption = subject;
		OriginalPrice = offer_price;
		DecimalDigits = dg_numbers;
		PriceCurrencyCode = currency_code;
		IsInnerObject = true;
		InnerObjectDataRow = CreateDataRow(new PriceDiscount[] { this });
		return ShowEditForm();
	}
	/// <summary>
	/// Subtracts the percentage share and rounds to DecimalDigits, with halves rounded away from
	/// zero. For example, 10 at 33.335 percent with 2 digits gives 10 - 3.3335 = 6.6665, which
	/// rounds to 6.67.
	/// </summary>
	public void CalculateNewPrice()
	{
		decimal  deleter = OriginalPrice*PercentageValue/100;
		NewPrice = Math.Round(OriginalPrice - deleter, DecimalDigits, MidpointRounding.AwayFromZero);
	}
	/// <summary>
	/// Returns with the percentage unchanged when OriginalPrice is 0, since dividing a decimal by
	/// zero throws. For example, 3 reduced to 2 gives 100 * 1 / 3 = 33.333…, which rounds to 33.33.
	/// </summary>
	public void CalculatePercentageFromPrices()
	{
		if (OriginalPrice == 0) return;
		decimal  deleter = OriginalPrice-NewPrice;
		PercentageValue = Math.Round(100*deleter/OriginalPrice, 2, MidpointRounding.AwayFromZero);
	}

	/// <summary>
	/// Also runs from the constructor, so every new instance starts with 4 decimal digits.
	/// </summary>
	protected override Boolean Initialize(Boolean AddNew)
	{
		// z předka 
		base.Initialize(AddNew);
		DecimalDigits = 4;
		return true;
	}
	protected override Boolean Validate()
	{
		Boolean result = false;
		// z předka 
		if (!base.Validate()) return result;

		result = true;
		return result;
	}
	protected override void ReleaseResources(Boolean with_check)
	{
		base.ReleaseResources(with_check);
	}

	#endregion

}
