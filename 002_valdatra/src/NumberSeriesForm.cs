/*
 * Edits a NumberSeries2 record on a single-tab form. LoadFromObject copies the record's name, code
 * and address-series id into the text boxes and picker, and SaveToObject writes them back and
 * saves the record. The picker's selection and clear requests open other dialogs and reload the
 * picker with the id those dialogs return. Every member reaches the record through BaseObject cast
 * to NumberSeries2.
 */
using System;

internal sealed partial class NumberSeriesForm : BaseEditForm
{

public NumberSeriesForm()
{
	InitializeComponent();
}

protected override void LoadFromObject()
{
	base.LoadFromObject();
	
	tbNazev.Text = (base.BaseObject as NumberSeries2).Nazev;
	tbKod.Text = (base.BaseObject as NumberSeries2).Kod;
	epKodAdresyRada.LoadFromDatabase((base.BaseObject as NumberSeries2).BaseApplication.SQLServer.AgendaConnection
	                , StringResources.hic(-1775863049), StringResources.hic(-1775815170)
	                , (base.BaseObject as NumberSeries2).KodAdresyRada_ID);
	
	// Any exception from moving focus to the name box is ignored, so loading still goes on to
	// RegisterControls.
	try { tbNazev.Select(); } catch {}
	
	this.RegisterControls(this.Controls);
}

protected override bool SaveToObject()
{
	bool result = false;

	// Nothing is written to the record when the base step fails, so the method returns false.
	if (!base.SaveToObject()) return result;
	
	(base.BaseObject as NumberSeries2).Nazev = tbNazev.Text;
        (base.BaseObject as NumberSeries2).Kod = tbKod.Text;

	(base.BaseObject as NumberSeries2).KodAdresyRada_ID = epKodAdresyRada.SelectedId();

	// Save inserts a new record and updates an existing one; on failure the record's
	// ErrorMessage is shown and false keeps the dialog from treating the edit as saved.
	if (!(base.BaseObject as NumberSeries2).Save())
	{
	  (base.BaseObject as NumberSeries2).BaseApplication.ShowErrorMessage(String.Format(StringResources.hic(-1775824133), (base.BaseObject as NumberSeries2).ErrorMessage));
	  return result;
	}
	
	result = true;
	
	return result;
}

void cb_FillDataRequest_KodAdresyRada(object sender, EventArgs e)
{
	cb_FillDataRequest_KodAdresyRada();
}

void cb_FillDataRequest_KodAdresyRada()
{
	AgendaItemListModule listModule = new AgendaItemListModule((base.BaseObject as NumberSeries2).BaseApplication);
	try
	{
		listModule.PreFilterExpressionList.Add(StringResources.hic(-1775823074));
		// The picker is reloaded only when the list dialog reports a choice; otherwise the current
		// selection stays.
		if (listModule.RunStandalone())
		{
			epKodAdresyRada.LoadFromDatabase((base.BaseObject as NumberSeries2).BaseApplication.SQLServer.AgendaConnection
			                , StringResources.hic(-1775863049), StringResources.hic(-1775815170)
			                , listModule.SelectedID);
		}
	}
	finally
	{
		listModule.Dispose();
	}
}


void cb_RemoveDataRequest_KodAdresyRada(object sender, EventArgs e)
{
	cb_RemoveDataRequest_KodAdresyRada();
}

void cb_RemoveDataRequest_KodAdresyRada()
{
	NumberSeries series = new NumberSeries((base.BaseObject as NumberSeries2).BaseApplication);
	try
	{
		// Opens the currently selected id in a NumberSeries editor and, if Edit returns true,
		// reloads the picker with that editor's Id.
		if (series.Edit(epKodAdresyRada.SelectedId()))
		{
			epKodAdresyRada.LoadFromDatabase((base.BaseObject as NumberSeries2).BaseApplication.SQLServer.AgendaConnection
			                , StringResources.hic(-1775863049), StringResources.hic(-1775815170)
			                , series.Id);
		}
	}

	finally
	{
		series.Dispose();
	}
}



protected override void Dispose(bool disposing)
{
	if (disposing)
	{
		// Unhooks the two picker handlers that InitializeComponent attached, before components and
		// the base form are disposed.
		if (epKodAdresyRada != null) epKodAdresyRada.RemoveSelectionRequested(new EventHandler(this.cb_FillDataRequest_KodAdresyRada));
		if (epKodAdresyRada != null) epKodAdresyRada.RemoveClearRequested(new EventHandler(this.cb_RemoveDataRequest_KodAdresyRada));
	}

	if (disposing && components != null)
	{
		components.Dispose();
	}

	base.Dispose(disposing);
}

}
