/*
 * Edits a ProductFilterSettings object held in BaseObject through pairs of controls, one pair per
 * filter criterion. SetFormCaption copies every criterion into the controls. OnShown enables each
 * criterion's inputs only while its "use" checkbox is checked. CanAccept writes the controls back
 * once the base check passes. Every "use" checkbox has a CheckedChanged handler that calls
 * OnShown, so enabling follows the user's toggles. The availability combo converts between codes
 * and list positions through SettingsContainer.DatabaseSettings, while the comment flag combo
 * stores its selected index as is.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

internal sealed class ItemFilterSettingsForm : BaseDialogForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private Panel mainPanel;
    private CheckBox descriptionPartialCheckBox;
    private CheckBox descriptionNegateCheckBox;
    private TextBox descriptionTextBox;
    private CheckBox useDescriptionCheckBox;
    private IconTextField headerField;
    private CheckBox catalogPartialCheckBox;
    private CheckBox catalogNegateCheckBox;
    private TextBox catalogTextBox;
    private CheckBox useCatalogCheckBox;
    private CheckBox barcodePartialCheckBox;
    private CheckBox barcodeNegateCheckBox;
    private TextBox barcodeTextBox;
    private CheckBox useBarcodeCheckBox;
    private CheckBox pluPartialCheckBox;
    private CheckBox pluNegateCheckBox;
    private TextBox pluTextBox;
    private CheckBox usePluCheckBox;
    private CheckBox shortcutPartialCheckBox;
    private CheckBox shortcutNegateCheckBox;
    private TextBox shortcutTextBox;
    private CheckBox useShortcutCheckBox;
    private CheckBox availabilityNegateCheckBox;
    private ComboBox availabilityComboBox;
    private CheckBox useVatRateCheckBox;
    private Label vatRateUnitLabel;
    private DecimalTextBox vatRateTextBox;
    private CheckBox vatRateNegateCheckBox;
    private CheckBox stockQuantityNegateCheckBox;
    private CheckBox useStockQuantityCheckBox;
    private CheckBox useAvailabilityCheckBox;
    private CheckBox commentFlagNegateCheckBox;
    private ComboBox commentFlagComboBox;
    private CheckBox useCommentFlagCheckBox;
    /// <summary>
    /// Stays true until the first SetFormCaption finishes. It is used to fill the comment flag
    /// combo only once, whereas the availability combo is cleared and rebuilt on every call.
    /// </summary>
    private bool firstShow = true;

    public ItemFilterSettingsForm()
        : base()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    /// <summary>
    /// BaseObject must be a ProductFilterSettings, because each "as" cast would otherwise give null
    /// and the property access would throw. The base call runs first, then every criterion is
    /// loaded. Setting Checked on a "use" checkbox fires CheckedChanged, and so OnShown, whenever
    /// the value actually changes. As a result, OnShown may run several times during loading.
    /// </summary>
    protected override void SetFormCaption()
    {
        base.SetFormCaption();
        this.useDescriptionCheckBox.Checked = (BaseObject as ProductFilterSettings).UsePopis;
        this.descriptionTextBox.Text = (BaseObject as ProductFilterSettings).Popis;
        this.descriptionPartialCheckBox.Checked = (BaseObject as ProductFilterSettings).PopisCast;
        this.descriptionNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).PopisNegace;
        this.useCatalogCheckBox.Checked = (BaseObject as ProductFilterSettings).UseKatalog;
        this.catalogTextBox.Text = (BaseObject as ProductFilterSettings).Katalog;
        this.catalogPartialCheckBox.Checked = (BaseObject as ProductFilterSettings).KatalogCast;
        this.catalogNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).KatalogNegace;
        this.useBarcodeCheckBox.Checked = (BaseObject as ProductFilterSettings).UseCarovyKod;
        this.barcodeTextBox.Text = (BaseObject as ProductFilterSettings).CarovyKod;
        this.barcodePartialCheckBox.Checked = (BaseObject as ProductFilterSettings).CarovyKodCast;
        this.barcodeNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).CarovyKodNegace;
        this.usePluCheckBox.Checked = (BaseObject as ProductFilterSettings).UsePLU;
        this.pluTextBox.Text = (BaseObject as ProductFilterSettings).PluCode;
        this.pluPartialCheckBox.Checked = (BaseObject as ProductFilterSettings).PLUCast;
        this.pluNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).PLUNegace;
        this.useShortcutCheckBox.Checked = (BaseObject as ProductFilterSettings).UseZkratka;
        this.shortcutTextBox.Text = (BaseObject as ProductFilterSettings).Shortcut;
        this.shortcutPartialCheckBox.Checked = (BaseObject as ProductFilterSettings).ZkratkaCast;
        this.shortcutNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).ZkratkaNegace;
        this.useAvailabilityCheckBox.Checked = (BaseObject as ProductFilterSettings).UseDostupnost;
        // Rebuilds the availability items and selects the position that matches the stored
        // Dostupnost code.
        this.FillAvailabilityCombo((BaseObject as ProductFilterSettings).Dostupnost);
        this.availabilityNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).DostupnostNegace;
        this.useStockQuantityCheckBox.Checked = (BaseObject as ProductFilterSettings).UseMnozstviNaSklade;
        this.stockQuantityNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).MnozstviNaSkladeNegace;
        this.useVatRateCheckBox.Checked = (BaseObject as ProductFilterSettings).UseSazbaDPHProdej;
        this.vatRateTextBox.SetValue((BaseObject as ProductFilterSettings).SazbaDPHProdej);
        this.vatRateNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).SazbaDPHProdejNegace;
        this.useCommentFlagCheckBox.Checked = (BaseObject as ProductFilterSettings).UseKomentarFlag;
        // The combo is filled only on the first load, so showing the form again does not
        // repopulate it.
        if (firstShow)
        {
            this.FillColorFlags(this.commentFlagComboBox);
        }
        // The stored KomentarFlag is used directly as a list index, so it must be -1 or below the
        // item count or the ComboBox throws. This line must come after the fill above.
        this.commentFlagComboBox.SelectedIndex = (BaseObject as ProductFilterSettings).KomentarFlag;
        this.commentFlagNegateCheckBox.Checked = (BaseObject as ProductFilterSettings).KomentarFlagNegace;
        // Called explicitly because the CheckedChanged events above fire only for checkboxes whose
        // value changed. Without this call, unchanged rows could keep stale Enabled or Visible
        // states.
        this.OnShown();
        if (firstShow)
        {
            firstShow = false;
        }
    }

    /// <summary>
    /// Writes back only when base.CanAccept() returns true; otherwise the settings object is left
    /// untouched and false is returned. Values are copied even from disabled controls, so text
    /// entered before its "use" box was unchecked is still saved. Dostupnost is converted from the
    /// combo position to a code with GetAvailabilityCode. KomentarFlag is stored as the raw index,
    /// which SetFormCaption reads back as an index.
    /// </summary>
    protected override bool CanAccept()
    {
        bool result = false;
        if (base.CanAccept())
        {
            (BaseObject as ProductFilterSettings).UsePopis = this.useDescriptionCheckBox.Checked;
            (BaseObject as ProductFilterSettings).Popis = this.descriptionTextBox.Text;
            (BaseObject as ProductFilterSettings).PopisCast = this.descriptionPartialCheckBox.Checked;
            (BaseObject as ProductFilterSettings).PopisNegace = this.descriptionNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseKatalog = this.useCatalogCheckBox.Checked;
            (BaseObject as ProductFilterSettings).Katalog = this.catalogTextBox.Text;
            (BaseObject as ProductFilterSettings).KatalogCast = this.catalogPartialCheckBox.Checked;
            (BaseObject as ProductFilterSettings).KatalogNegace = this.catalogNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseCarovyKod = this.useBarcodeCheckBox.Checked;
            (BaseObject as ProductFilterSettings).CarovyKod = this.barcodeTextBox.Text;
            (BaseObject as ProductFilterSettings).CarovyKodCast = this.barcodePartialCheckBox.Checked;
            (BaseObject as ProductFilterSettings).CarovyKodNegace = this.barcodeNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UsePLU = this.usePluCheckBox.Checked;
            (BaseObject as ProductFilterSettings).PluCode = this.pluTextBox.Text;
            (BaseObject as ProductFilterSettings).PLUCast = this.pluPartialCheckBox.Checked;
            (BaseObject as ProductFilterSettings).PLUNegace = this.pluNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseZkratka = this.useShortcutCheckBox.Checked;
            (BaseObject as ProductFilterSettings).Shortcut = this.shortcutTextBox.Text;
            (BaseObject as ProductFilterSettings).ZkratkaCast = this.shortcutPartialCheckBox.Checked;
            (BaseObject as ProductFilterSettings).ZkratkaNegace = this.shortcutNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseDostupnost = this.useAvailabilityCheckBox.Checked;
            (BaseObject as ProductFilterSettings).Dostupnost = SettingsContainer.DatabaseSettings.GetAvailabilityCode(this.availabilityComboBox.SelectedIndex);
            (BaseObject as ProductFilterSettings).DostupnostNegace = this.availabilityNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseMnozstviNaSklade = this.useStockQuantityCheckBox.Checked;
            (BaseObject as ProductFilterSettings).MnozstviNaSkladeNegace = this.stockQuantityNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseSazbaDPHProdej = this.useVatRateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).SazbaDPHProdej = this.vatRateTextBox.GetValue();
            (BaseObject as ProductFilterSettings).SazbaDPHProdejNegace = this.vatRateNegateCheckBox.Checked;
            (BaseObject as ProductFilterSettings).UseKomentarFlag = this.useCommentFlagCheckBox.Checked;
            (BaseObject as ProductFilterSettings).KomentarFlag = this.commentFlagComboBox.SelectedIndex;
            (BaseObject as ProductFilterSettings).KomentarFlagNegace = this.commentFlagNegateCheckBox.Checked;
            // Success is reported only after every field has been written.
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Clears the list before adding the six entries, so repeated calls do not duplicate them. Each
    /// entry's position is the index that GetAvailabilityIndex returns and GetAvailabilityCode
    /// receives. Reordering these Add calls therefore changes which code is shown and which is
    /// saved.
    /// </summary>
    private void FillAvailabilityCombo(string availability)
    {
        this.availabilityComboBox.Items.Clear();
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775881526));
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775881544));
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775881578));
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775881586));
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775880837));
        this.availabilityComboBox.Items.Add(StringResources.GetString(-1775880874));
        // The index is derived from the code passed in, so the selection matches the stored
        // settings.
        this.availabilityComboBox.SelectedIndex = SettingsContainer.DatabaseSettings.GetAvailabilityIndex(availability);
    }

    /// <summary>
    /// Recomputes the state of every row from its "use" checkbox, not only the row that changed.
    /// For example, if useCatalogCheckBox is unchecked, the catalog text box and both of its
    /// checkboxes become disabled. The stock quantity row has only a negate checkbox to toggle.
    /// </summary>
    protected override void OnShown()
    {
        base.OnShown();
        this.descriptionTextBox.Enabled = this.useDescriptionCheckBox.Checked;
        this.descriptionPartialCheckBox.Enabled = this.useDescriptionCheckBox.Checked;
        this.descriptionNegateCheckBox.Enabled = this.useDescriptionCheckBox.Checked;
        this.catalogTextBox.Enabled = this.useCatalogCheckBox.Checked;
        this.catalogPartialCheckBox.Enabled = this.useCatalogCheckBox.Checked;
        this.catalogNegateCheckBox.Enabled = this.useCatalogCheckBox.Checked;
        this.barcodeTextBox.Enabled = this.useBarcodeCheckBox.Checked;
        this.barcodePartialCheckBox.Enabled = this.useBarcodeCheckBox.Checked;
        this.barcodeNegateCheckBox.Enabled = this.useBarcodeCheckBox.Checked;
        this.pluTextBox.Enabled = this.usePluCheckBox.Checked;
        this.pluPartialCheckBox.Enabled = this.usePluCheckBox.Checked;
        this.pluNegateCheckBox.Enabled = this.usePluCheckBox.Checked;
        this.shortcutTextBox.Enabled = this.useShortcutCheckBox.Checked;
        this.shortcutPartialCheckBox.Enabled = this.useShortcutCheckBox.Checked;
        this.shortcutNegateCheckBox.Enabled = this.useShortcutCheckBox.Checked;
        this.availabilityComboBox.Enabled = this.useAvailabilityCheckBox.Checked;
        this.availabilityNegateCheckBox.Enabled = this.useAvailabilityCheckBox.Checked;
        this.stockQuantityNegateCheckBox.Enabled = this.useStockQuantityCheckBox.Checked;
        // The VAT row depends on CurrentFirma.PlatceDPH. When it is false, all four VAT controls
        // are hidden and their Enabled state is not updated. CanAccept still copies their values
        // back.
        if ((BaseObject as ProductFilterSettings).BaseApplication.CurrentFirma.PlatceDPH)
        {
            this.vatRateTextBox.Enabled = this.useVatRateCheckBox.Checked;
            this.vatRateNegateCheckBox.Enabled = this.useVatRateCheckBox.Checked;
        }
        else
        {
            this.useVatRateCheckBox.Visible = false;
            this.vatRateTextBox.Visible = false;
            this.vatRateUnitLabel.Visible = false;
            this.vatRateNegateCheckBox.Visible = false;
        }
        this.commentFlagComboBox.Enabled = this.useCommentFlagCheckBox.Checked;
        this.commentFlagNegateCheckBox.Enabled = this.useCommentFlagCheckBox.Checked;
    }

    /// <summary>
    /// All nine "use" handlers delegate to OnShown, so enabling rules live in one place. A new
    /// criterion needs its own lines in OnShown, not a separate handler body.
    /// </summary>
    private void useDescriptionCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useCatalogCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useBarcodeCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void usePluCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useShortcutCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useAvailabilityCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useVatRateCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useStockQuantityCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void useCommentFlagCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Detaches each CheckedChanged handler attached in InitializeComponent. The null checks
        // keep Dispose from throwing for any control field that was never assigned.
        if (disposing)
        {
            if (useAvailabilityCheckBox != null)
            {
                useAvailabilityCheckBox.CheckedChanged -= new EventHandler(useAvailabilityCheckBox_CheckedChanged);
            }
            if (useShortcutCheckBox != null)
            {
                useShortcutCheckBox.CheckedChanged -= new EventHandler(useShortcutCheckBox_CheckedChanged);
            }
            if (usePluCheckBox != null)
            {
                usePluCheckBox.CheckedChanged -= new EventHandler(usePluCheckBox_CheckedChanged);
            }
            if (useBarcodeCheckBox != null)
            {
                useBarcodeCheckBox.CheckedChanged -= new EventHandler(useBarcodeCheckBox_CheckedChanged);
            }
            if (useCatalogCheckBox != null)
            {
                useCatalogCheckBox.CheckedChanged -= new EventHandler(useCatalogCheckBox_CheckedChanged);
            }
            if (useDescriptionCheckBox != null)
            {
                useDescriptionCheckBox.CheckedChanged -= new EventHandler(useDescriptionCheckBox_CheckedChanged);
            }
            if (useStockQuantityCheckBox != null)
            {
                useStockQuantityCheckBox.CheckedChanged -= new EventHandler(useStockQuantityCheckBox_CheckedChanged);
            }
            if (useVatRateCheckBox != null)
            {
                useVatRateCheckBox.CheckedChanged -= new EventHandler(useVatRateCheckBox_CheckedChanged);
            }
            if (useCommentFlagCheckBox != null)
            {
                useCommentFlagCheckBox.CheckedChanged -= new EventHandler(useCommentFlagCheckBox_CheckedChanged);
            }
        }
        // The designer container is disposed only on the explicit disposing path, and base
        // disposal always runs last.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemFilterSettingsForm));
        this.mainPanel = new System.Windows.Forms.Panel();
        this.commentFlagNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.commentFlagComboBox = new System.Windows.Forms.ComboBox();
        this.useCommentFlagCheckBox = new System.Windows.Forms.CheckBox();
        this.stockQuantityNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.useStockQuantityCheckBox = new System.Windows.Forms.CheckBox();
        this.vatRateNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.vatRateUnitLabel = new System.Windows.Forms.Label();
        this.vatRateTextBox = new DecimalTextBox();
        this.useVatRateCheckBox = new System.Windows.Forms.CheckBox();
        this.availabilityComboBox = new System.Windows.Forms.ComboBox();
        this.availabilityNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.useAvailabilityCheckBox = new System.Windows.Forms.CheckBox();
        this.shortcutPartialCheckBox = new System.Windows.Forms.CheckBox();
        this.shortcutNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.shortcutTextBox = new System.Windows.Forms.TextBox();
        this.useShortcutCheckBox = new System.Windows.Forms.CheckBox();
        this.pluPartialCheckBox = new System.Windows.Forms.CheckBox();
        this.pluNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.pluTextBox = new System.Windows.Forms.TextBox();
        this.usePluCheckBox = new System.Windows.Forms.CheckBox();
        this.barcodePartialCheckBox = new System.Windows.Forms.CheckBox();
        this.barcodeNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.barcodeTextBox = new System.Windows.Forms.TextBox();
        this.useBarcodeCheckBox = new System.Windows.Forms.CheckBox();
        this.catalogPartialCheckBox = new System.Windows.Forms.CheckBox();
        this.catalogNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.catalogTextBox = new System.Windows.Forms.TextBox();
        this.useCatalogCheckBox = new System.Windows.Forms.CheckBox();
        this.descriptionPartialCheckBox = new System.Windows.Forms.CheckBox();
        this.descriptionNegateCheckBox = new System.Windows.Forms.CheckBox();
        this.descriptionTextBox = new System.Windows.Forms.TextBox();
        this.useDescriptionCheckBox = new System.Windows.Forms.CheckBox();
        this.headerField = new IconTextField();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.commentFlagNegateCheckBox);
        this.mainPanel.Controls.Add(this.commentFlagComboBox);
        this.mainPanel.Controls.Add(this.useCommentFlagCheckBox);
        this.mainPanel.Controls.Add(this.stockQuantityNegateCheckBox);
        this.mainPanel.Controls.Add(this.useStockQuantityCheckBox);
        this.mainPanel.Controls.Add(this.vatRateNegateCheckBox);
        this.mainPanel.Controls.Add(this.vatRateUnitLabel);
        this.mainPanel.Controls.Add(this.vatRateTextBox);
        this.mainPanel.Controls.Add(this.useVatRateCheckBox);
        this.mainPanel.Controls.Add(this.availabilityComboBox);
        this.mainPanel.Controls.Add(this.availabilityNegateCheckBox);
        this.mainPanel.Controls.Add(this.useAvailabilityCheckBox);
        this.mainPanel.Controls.Add(this.shortcutPartialCheckBox);
        this.mainPanel.Controls.Add(this.shortcutNegateCheckBox);
        this.mainPanel.Controls.Add(this.shortcutTextBox);
        this.mainPanel.Controls.Add(this.useShortcutCheckBox);
        this.mainPanel.Controls.Add(this.pluPartialCheckBox);
        this.mainPanel.Controls.Add(this.pluNegateCheckBox);
        this.mainPanel.Controls.Add(this.pluTextBox);
        this.mainPanel.Controls.Add(this.usePluCheckBox);
        this.mainPanel.Controls.Add(this.barcodePartialCheckBox);
        this.mainPanel.Controls.Add(this.barcodeNegateCheckBox);
        this.mainPanel.Controls.Add(this.barcodeTextBox);
        this.mainPanel.Controls.Add(this.useBarcodeCheckBox);
        this.mainPanel.Controls.Add(this.catalogPartialCheckBox);
        this.mainPanel.Controls.Add(this.catalogNegateCheckBox);
        this.mainPanel.Controls.Add(this.catalogTextBox);
        this.mainPanel.Controls.Add(this.useCatalogCheckBox);
        this.mainPanel.Controls.Add(this.descriptionPartialCheckBox);
        this.mainPanel.Controls.Add(this.descriptionNegateCheckBox);
        this.mainPanel.Controls.Add(this.descriptionTextBox);
        this.mainPanel.Controls.Add(this.useDescriptionCheckBox);
        this.mainPanel.Controls.Add(this.headerField);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 25);
        this.mainPanel.Name = StringResources.GetString(-1775820958);
        this.mainPanel.Size = new System.Drawing.Size(586, 304);
        this.mainPanel.TabIndex = 4;
        // 
        // commentFlagNegateCheckBox
        // 
        this.commentFlagNegateCheckBox.AutoSize = true;
        this.commentFlagNegateCheckBox.Location = new System.Drawing.Point(496, 263);
        this.commentFlagNegateCheckBox.Name = StringResources.GetString(-1775820972);
        this.commentFlagNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.commentFlagNegateCheckBox.TabIndex = 139;
        this.commentFlagNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.commentFlagNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // commentFlagComboBox
        // 
        this.commentFlagComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.commentFlagComboBox.FormattingEnabled = true;
        this.commentFlagComboBox.Location = new System.Drawing.Point(155, 260);
        this.commentFlagComboBox.Name = StringResources.GetString(-1775820998);
        this.commentFlagComboBox.Size = new System.Drawing.Size(263, 23);
        this.commentFlagComboBox.TabIndex = 138;
        // 
        // useCommentFlagCheckBox
        // 
        this.useCommentFlagCheckBox.AutoSize = true;
        this.useCommentFlagCheckBox.Location = new System.Drawing.Point(28, 263);
        this.useCommentFlagCheckBox.Name = StringResources.GetString(-1775821036);
        this.useCommentFlagCheckBox.Size = new System.Drawing.Size(125, 19);
        this.useCommentFlagCheckBox.TabIndex = 137;
        this.useCommentFlagCheckBox.Text = StringResources.GetString(-1775821046);
        this.useCommentFlagCheckBox.UseVisualStyleBackColor = true;
        this.useCommentFlagCheckBox.CheckedChanged += new System.EventHandler(this.useCommentFlagCheckBox_CheckedChanged);
        // 
        // stockQuantityNegateCheckBox
        // 
        this.stockQuantityNegateCheckBox.AutoSize = true;
        this.stockQuantityNegateCheckBox.Location = new System.Drawing.Point(496, 208);
        this.stockQuantityNegateCheckBox.Name = StringResources.GetString(-1775879280);
        this.stockQuantityNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.stockQuantityNegateCheckBox.TabIndex = 136;
        this.stockQuantityNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.stockQuantityNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // useStockQuantityCheckBox
        // 
        this.useStockQuantityCheckBox.AutoSize = true;
        this.useStockQuantityCheckBox.Location = new System.Drawing.Point(28, 208);
        this.useStockQuantityCheckBox.Name = StringResources.GetString(-1775879567);
        this.useStockQuantityCheckBox.Size = new System.Drawing.Size(165, 19);
        this.useStockQuantityCheckBox.TabIndex = 135;
        this.useStockQuantityCheckBox.Text = StringResources.GetString(-1775879597);
        this.useStockQuantityCheckBox.UseVisualStyleBackColor = true;
        this.useStockQuantityCheckBox.CheckedChanged += new System.EventHandler(this.useStockQuantityCheckBox_CheckedChanged);
        // 
        // vatRateNegateCheckBox
        // 
        this.vatRateNegateCheckBox.AutoSize = true;
        this.vatRateNegateCheckBox.Location = new System.Drawing.Point(496, 235);
        this.vatRateNegateCheckBox.Name = StringResources.GetString(-1775879640);
        this.vatRateNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.vatRateNegateCheckBox.TabIndex = 134;
        this.vatRateNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.vatRateNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // vatRateUnitLabel
        // 
        this.vatRateUnitLabel.AutoSize = true;
        this.vatRateUnitLabel.Location = new System.Drawing.Point(220, 237);
        this.vatRateUnitLabel.Name = StringResources.GetString(-1775879669);
        this.vatRateUnitLabel.Size = new System.Drawing.Size(17, 15);
        this.vatRateUnitLabel.TabIndex = 133;
        this.vatRateUnitLabel.Text = StringResources.GetString(-1775814303);
        // 
        // vatRateTextBox
        // 
        this.vatRateTextBox.SetIsFormatted(true);
        this.vatRateTextBox.SetDecimalDigits(2);
        this.vatRateTextBox.SetDecimalSeparator(StringResources.GetString(-1775816275));
        this.vatRateTextBox.SetGroupSeparator(StringResources.GetString(-1775816299));
        this.vatRateTextBox.SetValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        this.vatRateTextBox.Location = new System.Drawing.Point(155, 233);
        this.vatRateTextBox.SetMaxValue(StringResources.GetString(-1775816137));
        this.vatRateTextBox.SetMinValue(StringResources.GetString(-1775816315));
        this.vatRateTextBox.Name = StringResources.GetString(-1775879453);
        this.vatRateTextBox.ApplyValue(new decimal(new int[] { 0, 0, 0, 131072 }));
        this.vatRateTextBox.Size = new System.Drawing.Size(61, 23);
        this.vatRateTextBox.TabIndex = 132;
        this.vatRateTextBox.Text = StringResources.GetString(-1775816178);
        this.vatRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // useVatRateCheckBox
        // 
        this.useVatRateCheckBox.AutoSize = true;
        this.useVatRateCheckBox.Location = new System.Drawing.Point(28, 235);
        this.useVatRateCheckBox.Name = StringResources.GetString(-1775879461);
        this.useVatRateCheckBox.Size = new System.Drawing.Size(104, 19);
        this.useVatRateCheckBox.TabIndex = 23;
        this.useVatRateCheckBox.Text = StringResources.GetString(-1775879489);
        this.useVatRateCheckBox.UseVisualStyleBackColor = true;
        this.useVatRateCheckBox.CheckedChanged += new System.EventHandler(this.useVatRateCheckBox_CheckedChanged);
        // 
        // availabilityComboBox
        // 
        this.availabilityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.availabilityComboBox.FormattingEnabled = true;
        this.availabilityComboBox.Location = new System.Drawing.Point(155, 178);
        this.availabilityComboBox.Name = StringResources.GetString(-1775880092);
        this.availabilityComboBox.Size = new System.Drawing.Size(179, 23);
        this.availabilityComboBox.TabIndex = 21;
        // 
        // availabilityNegateCheckBox
        // 
        this.availabilityNegateCheckBox.AutoSize = true;
        this.availabilityNegateCheckBox.Location = new System.Drawing.Point(496, 180);
        this.availabilityNegateCheckBox.Name = StringResources.GetString(-1775879509);
        this.availabilityNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.availabilityNegateCheckBox.TabIndex = 22;
        this.availabilityNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.availabilityNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // useAvailabilityCheckBox
        // 
        this.useAvailabilityCheckBox.AutoSize = true;
        this.useAvailabilityCheckBox.Location = new System.Drawing.Point(28, 180);
        this.useAvailabilityCheckBox.Name = StringResources.GetString(-1775879538);
        this.useAvailabilityCheckBox.Size = new System.Drawing.Size(97, 19);
        this.useAvailabilityCheckBox.TabIndex = 20;
        this.useAvailabilityCheckBox.Text = StringResources.GetString(-1775878810);
        this.useAvailabilityCheckBox.UseVisualStyleBackColor = true;
        this.useAvailabilityCheckBox.CheckedChanged += new System.EventHandler(this.useAvailabilityCheckBox_CheckedChanged);
        // 
        // shortcutPartialCheckBox
        // 
        this.shortcutPartialCheckBox.AutoSize = true;
        this.shortcutPartialCheckBox.Location = new System.Drawing.Point(432, 152);
        this.shortcutPartialCheckBox.Name = StringResources.GetString(-1775878830);
        this.shortcutPartialCheckBox.Size = new System.Drawing.Size(53, 19);
        this.shortcutPartialCheckBox.TabIndex = 18;
        this.shortcutPartialCheckBox.Text = StringResources.GetString(-1775821248);
        this.shortcutPartialCheckBox.UseVisualStyleBackColor = true;
        // 
        // shortcutNegateCheckBox
        // 
        this.shortcutNegateCheckBox.AutoSize = true;
        this.shortcutNegateCheckBox.Location = new System.Drawing.Point(496, 152);
        this.shortcutNegateCheckBox.Name = StringResources.GetString(-1775878836);
        this.shortcutNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.shortcutNegateCheckBox.TabIndex = 19;
        this.shortcutNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.shortcutNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // shortcutTextBox
        // 
        this.shortcutTextBox.Location = new System.Drawing.Point(155, 150);
        this.shortcutTextBox.MaxLength = 20;
        this.shortcutTextBox.Name = StringResources.GetString(-1775879765);
        this.shortcutTextBox.Size = new System.Drawing.Size(263, 23);
        this.shortcutTextBox.TabIndex = 17;
        // 
        // useShortcutCheckBox
        // 
        this.useShortcutCheckBox.AutoSize = true;
        this.useShortcutCheckBox.Location = new System.Drawing.Point(28, 152);
        this.useShortcutCheckBox.Name = StringResources.GetString(-1775878876);
        this.useShortcutCheckBox.Size = new System.Drawing.Size(85, 19);
        this.useShortcutCheckBox.TabIndex = 16;
        this.useShortcutCheckBox.Text = StringResources.GetString(-1775878895);
        this.useShortcutCheckBox.UseVisualStyleBackColor = true;
        this.useShortcutCheckBox.CheckedChanged += new System.EventHandler(this.useShortcutCheckBox_CheckedChanged);
        // 
        // pluPartialCheckBox
        // 
        this.pluPartialCheckBox.AutoSize = true;
        this.pluPartialCheckBox.Location = new System.Drawing.Point(432, 125);
        this.pluPartialCheckBox.Name = StringResources.GetString(-1775878897);
        this.pluPartialCheckBox.Size = new System.Drawing.Size(53, 19);
        this.pluPartialCheckBox.TabIndex = 14;
        this.pluPartialCheckBox.Text = StringResources.GetString(-1775821248);
        this.pluPartialCheckBox.UseVisualStyleBackColor = true;
        // 
        // pluNegateCheckBox
        // 
        this.pluNegateCheckBox.AutoSize = true;
        this.pluNegateCheckBox.Location = new System.Drawing.Point(496, 125);
        this.pluNegateCheckBox.Name = StringResources.GetString(-1775878659);
        this.pluNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.pluNegateCheckBox.TabIndex = 15;
        this.pluNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.pluNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // pluTextBox
        // 
        this.pluTextBox.Location = new System.Drawing.Point(155, 122);
        this.pluTextBox.MaxLength = 10;
        this.pluTextBox.Name = StringResources.GetString(-1775878679);
        this.pluTextBox.Size = new System.Drawing.Size(263, 23);
        this.pluTextBox.TabIndex = 13;
        // 
        // usePluCheckBox
        // 
        this.usePluCheckBox.AutoSize = true;
        this.usePluCheckBox.Location = new System.Drawing.Point(28, 125);
        this.usePluCheckBox.Name = StringResources.GetString(-1775878691);
        this.usePluCheckBox.Size = new System.Drawing.Size(95, 19);
        this.usePluCheckBox.TabIndex = 12;
        this.usePluCheckBox.Text = StringResources.GetString(-1775878710);
        this.usePluCheckBox.UseVisualStyleBackColor = true;
        this.usePluCheckBox.CheckedChanged += new System.EventHandler(this.usePluCheckBox_CheckedChanged);
        // 
        // barcodePartialCheckBox
        // 
        this.barcodePartialCheckBox.AutoSize = true;
        this.barcodePartialCheckBox.Location = new System.Drawing.Point(432, 97);
        this.barcodePartialCheckBox.Name = StringResources.GetString(-1775878728);
        this.barcodePartialCheckBox.Size = new System.Drawing.Size(53, 19);
        this.barcodePartialCheckBox.TabIndex = 10;
        this.barcodePartialCheckBox.Text = StringResources.GetString(-1775821248);
        this.barcodePartialCheckBox.UseVisualStyleBackColor = true;
        // 
        // barcodeNegateCheckBox
        // 
        this.barcodeNegateCheckBox.AutoSize = true;
        this.barcodeNegateCheckBox.Location = new System.Drawing.Point(496, 97);
        this.barcodeNegateCheckBox.Name = StringResources.GetString(-1775878768);
        this.barcodeNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.barcodeNegateCheckBox.TabIndex = 11;
        this.barcodeNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.barcodeNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // barcodeTextBox
        // 
        this.barcodeTextBox.Location = new System.Drawing.Point(155, 95);
        this.barcodeTextBox.MaxLength = 20;
        this.barcodeTextBox.Name = StringResources.GetString(-1775880138);
        this.barcodeTextBox.Size = new System.Drawing.Size(263, 23);
        this.barcodeTextBox.TabIndex = 9;
        // 
        // useBarcodeCheckBox
        // 
        this.useBarcodeCheckBox.AutoSize = true;
        this.useBarcodeCheckBox.Location = new System.Drawing.Point(28, 97);
        this.useBarcodeCheckBox.Name = StringResources.GetString(-1775879050);
        this.useBarcodeCheckBox.Size = new System.Drawing.Size(120, 19);
        this.useBarcodeCheckBox.TabIndex = 8;
        this.useBarcodeCheckBox.Text = StringResources.GetString(-1775879071);
        this.useBarcodeCheckBox.UseVisualStyleBackColor = true;
        this.useBarcodeCheckBox.CheckedChanged += new System.EventHandler(this.useBarcodeCheckBox_CheckedChanged);
        // 
        // catalogPartialCheckBox
        // 
        this.catalogPartialCheckBox.AutoSize = true;
        this.catalogPartialCheckBox.Location = new System.Drawing.Point(432, 69);
        this.catalogPartialCheckBox.Name = StringResources.GetString(-1775879094);
        this.catalogPartialCheckBox.Size = new System.Drawing.Size(53, 19);
        this.catalogPartialCheckBox.TabIndex = 6;
        this.catalogPartialCheckBox.Text = StringResources.GetString(-1775821248);
        this.catalogPartialCheckBox.UseVisualStyleBackColor = true;
        // 
        // catalogNegateCheckBox
        // 
        this.catalogNegateCheckBox.AutoSize = true;
        this.catalogNegateCheckBox.Location = new System.Drawing.Point(496, 69);
        this.catalogNegateCheckBox.Name = StringResources.GetString(-1775879132);
        this.catalogNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.catalogNegateCheckBox.TabIndex = 7;
        this.catalogNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.catalogNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // catalogTextBox
        // 
        this.catalogTextBox.Location = new System.Drawing.Point(155, 67);
        this.catalogTextBox.MaxLength = 20;
        this.catalogTextBox.Name = StringResources.GetString(-1775879297);
        this.catalogTextBox.Size = new System.Drawing.Size(263, 23);
        this.catalogTextBox.TabIndex = 5;
        // 
        // useCatalogCheckBox
        // 
        this.useCatalogCheckBox.AutoSize = true;
        this.useCatalogCheckBox.Location = new System.Drawing.Point(28, 69);
        this.useCatalogCheckBox.Name = StringResources.GetString(-1775879140);
        this.useCatalogCheckBox.Size = new System.Drawing.Size(90, 19);
        this.useCatalogCheckBox.TabIndex = 4;
        this.useCatalogCheckBox.Text = StringResources.GetString(-1775879159);
        this.useCatalogCheckBox.UseVisualStyleBackColor = true;
        this.useCatalogCheckBox.CheckedChanged += new System.EventHandler(this.useCatalogCheckBox_CheckedChanged);
        // 
        // descriptionPartialCheckBox
        // 
        this.descriptionPartialCheckBox.AutoSize = true;
        this.descriptionPartialCheckBox.Location = new System.Drawing.Point(432, 42);
        this.descriptionPartialCheckBox.Name = StringResources.GetString(-1775878937);
        this.descriptionPartialCheckBox.Size = new System.Drawing.Size(53, 19);
        this.descriptionPartialCheckBox.TabIndex = 2;
        this.descriptionPartialCheckBox.Text = StringResources.GetString(-1775821248);
        this.descriptionPartialCheckBox.UseVisualStyleBackColor = true;
        // 
        // descriptionNegateCheckBox
        // 
        this.descriptionNegateCheckBox.AutoSize = true;
        this.descriptionNegateCheckBox.Location = new System.Drawing.Point(496, 42);
        this.descriptionNegateCheckBox.Name = StringResources.GetString(-1775878957);
        this.descriptionNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        this.descriptionNegateCheckBox.TabIndex = 3;
        this.descriptionNegateCheckBox.Text = StringResources.GetString(-1775820983);
        this.descriptionNegateCheckBox.UseVisualStyleBackColor = true;
        // 
        // descriptionTextBox
        // 
        this.descriptionTextBox.Location = new System.Drawing.Point(155, 39);
        this.descriptionTextBox.MaxLength = 100;
        this.descriptionTextBox.Name = StringResources.GetString(-1775879391);
        this.descriptionTextBox.Size = new System.Drawing.Size(263, 23);
        this.descriptionTextBox.TabIndex = 1;
        // 
        // useDescriptionCheckBox
        // 
        this.useDescriptionCheckBox.AutoSize = true;
        this.useDescriptionCheckBox.Location = new System.Drawing.Point(28, 42);
        this.useDescriptionCheckBox.Name = StringResources.GetString(-1775878963);
        this.useDescriptionCheckBox.Size = new System.Drawing.Size(98, 19);
        this.useDescriptionCheckBox.TabIndex = 0;
        this.useDescriptionCheckBox.Text = StringResources.GetString(-1775878984);
        this.useDescriptionCheckBox.UseVisualStyleBackColor = true;
        this.useDescriptionCheckBox.CheckedChanged += new System.EventHandler(this.useDescriptionCheckBox_CheckedChanged);
        // 
        // headerField
        // 
        this.headerField.SetText(StringResources.GetString(-1775828593));
        this.headerField.Location = new System.Drawing.Point(14, 14);
        this.headerField.Name = StringResources.GetString(-1775819807);
        this.headerField.Size = new System.Drawing.Size(558, 21);
        this.headerField.TabIndex = 0;
        this.headerField.TabStop = false;
        // 
        // ItemFilterSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(586, 329);
        this.Controls.Add(this.mainPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
        this.Name = StringResources.GetString(-1775879020);
        this.Text = StringResources.GetString(-1775879020);
        this.Controls.SetChildIndex(this.mainPanel, 0);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
