/*
 * Edits an address filter in a dialog: SetFormCaption copies every criterion from BaseObject into
 * the controls, OnShown enables each row's editors only while its use checkbox is ticked, and
 * CanAccept writes the control values back once the base check passes. Each text row pairs a use
 * checkbox with a text box and part and negate checkboxes, mirroring the filter's Use…, value,
 * …Cast and …Negace properties. The use checkboxes' CheckedChanged handlers rerun OnShown, so the
 * enabled state follows the user's clicks, and Dispose detaches those handlers. BaseObject must be
 * a CompanyAddressFilter for loading and saving to work.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

internal sealed partial class AddressCriteriaEditor : BaseDialogForm
{
    /// <summary>
    /// Stays true until the first SetFormCaption finishes, so later calls reuse the comment flag
    /// combo's existing items instead of calling FillColorFlags again.
    /// </summary>
    bool firstLoad = true;

    /// <summary>
    /// InitializeComponent creates the controls and subscribes the use checkboxes' CheckedChanged
    /// handlers, so it must run before SetFormCaption or OnShown touch any control.
    /// </summary>
    public AddressCriteriaEditor() { 
        this.InitializeComponent();
    }

    protected override void SetFormCaption()
    {
        // The base call runs first, then every control is overwritten from the filter. Each
        // Checked assignment that changes a use checkbox fires its handler, so OnShown also runs
        // partway through loading. The explicit OnShown call below sets the final enabled state
        // once all values are in place. If BaseObject is not a CompanyAddressFilter, the as cast
        // yields null and the first property access throws NullReferenceException.
        base.SetFormCaption();
        this.useNameCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseNazevFirmy;
        this.nameTextBox.Text = (this.BaseObject as CompanyAddressFilter).NazevFirmy;
        this.namePartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).NazevFirmyCast;
        this.nameNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).NazevFirmyNegace;
        this.useStreetCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseUlice;
        this.streetTextBox.Text = (this.BaseObject as CompanyAddressFilter).Ulice;
        this.streetPartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UliceCast;
        this.streetNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UliceNegace;
        this.useZipCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UsePSC;
        this.zipTextBox.Text = (this.BaseObject as CompanyAddressFilter).PSC;
        this.zipPartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).PSCCast;
        this.zipNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).PSCNegace;
        this.useCityCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseMisto;
        this.cityTextBox.Text = (this.BaseObject as CompanyAddressFilter).Misto;
        this.cityPartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).MistoCast;
        this.cityNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).MistoNegace;
        this.useCountryCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseStat;
        this.countryTextBox.Text = (this.BaseObject as CompanyAddressFilter).Stat;
        this.countryPartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).StatCast;
        this.countryNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).StatNegace;
        this.useAddressCodeCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseKodAdresy;
        this.addressCodeTextBox.Text = (this.BaseObject as CompanyAddressFilter).KodAdresy;
        this.addressCodePartCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).KodAdresyCast;
        this.addressCodeNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).KodAdresyNegace;
        this.usePersonCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseFyzickaOsoba;
        // Maps the boolean onto the two designer items. False selects index 0 ("ne") and true
        // selects index 1 ("ano"). CanAccept reverses this by testing for index 1.
        this.personComboBox.SelectedIndex = (this.BaseObject as CompanyAddressFilter).FyzickaOsoba ? 1 : 0;
        this.useCommentFlagCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).UseKomentarFlag;
        if (this.firstLoad)
        {
            // The combo must hold its items before SelectedIndex is assigned below, because an
            // index past the item count throws ArgumentOutOfRangeException.
            this.FillColorFlags(this.commentFlagComboBox);
        }
        // The stored flag number is used directly as the item index. For example, flag 2 selects
        // the third item that FillColorFlags put in the list.
        this.commentFlagComboBox.SelectedIndex = (this.BaseObject as CompanyAddressFilter).KomentarFlag;
        this.commentFlagNegateCheckBox.Checked = (this.BaseObject as CompanyAddressFilter).KomentarFlagNegace;
        this.OnShown();
        if (this.firstLoad)
        {
            this.firstLoad = false;
        }
    }

    /// <summary>
    /// Values are copied even for rows whose use checkbox is off, so the filter keeps the text,
    /// part and negate settings of disabled rows. The comment flag stores the combo's SelectedIndex
    /// as it is, which is -1 when no item is selected.
    /// </summary>
    protected override bool CanAccept()
    {
        bool result = false;
        // If the base check rejects the dialog, false is returned before anything is written, and
        // the filter stays unchanged.
        if (!base.CanAccept())
        {
            return result;
        }
        (this.BaseObject as CompanyAddressFilter).UseNazevFirmy = this.useNameCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).NazevFirmy = this.nameTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).NazevFirmyCast = this.namePartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).NazevFirmyNegace = this.nameNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UseUlice = this.useStreetCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).Ulice = this.streetTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).UliceCast = this.streetPartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UliceNegace = this.streetNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UsePSC = this.useZipCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).PSC = this.zipTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).PSCCast = this.zipPartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).PSCNegace = this.zipNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UseMisto = this.useCityCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).Misto = this.cityTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).MistoCast = this.cityPartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).MistoNegace = this.cityNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UseStat = this.useCountryCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).Stat = this.countryTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).StatCast = this.countryPartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).StatNegace = this.countryNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UseKodAdresy = this.useAddressCodeCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).KodAdresy = this.addressCodeTextBox.Text;
        (this.BaseObject as CompanyAddressFilter).KodAdresyCast = this.addressCodePartCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).KodAdresyNegace = this.addressCodeNegateCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).UseFyzickaOsoba = this.usePersonCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).FyzickaOsoba = (this.personComboBox.SelectedIndex == 1);
        (this.BaseObject as CompanyAddressFilter).UseKomentarFlag = this.useCommentFlagCheckBox.Checked;
        (this.BaseObject as CompanyAddressFilter).KomentarFlag = this.commentFlagComboBox.SelectedIndex;
        (this.BaseObject as CompanyAddressFilter).KomentarFlagNegace = this.commentFlagNegateCheckBox.Checked;
        return true;
    }

    protected override void OnShown()
    {
        // Each row's value control, and its part and negate checkboxes where the row has them, are
        // enabled only while that row's use checkbox is checked. The person row has only its
        // combo. The method reads nothing but Checked, so repeated calls from the handlers and
        // from SetFormCaption give the same result.
        base.OnShown();
        this.nameTextBox.Enabled = this.useNameCheckBox.Checked;
        this.namePartCheckBox.Enabled = this.useNameCheckBox.Checked;
        this.nameNegateCheckBox.Enabled = this.useNameCheckBox.Checked;
        this.streetTextBox.Enabled = this.useStreetCheckBox.Checked;
        this.streetPartCheckBox.Enabled = this.useStreetCheckBox.Checked;
        this.streetNegateCheckBox.Enabled = this.useStreetCheckBox.Checked;
        this.zipTextBox.Enabled = this.useZipCheckBox.Checked;
        this.zipPartCheckBox.Enabled = this.useZipCheckBox.Checked;
        this.zipNegateCheckBox.Enabled = this.useZipCheckBox.Checked;
        this.cityTextBox.Enabled = this.useCityCheckBox.Checked;
        this.cityPartCheckBox.Enabled = this.useCityCheckBox.Checked;
        this.cityNegateCheckBox.Enabled = this.useCityCheckBox.Checked;
        this.countryTextBox.Enabled = this.useCountryCheckBox.Checked;
        this.countryPartCheckBox.Enabled = this.useCountryCheckBox.Checked;
        this.countryNegateCheckBox.Enabled = this.useCountryCheckBox.Checked;
        this.addressCodeTextBox.Enabled = this.useAddressCodeCheckBox.Checked;
        this.addressCodePartCheckBox.Enabled = this.useAddressCodeCheckBox.Checked;
        this.addressCodeNegateCheckBox.Enabled = this.useAddressCodeCheckBox.Checked;
        this.personComboBox.Enabled = this.usePersonCheckBox.Checked;
        this.commentFlagComboBox.Enabled = this.useCommentFlagCheckBox.Checked;
        this.commentFlagNegateCheckBox.Enabled = this.useCommentFlagCheckBox.Checked;
    }

    /// <summary>
    /// Like every use checkbox handler, including the comment flag handler declared with the
    /// designer fields, this handler recomputes all rows' enabled state, not just its own row.
    /// </summary>
    void useNameCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void useStreetCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void useZipCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void useCityCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void useCountryCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void useAddressCodeCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    void usePersonCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.OnShown();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Each handler subscribed in InitializeComponent is detached before the designer
            // container is disposed. The null checks skip any checkbox that was never created.
            if (this.usePersonCheckBox != null)
            {
                this.usePersonCheckBox.CheckedChanged -= new EventHandler(this.usePersonCheckBox_CheckedChanged);
            }
            if (this.useAddressCodeCheckBox != null)
            {
                this.useAddressCodeCheckBox.CheckedChanged -= new EventHandler(this.useAddressCodeCheckBox_CheckedChanged);
            }
            if (this.useCountryCheckBox != null)
            {
                this.useCountryCheckBox.CheckedChanged -= new EventHandler(this.useCountryCheckBox_CheckedChanged);
            }
            if (this.useCityCheckBox != null)
            {
                this.useCityCheckBox.CheckedChanged -= new EventHandler(this.useCityCheckBox_CheckedChanged);
            }
            if (this.useZipCheckBox != null)
            {
                this.useZipCheckBox.CheckedChanged -= new EventHandler(this.useZipCheckBox_CheckedChanged);
            }
            if (this.useStreetCheckBox != null)
            {
                this.useStreetCheckBox.CheckedChanged -= new EventHandler(this.useStreetCheckBox_CheckedChanged);
            }
            if (this.useNameCheckBox != null)
            {
                this.useNameCheckBox.CheckedChanged -= new EventHandler(this.useNameCheckBox_CheckedChanged);
            }
            if (this.useCommentFlagCheckBox != null)
            {
                this.useCommentFlagCheckBox.CheckedChanged -= new EventHandler(this.useCommentFlagCheckBox_CheckedChanged);
            }
        }
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        // The base Dispose runs last, after the handlers and the designer container have been
        // released.
        base.Dispose(disposing);
    }
}
