/*
 * Edits a DocumentFilter held in BaseObject through a dialog of criteria, each switched on by a
 * "use" checkbox. SetFormCaption copies each filter property into its control. CanAccept copies
 * the values back once the base check passes, so the filter changes only on accept. Each "use"
 * checkbox raises CheckedChanged into a handler that calls OnShown, which enables or disables the
 * controls of that criterion. The order picker raises selection and clear requests, which open a
 * selection dialog or a record edit and then reload the picker from the agenda connection.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using valdatra;

#endregion

internal sealed class DocumentSettingsEditor2 : BaseDialogForm
{
    private IContainer components = null;
    private Panel mainPanel;
    private CheckBox unresolvedCheckBox;
    private CheckBox descriptionPartialCheckBox;
    private CheckBox descriptionNegateCheckBox;
    private TextBox descriptionTextBox;
    private CheckBox useDescriptionCheckBox;
    private IconTextField headerField;
    private CheckBox orderNegateCheckBox;
    private EntityPicker orderPicker;
    private CheckBox useOrderCheckBox;
    private CheckBox usePaymentCheckBox;
    private ComboBox paymentComboBox;
    private ComboBox documentTypeComboBox;
    private CheckBox useDocumentTypeCheckBox;
    private ComboBox userLockComboBox;
    private CheckBox useUserLockCheckBox;
    private CheckBox stateNegateCheckBox;
    private CheckBox useStateCheckBox;
    private DocumentStateSelector stateSelector;
    private CheckBox commentFlagNegateCheckBox;
    private ComboBox commentFlagComboBox;
    private CheckBox useCommentFlagCheckBox;
    /// <summary>
    /// Stays true until the first SetFormCaption finishes, so the state selector's document type
    /// and the comment-flag items are set up only once, even if SetFormCaption runs again.
    /// </summary>
    private bool firstLoad = true;

    #region Constructors

    public DocumentSettingsEditor2()
    {
        InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// After the base caption, loads every filter value into the controls and ends with OnShown.
    /// Setting Checked raises CheckedChanged only when the value changes, so this call is what
    /// makes the enabled states match in every case.
    /// </summary>
    protected override void SetFormCaption()
    {
        base.SetFormCaption();
        unresolvedCheckBox.Checked = (BaseObject as DocumentFilter).UseNevyrizene;
        useDescriptionCheckBox.Checked = (BaseObject as DocumentFilter).UsePopis;
        descriptionTextBox.Text = (BaseObject as DocumentFilter).Popis;
        descriptionPartialCheckBox.Checked = (BaseObject as DocumentFilter).PopisCast;
        descriptionNegateCheckBox.Checked = (BaseObject as DocumentFilter).PopisNegace;
        useOrderCheckBox.Checked = (BaseObject as DocumentFilter).UseZakazka;
        orderPicker.LoadFromDatabase((BaseObject as DocumentFilter).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), (BaseObject
                                                                                                             as DocumentFilter).Zakazka_ID);
        orderNegateCheckBox.Checked = (BaseObject as DocumentFilter).ZakazkaNegace;
        usePaymentCheckBox.Checked = (BaseObject as DocumentFilter).UsePlatba;
        // Platba is used directly as the item index, so it must be -1, 0 or 1 for the two payment
        // items; the combo box throws for any other value.
        paymentComboBox.SelectedIndex = (BaseObject as DocumentFilter).Platba;
        useDocumentTypeCheckBox.Checked = (BaseObject as DocumentFilter).UseTypDokladu;
        // There are two items: ZalohovaFaktura true selects index 1 and false selects index 0.
        // CanAccept reads it back as SelectedIndex == 1.
        documentTypeComboBox.SelectedIndex = ((BaseObject as DocumentFilter).ZalohovaFaktura ? 1 : 0);
        useStateCheckBox.Checked = (BaseObject as DocumentFilter).UseStav;
        // SetDocumentType runs before SelectState, so the selector is set for
        // ObjRalsalioPopDokladTypeEnum.Objednavka before Stav is selected.
        if (firstLoad)
        {
            stateSelector.SetDocumentType(ObjRalsalioPopDokladTypeEnum.Objednavka);
        }
        stateSelector.SelectState((BaseObject as DocumentFilter).Stav);
        stateNegateCheckBox.Checked = (BaseObject as DocumentFilter).StavNegace;
        useUserLockCheckBox.Checked = (BaseObject as DocumentFilter).UseUserLock;
        // The mapping is inverted: UserLock true selects index 0 and false selects index 1.
        // CanAccept stores SelectedIndex == 0, so a combo with nothing selected (-1) saves false.
        userLockComboBox.SelectedIndex = ((BaseObject as DocumentFilter).UserLock ? 0 : 1);
        useCommentFlagCheckBox.Checked = (BaseObject as DocumentFilter).UseKomentarFlag;
        // The items must be filled before KomentarFlag is used as an index below; the empty combo
        // would reject any index above -1.
        if (firstLoad)
        {
            FillColorFlags(commentFlagComboBox);
        }
        commentFlagComboBox.SelectedIndex = (BaseObject as DocumentFilter).KomentarFlag;
        commentFlagNegateCheckBox.Checked = (BaseObject as DocumentFilter).KomentarFlagNegace;
        OnShown();
        if (firstLoad)
        {
            firstLoad = false;
        }
    }

    /// <summary>
    /// Returns false without touching the filter when the base check fails. Otherwise it writes
    /// every control back, including the values of criteria whose "use" box is off, so those values
    /// are kept in the filter as well.
    /// </summary>
    protected override bool CanAccept()
    {
        bool result = false;
        if (!base.CanAccept())
        {
            return result;
        }
        (BaseObject as DocumentFilter).UseNevyrizene = unresolvedCheckBox.Checked;
        (BaseObject as DocumentFilter).UsePopis = useDescriptionCheckBox.Checked;
        (BaseObject as DocumentFilter).Popis = descriptionTextBox.Text;
        (BaseObject as DocumentFilter).PopisCast = descriptionPartialCheckBox.Checked;
        (BaseObject as DocumentFilter).PopisNegace = descriptionNegateCheckBox.Checked;
        (BaseObject as DocumentFilter).UseZakazka = useOrderCheckBox.Checked;
        (BaseObject as DocumentFilter).Zakazka_ID = orderPicker.SelectedId();
        (BaseObject as DocumentFilter).ZakazkaNegace = orderNegateCheckBox.Checked;
        (BaseObject as DocumentFilter).UsePlatba = usePaymentCheckBox.Checked;
        (BaseObject as DocumentFilter).Platba = paymentComboBox.SelectedIndex;
        (BaseObject as DocumentFilter).UseTypDokladu = useDocumentTypeCheckBox.Checked;
        (BaseObject as DocumentFilter).ZalohovaFaktura = documentTypeComboBox.SelectedIndex == 1;
        (BaseObject as DocumentFilter).UseStav = useStateCheckBox.Checked;
        (BaseObject as DocumentFilter).Stav = stateSelector.GetSelectedState();
        (BaseObject as DocumentFilter).StavNegace = stateNegateCheckBox.Checked;
        (BaseObject as DocumentFilter).UseUserLock = useUserLockCheckBox.Checked;
        (BaseObject as DocumentFilter).UserLock = userLockComboBox.SelectedIndex == 0;
        (BaseObject as DocumentFilter).UseKomentarFlag = useCommentFlagCheckBox.Checked;
        (BaseObject as DocumentFilter).KomentarFlag = commentFlagComboBox.SelectedIndex;
        (BaseObject as DocumentFilter).KomentarFlagNegace = commentFlagNegateCheckBox.Checked;
        result = true;
        return result;
    }

    /// <summary>
    /// Each criterion's input controls follow its "use" checkbox; unresolvedCheckBox and the "use"
    /// boxes themselves are not changed here. This runs at load, from every CheckedChanged handler
    /// and after an order is selected.
    /// </summary>
    protected override void OnShown()
    {
        base.OnShown();
        descriptionTextBox.Enabled = useDescriptionCheckBox.Checked;
        descriptionPartialCheckBox.Enabled = useDescriptionCheckBox.Checked;
        descriptionNegateCheckBox.Enabled = useDescriptionCheckBox.Checked;
        orderPicker.Enabled = useOrderCheckBox.Checked;
        orderNegateCheckBox.Enabled = useOrderCheckBox.Checked;
        paymentComboBox.Enabled = usePaymentCheckBox.Checked;
        documentTypeComboBox.Enabled = useDocumentTypeCheckBox.Checked;
        stateSelector.Enabled = useStateCheckBox.Checked;
        stateNegateCheckBox.Enabled = useStateCheckBox.Checked;
        userLockComboBox.Enabled = useUserLockCheckBox.Checked;
        commentFlagComboBox.Enabled = useCommentFlagCheckBox.Checked;
        commentFlagNegateCheckBox.Enabled = useCommentFlagCheckBox.Checked;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Like the other CheckedChanged handlers below, this only refreshes the enabled states.
    /// </summary>
    private void OnDescriptionCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void OnOrderCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    /// <summary>
    /// orderPicker raises this through the handler registered with AddSelectionRequested.
    /// </summary>
    private void OnOrderSelectionRequested(object sender, EventArgs e)
    {
        SelectOrder();
    }

    /// <summary>
    /// Shows a single-select selection dialog and returns with the picker unchanged on cancel. The
    /// chosen id is loaded as an InquiryRecord. Only when that load succeeds is the picker reloaded
    /// with record.Id; a failed load shows record.ErrorMessage instead. The finally blocks dispose
    /// both objects on every return path.
    /// </summary>
    private void SelectOrder()
    {
        Cursor = Cursors.WaitCursor;
        FallbackActionObject selection = new FallbackActionObject((BaseObject as DocumentFilter).BaseApplication);
        try
        {
            selection.AllowMultiselect = false;
            if (!selection.ShowSelection())
            {
                // The cursor is reset before each early return, because the return skips the reset
                // at the end of the method.
                Cursor = Cursors.Default;
                return;
            }
            InquiryRecord record = new InquiryRecord((BaseObject as DocumentFilter).BaseApplication);
            try
            {
                if (!record.LoadRecord(selection.SelectedID))
                {
                    Cursor = Cursors.Default;
                    (BaseObject as DocumentFilter).BaseApplication.ShowError(record.ErrorMessage);
                    return;
                }
                orderPicker.LoadFromDatabase((BaseObject as DocumentFilter).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), record.Id);
            }
            finally
            {
                if (record != null)
                {
                    record.Dispose();
                }
            }
        }
        finally
        {
            if (selection != null)
            {
                selection.Dispose();
            }
        }
        Cursor = Cursors.Default;
        OnShown();
    }

    /// <summary>
    /// orderPicker raises this through AddClearRequested; the handler runs ReloadOrder and does not
    /// clear anything itself.
    /// </summary>
    private void OnOrderClearRequested(object sender, EventArgs e)
    {
        ReloadOrder();
    }

    /// <summary>
    /// Opens the record edit for the picker's current id. The picker is reloaded with record.Id
    /// only when Edit returns true, so its display picks up changes from the edit.
    /// </summary>
    private void ReloadOrder()
    {
        Cursor = Cursors.WaitCursor;
        InquiryRecord record = new InquiryRecord((BaseObject as DocumentFilter).BaseApplication);
        try
        {
            if (record.Edit(orderPicker.SelectedId()))
            {
                orderPicker.LoadFromDatabase((BaseObject as DocumentFilter).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775827471), StringResources.GetString(-1775816740), record.Id);
            }
        }
        finally
        {
            if (record != null)
            {
                record.Dispose();
            }
        }
        Cursor = Cursors.Default;
    }

    private void OnPaymentCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void OnDocumentTypeCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void OnStateCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void OnUserLockCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    private void OnCommentFlagCheckedChanged(object sender, EventArgs e)
    {
        OnShown();
    }

    /// <summary>
    /// Unhooks each handler that InitializeComponent attaches. The null checks cover a form whose
    /// InitializeComponent did not finish.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (useDocumentTypeCheckBox != null)
            {
                useDocumentTypeCheckBox.CheckedChanged -= OnDocumentTypeCheckedChanged;
            }
            if (usePaymentCheckBox != null)
            {
                usePaymentCheckBox.CheckedChanged -= OnPaymentCheckedChanged;
            }
            if (orderPicker != null)
            {
                orderPicker.RemoveSelectionRequested(OnOrderSelectionRequested);
            }
            if (orderPicker != null)
            {
                orderPicker.RemoveClearRequested(OnOrderClearRequested);
            }
            if (useOrderCheckBox != null)
            {
                useOrderCheckBox.CheckedChanged -= OnOrderCheckedChanged;
            }
            if (useDescriptionCheckBox != null)
            {
                useDescriptionCheckBox.CheckedChanged -= OnDescriptionCheckedChanged;
            }
            if (useStateCheckBox != null)
            {
                useStateCheckBox.CheckedChanged -= OnStateCheckedChanged;
            }
            if (useUserLockCheckBox != null)
            {
                useUserLockCheckBox.CheckedChanged -= OnUserLockCheckedChanged;
            }
            if (useCommentFlagCheckBox != null)
            {
                useCommentFlagCheckBox.CheckedChanged -= OnCommentFlagCheckedChanged;
            }
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout between SuspendLayout and ResumeLayout, so the controls are not laid out
    /// one by one. AllowEdit(false) on orderPicker means an order is set only through the selection
    /// request. SetChildIndex(mainPanel, 0) moves the panel to the front of the z-order, so it
    /// docks last and its Fill takes only the space left by any other docked controls of the form.
    /// </summary>
    private void InitializeComponent()
    {
        mainPanel = new Panel();
        commentFlagNegateCheckBox = new CheckBox();
        commentFlagComboBox = new ComboBox();
        useCommentFlagCheckBox = new CheckBox();
        userLockComboBox = new ComboBox();
        useUserLockCheckBox = new CheckBox();
        stateNegateCheckBox = new CheckBox();
        useStateCheckBox = new CheckBox();
        stateSelector = new DocumentStateSelector();
        documentTypeComboBox = new ComboBox();
        useDocumentTypeCheckBox = new CheckBox();
        usePaymentCheckBox = new CheckBox();
        paymentComboBox = new ComboBox();
        orderNegateCheckBox = new CheckBox();
        orderPicker = new EntityPicker();
        useOrderCheckBox = new CheckBox();
        unresolvedCheckBox = new CheckBox();
        descriptionPartialCheckBox = new CheckBox();
        descriptionNegateCheckBox = new CheckBox();
        descriptionTextBox = new TextBox();
        useDescriptionCheckBox = new CheckBox();
        headerField = new IconTextField();
        mainPanel.SuspendLayout();
        SuspendLayout();
        mainPanel.Controls.Add(commentFlagNegateCheckBox);
        mainPanel.Controls.Add(commentFlagComboBox);
        mainPanel.Controls.Add(useCommentFlagCheckBox);
        mainPanel.Controls.Add(userLockComboBox);
        mainPanel.Controls.Add(useUserLockCheckBox);
        mainPanel.Controls.Add(stateNegateCheckBox);
        mainPanel.Controls.Add(useStateCheckBox);
        mainPanel.Controls.Add(stateSelector);
        mainPanel.Controls.Add(documentTypeComboBox);
        mainPanel.Controls.Add(useDocumentTypeCheckBox);
        mainPanel.Controls.Add(usePaymentCheckBox);
        mainPanel.Controls.Add(paymentComboBox);
        mainPanel.Controls.Add(orderNegateCheckBox);
        mainPanel.Controls.Add(orderPicker);
        mainPanel.Controls.Add(useOrderCheckBox);
        mainPanel.Controls.Add(unresolvedCheckBox);
        mainPanel.Controls.Add(descriptionPartialCheckBox);
        mainPanel.Controls.Add(descriptionNegateCheckBox);
        mainPanel.Controls.Add(descriptionTextBox);
        mainPanel.Controls.Add(useDescriptionCheckBox);
        mainPanel.Controls.Add(headerField);
        mainPanel.Dock = DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 25);
        mainPanel.Name = StringResources.GetString(-1775820958);
        mainPanel.Size = new System.Drawing.Size(586, 274);
        mainPanel.TabIndex = 5;
        commentFlagNegateCheckBox.AutoSize = true;
        commentFlagNegateCheckBox.Location = new System.Drawing.Point(496, 238);
        commentFlagNegateCheckBox.Name = StringResources.GetString(-1775820972);
        commentFlagNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        commentFlagNegateCheckBox.TabIndex = 27;
        commentFlagNegateCheckBox.Text = StringResources.GetString(-1775820983);
        commentFlagNegateCheckBox.UseVisualStyleBackColor = true;
        commentFlagComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        commentFlagComboBox.FormattingEnabled = true;
        commentFlagComboBox.Location = new System.Drawing.Point(162, 235);
        commentFlagComboBox.Name = StringResources.GetString(-1775820998);
        commentFlagComboBox.Size = new System.Drawing.Size(256, 23);
        commentFlagComboBox.TabIndex = 26;
        useCommentFlagCheckBox.AutoSize = true;
        useCommentFlagCheckBox.Location = new System.Drawing.Point(28, 238);
        useCommentFlagCheckBox.Name = StringResources.GetString(-1775821036);
        useCommentFlagCheckBox.Size = new System.Drawing.Size(125, 19);
        useCommentFlagCheckBox.TabIndex = 25;
        useCommentFlagCheckBox.Text = StringResources.GetString(-1775821046);
        useCommentFlagCheckBox.UseVisualStyleBackColor = true;
        useCommentFlagCheckBox.CheckedChanged += OnCommentFlagCheckedChanged;
        userLockComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        userLockComboBox.FormattingEnabled = true;

        userLockComboBox.Items.AddRange(new object[] { StringResources.GetString(-1775972013), StringResources.GetString(-1775972021) });
        userLockComboBox.Location = new System.Drawing.Point(162, 211);
        userLockComboBox.Name = StringResources.GetString(-1775972061);
        userLockComboBox.Size = new System.Drawing.Size(256, 23);
        userLockComboBox.TabIndex = 24;
        useUserLockCheckBox.AutoSize = true;
        useUserLockCheckBox.Location = new System.Drawing.Point(28, 215);
        useUserLockCheckBox.Name = StringResources.GetString(-1775972079);
        useUserLockCheckBox.Size = new System.Drawing.Size(116, 19);
        useUserLockCheckBox.TabIndex = 23;
        useUserLockCheckBox.Text = StringResources.GetString(-1775972085);
        useUserLockCheckBox.UseVisualStyleBackColor = true;
        useUserLockCheckBox.CheckedChanged += OnUserLockCheckedChanged;
        stateNegateCheckBox.AutoSize = true;
        stateNegateCheckBox.Location = new System.Drawing.Point(496, 157);
        stateNegateCheckBox.Name = StringResources.GetString(-1775971867);
        stateNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        stateNegateCheckBox.TabIndex = 22;
        stateNegateCheckBox.Text = StringResources.GetString(-1775820983);
        stateNegateCheckBox.UseVisualStyleBackColor = true;
        useStateCheckBox.AutoSize = true;
        useStateCheckBox.Location = new System.Drawing.Point(28, 157);
        useStateCheckBox.Name = StringResources.GetString(-1775971874);
        useStateCheckBox.Size = new System.Drawing.Size(142, 19);
        useStateCheckBox.TabIndex = 21;
        useStateCheckBox.Text = StringResources.GetString(-1776064086);
        useStateCheckBox.UseVisualStyleBackColor = true;
        useStateCheckBox.CheckedChanged += OnStateCheckedChanged;
        stateSelector.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        stateSelector.Location = new System.Drawing.Point(28, 180);
        stateSelector.Name = StringResources.GetString(-1775971932);
        stateSelector.Size = new System.Drawing.Size(490, 27);
        stateSelector.TabIndex = 20;
        documentTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        documentTypeComboBox.FormattingEnabled = true;

        documentTypeComboBox.Items.AddRange(new object[] { StringResources.GetString(-1776064127), StringResources.GetString(-1776064390) });
        documentTypeComboBox.Location = new System.Drawing.Point(162, 132);
        documentTypeComboBox.Name = StringResources.GetString(-1776064431);
        documentTypeComboBox.Size = new System.Drawing.Size(256, 23);
        documentTypeComboBox.TabIndex = 11;
        useDocumentTypeCheckBox.AutoSize = true;
        useDocumentTypeCheckBox.Location = new System.Drawing.Point(28, 134);
        useDocumentTypeCheckBox.Name = StringResources.GetString(-1776064435);
        useDocumentTypeCheckBox.Size = new System.Drawing.Size(129, 19);
        useDocumentTypeCheckBox.TabIndex = 10;
        useDocumentTypeCheckBox.Text = StringResources.GetString(-1776064475);
        useDocumentTypeCheckBox.UseVisualStyleBackColor = true;
        useDocumentTypeCheckBox.CheckedChanged += OnDocumentTypeCheckedChanged;
        usePaymentCheckBox.AutoSize = true;
        usePaymentCheckBox.Location = new System.Drawing.Point(28, 111);
        usePaymentCheckBox.Name = StringResources.GetString(-1776064486);
        usePaymentCheckBox.Size = new System.Drawing.Size(92, 19);
        usePaymentCheckBox.TabIndex = 9;
        usePaymentCheckBox.Text = StringResources.GetString(-1776064266);
        usePaymentCheckBox.UseVisualStyleBackColor = true;
        usePaymentCheckBox.CheckedChanged += OnPaymentCheckedChanged;
        paymentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        paymentComboBox.FormattingEnabled = true;

        paymentComboBox.Items.AddRange(new object[] { StringResources.GetString(-1776064283), StringResources.GetString(-1776064300) });
        paymentComboBox.Location = new System.Drawing.Point(162, 108);
        paymentComboBox.Name = StringResources.GetString(-1776064315);
        paymentComboBox.Size = new System.Drawing.Size(256, 23);
        paymentComboBox.TabIndex = 8;
        orderNegateCheckBox.AutoSize = true;
        orderNegateCheckBox.Location = new System.Drawing.Point(496, 88);
        orderNegateCheckBox.Name = StringResources.GetString(-1775971927);
        orderNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        orderNegateCheckBox.TabIndex = 7;
        orderNegateCheckBox.Text = StringResources.GetString(-1775820983);
        orderNegateCheckBox.UseVisualStyleBackColor = true;
        orderPicker.AllowEdit(false);
        orderPicker.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        orderPicker.Location = new System.Drawing.Point(162, 85);
        orderPicker.MaximumSize = new System.Drawing.Size(2333, 23);
        orderPicker.MaxLength(32767);
        orderPicker.Name = StringResources.GetString(-1775971967);
        orderPicker.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
        orderPicker.Size = new System.Drawing.Size(257, 23);
        orderPicker.TabIndex = 6;
        orderPicker.EmptyTooltip(StringResources.GetString(-1775972226));
        orderPicker.SelectedTooltip(StringResources.GetString(-1775972257));
        orderPicker.ClearTooltip(StringResources.GetString(-1775972312));
        orderPicker.AddSelectionRequested(OnOrderSelectionRequested);
        orderPicker.AddClearRequested(OnOrderClearRequested);
        useOrderCheckBox.AutoSize = true;
        useOrderCheckBox.Location = new System.Drawing.Point(28, 88);
        useOrderCheckBox.Name = StringResources.GetString(-1775972347);
        useOrderCheckBox.Size = new System.Drawing.Size(88, 19);
        useOrderCheckBox.TabIndex = 5;
        useOrderCheckBox.Text = StringResources.GetString(-1775972098);
        useOrderCheckBox.UseVisualStyleBackColor = true;
        useOrderCheckBox.CheckedChanged += OnOrderCheckedChanged;
        unresolvedCheckBox.AutoSize = true;
        unresolvedCheckBox.Location = new System.Drawing.Point(28, 42);
        unresolvedCheckBox.Name = StringResources.GetString(-1775972116);
        unresolvedCheckBox.Size = new System.Drawing.Size(82, 19);
        unresolvedCheckBox.TabIndex = 0;
        unresolvedCheckBox.Text = StringResources.GetString(-1775972156);
        unresolvedCheckBox.UseVisualStyleBackColor = true;
        descriptionPartialCheckBox.AutoSize = true;
        descriptionPartialCheckBox.Location = new System.Drawing.Point(432, 65);
        descriptionPartialCheckBox.Name = StringResources.GetString(-1775878937);
        descriptionPartialCheckBox.Size = new System.Drawing.Size(53, 19);
        descriptionPartialCheckBox.TabIndex = 3;
        descriptionPartialCheckBox.Text = StringResources.GetString(-1775821248);
        descriptionPartialCheckBox.UseVisualStyleBackColor = true;
        descriptionNegateCheckBox.AutoSize = true;
        descriptionNegateCheckBox.Location = new System.Drawing.Point(496, 65);
        descriptionNegateCheckBox.Name = StringResources.GetString(-1775878957);
        descriptionNegateCheckBox.Size = new System.Drawing.Size(64, 19);
        descriptionNegateCheckBox.TabIndex = 4;
        descriptionNegateCheckBox.Text = StringResources.GetString(-1775820983);
        descriptionNegateCheckBox.UseVisualStyleBackColor = true;
        descriptionTextBox.Location = new System.Drawing.Point(162, 62);
        descriptionTextBox.MaxLength = 100;
        descriptionTextBox.Name = StringResources.GetString(-1775879391);
        descriptionTextBox.Size = new System.Drawing.Size(256, 23);
        descriptionTextBox.TabIndex = 2;
        useDescriptionCheckBox.AutoSize = true;
        useDescriptionCheckBox.Location = new System.Drawing.Point(28, 65);
        useDescriptionCheckBox.Name = StringResources.GetString(-1775878963);
        useDescriptionCheckBox.Size = new System.Drawing.Size(128, 19);
        useDescriptionCheckBox.TabIndex = 1;
        useDescriptionCheckBox.Text = StringResources.GetString(-1775972165);
        useDescriptionCheckBox.UseVisualStyleBackColor = true;
        useDescriptionCheckBox.CheckedChanged += OnDescriptionCheckedChanged;
        headerField.SetText(StringResources.GetString(-1775828593));
        headerField.Location = new System.Drawing.Point(14, 14);
        headerField.Name = StringResources.GetString(-1775819807);
        headerField.Size = new System.Drawing.Size(558, 21);
        headerField.TabIndex = 0;
        headerField.TabStop = false;
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(586, 299);
        Controls.Add(mainPanel);
        Name = StringResources.GetString(-1776064331);
        Text = StringResources.GetString(-1776064331);
        Controls.SetChildIndex(mainPanel, 0);
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
