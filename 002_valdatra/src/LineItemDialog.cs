/*
 * Edits one CurrencyRate: an optional code, a whole-number quantity and a four-decimal rate, all
 * enabled by a checkbox. LoadFromObject adds an update button to the toolbar and copies the
 * object's values into the fields. The fields can then be refilled in two ways. SelectFromAgenda
 * copies them from a record picked in an agenda list. UpdateFormFromDBA fetches them through
 * ExchangeRateLoader. Neither of these changes the object. Only SaveToObject writes the fields
 * back and calls Save.
 */
using System;
using System.Windows.Forms;

internal sealed partial class LineItemDialog : BaseEditForm
{
  public LineItemDialog()
  {
    InitializeComponent();
  }
  private void btnUpdate_Click(object sender, EventArgs e)
  {
    UpdateFormFromDBA();
  }
  protected override void LoadFromObject()
  {
    base.LoadFromObject();
    //Texty do prvků v okně
    btnUpdate.Text = StringResources.GetString(-1775937699);
    btnUpdate.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
    btnUpdate.AutoToolTip = false;
    btnUpdate.Image = ImageResources.GetBitmapResource07();
    // The click handler is attached here rather than in the designer, and Dispose detaches it
    // again.
    btnUpdate.Click += btnUpdate_Click;
    inToolbarControl.Items.Add(btnUpdate);
    // The date label and its icon stay hidden until a successful fetch in UpdateFormFromDBA shows
    // them.
    pictListek.Visible = false;
    lblUserFullName.Visible = false;
    // The box is ticked only if the stored code has a non-whitespace character, so a code of "  "
    // leaves it unticked.
    chkEnableKod.Checked = !String.IsNullOrEmpty((BaseObject as CurrencyRate).Kod.Trim());
    txtKod.pathTextBox.CharacterCasing = CharacterCasing.Upper;
    txtKod.SetPath((BaseObject as CurrencyRate).Kod);
    txtMnozstviHodin.SetValue((BaseObject as CurrencyRate).Mnozstvi);
    txtKurzTicketu.SetValue((BaseObject as CurrencyRate).Kurz);
    // Any exception from moving focus is swallowed, so loading continues without focus on the rate
    // field.
    try
    {
      txtKurzTicketu.Select();
    }
    catch { }
    this.InitializeControls(this.Controls);
    DoNotUseSaveQuestionDialogBeforeClose = true;
  }
  protected override bool SaveToObject()
  {
    bool result = false;
    if (!base.SaveToObject())
    {
      return result;
    }
    //Kontrola vstupů
    if (chkEnableKod.Checked && string.IsNullOrEmpty(txtKod.GetPath().Trim()))
    {
      (BaseObject as CurrencyRate).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775938514));
      return result;
    }
    // Asks for confirmation when the rate equals exactly 1 (1.0000 counts too), and saving stops
    // unless the answer is Yes.
    if(chkEnableKod.Checked && txtKurzTicketu.GetValue() == 1)
    {
      if((BaseObject as CurrencyRate).BaseApplication.ShowMessage(StringResources.GetString(-1775937762), StringResources.GetString(-1775808001), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
      {
        return result;
      }
    }
    // When the box is unticked, the field contents are ignored and the object gets an empty code,
    // quantity 1 and rate 1.
    if (chkEnableKod.Checked)
    {
      (BaseObject as CurrencyRate).Kod = txtKod.GetPath().Trim();
      (BaseObject as CurrencyRate).Mnozstvi = (int)txtMnozstviHodin.GetValue();
      (BaseObject as CurrencyRate).Kurz = txtKurzTicketu.GetValue();
    }
    else
    {
      (BaseObject as CurrencyRate).Kod = String.Empty;
      (BaseObject as CurrencyRate).Mnozstvi = 1;
      (BaseObject as CurrencyRate).Kurz = 1;
    }
    // A failed Save shows the object's ErrorMessage inside a formatted message and returns false.
    if (!(BaseObject as CurrencyRate).Save())
    {
      (BaseObject as CurrencyRate).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824133), (BaseObject as CurrencyRate).ErrorMessage));
      return result;
    }
    result = true;
    return result;
  }
  /// <summary>
  /// The code, quantity and rate fields and the update button are enabled exactly when the checkbox
  /// is ticked.
  /// </summary>
  protected override void UpdateControlStates()
  {
    //nastavení read only
    txtKod.Enabled = chkEnableKod.Checked;
    txtMnozstviHodin.Enabled = chkEnableKod.Checked;
    txtKurzTicketu.Enabled = chkEnableKod.Checked;
    btnUpdate.Enabled = chkEnableKod.Checked;
  }
  private void txtKod_BrowseRequested(object sender, EventArgs e)
  {
    SelectFromAgenda();
  }
  /// <summary>
  /// Opens a single-select agenda list, loads the chosen record by its SelectedID and copies its
  /// code, quantity and rate into the fields. The wait cursor is reset on every return path.
  /// </summary>
  private void SelectFromAgenda()
  {
    Cursor = Cursors.WaitCursor;
    using (AgendaListModule4 agendaList = new AgendaListModule4((BaseObject as CurrencyRate).BaseApplication))
    {
      agendaList.AllowMultiselect = false;
      if (!agendaList.OpenSelectionDialog())
      {
        Cursor = Cursors.Default;
        return;
      }
      using (CurrencyRecord record = new CurrencyRecord((BaseObject as CurrencyRate).BaseApplication))
      {
        // On a load failure the cursor is restored before the error is shown, and the fields keep
        // their old values.
        if (!record.LoadRecord(agendaList.SelectedID))
        {
          Cursor = Cursors.Default;
          (BaseObject as CurrencyRate).BaseApplication.ShowErrorMessage(record.ErrorMessage);
          return;
        }
        txtKod.SetPath(record.Kod);
        txtMnozstviHodin.SetValue(record.Mnozstvi);
        txtKurzTicketu.SetValue(record.Kurz);
      }
    }
    Cursor = Cursors.Default;
  }
  #region Handlers a metody vázané na formulář
  protected override void Dispose(bool disposing)
  {
    if (disposing && txtKod != null)
    {
      txtKod.RemoveBrowseRequested(new System.EventHandler(txtKod_BrowseRequested));
    }
    if (disposing && chkEnableKod != null)
    {
      chkEnableKod.CheckedChanged -= new System.EventHandler(chkEnableKod_CheckedChanged);
    }
    if (disposing && btnUpdate != null)
    {
      btnUpdate.Click -= new System.EventHandler(btnUpdate_Click);
    }
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  private void chkEnableKod_CheckedChanged(object sender, EventArgs e)
  {
    // Changes made while IsFormLoading is true are ignored. Only later toggles update the control
    // states.
    if (IsFormLoading) return;
    UpdateControlStates();
  }
  #endregion

  /// <summary>
  /// Needs a non-blank code and the licensed feature. It then hides the date label, awaits the rate
  /// for the code, and on success fills quantity and rate and shows the date in the current
  /// culture's short format.
  /// </summary>
  private async void UpdateFormFromDBA()
  {
    if (String.IsNullOrEmpty(txtKod.GetPath().Trim()))
    {
      (BaseObject as CurrencyRate).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775938514));
      return;
    }
    if (!(BaseObject as CurrencyRate).BaseApplication.LicenceInfo.IsFeatureAllowed(StringResources.GetString(-1775938351), out string message, null))
    {
      (BaseObject as CurrencyRate).BaseApplication.ShowErrorMessage(message);
      return;
    }
    Cursor = Cursors.WaitCursor;
    pictListek.Visible = false;
    lblUserFullName.Visible = false;
    using (ExchangeRateLoader rateLoader = new ExchangeRateLoader((BaseObject as CurrencyRate).BaseApplication))
    {
      if (!await rateLoader.TryGetRateAsync(txtKod.GetPath()))
      {
        (BaseObject as CurrencyRate).BaseApplication.ShowErrorMessage(rateLoader.ErrorMessage);
      }
      else
      {
        txtMnozstviHodin.SetValue(rateLoader.ResultMnozstvi);
        txtKurzTicketu.SetValue(rateLoader.ResultKurz);
        lblUserFullName.Text = String.Format(StringResources.GetString(-1775938358), rateLoader.ResultDatumListku.ToShortDateString());
        pictListek.Visible = true;
        lblUserFullName.Visible = true;
      }
    }
    // The cursor is restored after both success and a reported failure.
    Cursor = Cursors.Default;
  }
}
