/*
 * Runs a modal licence activation dialog over a LicenceClient, with four tab pages: an info page,
 * manual key entry, online account activation and an automatic activation page. InitializeView
 * chooses the starting page and which controls show from the client's flags. The online path
 * downloads licence data, fills the manual fields from it, and then runs the same Activate step as
 * the manual button. Outcomes are reported by setting DialogResult, which closes the modal form,
 * and the Shown event plus a one-shot timer start the automatic path.
 */
using System;
using System.Windows.Forms;
using System.Net.Cache;
using System.Net;
using System.Web;

internal sealed class ActivationForm : Form {
    /// <summary>
    /// Source of every product string, flag and activation call used by the form; set only in the
    /// constructor.
    /// </summary>
    private LicenceClient licenceClient;
    /// <summary>
    /// When true the OK and page-switch buttons are hidden and the dialog opens straight on an
    /// activation page instead of the info page.
    /// </summary>
    private Boolean activationOnly;
    /// <summary>
    /// Counts Activate calls that returned -1; reaching 5 cancels the dialog.
    /// </summary>
    private Int32 failedAttempts;
    /// <summary>
    /// Chooses the auto activation page at start-up, arms the timer in ActivationForm_Shown and
    /// selects the failure wording in ActivateOnline.
    /// </summary>
    private Boolean autoActivate;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button switchPageButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Label productLabel;
    private GuardedTabControl pagesTabControl;
    private System.Windows.Forms.TabPage infoPage;
    private System.Windows.Forms.TabPage manualPage;
    private System.Windows.Forms.Label remainingLabel;
    private System.Windows.Forms.Label manualInfoLabel;
    private System.Windows.Forms.TextBox keyPart1TextBox;
    private System.Windows.Forms.Label keyLabel;
    private System.Windows.Forms.TextBox licenseeTextBox;
    private System.Windows.Forms.Label licenseeLabel;
    private System.Windows.Forms.TextBox keyPart4TextBox;
    private System.Windows.Forms.TextBox keyPart3TextBox;
    private System.Windows.Forms.TextBox keyPart2TextBox;
    private System.Windows.Forms.Button activateButton;
    private System.Windows.Forms.Label activateHintLabel;
    private System.Windows.Forms.LinkLabel pasteLicenseeLink;
    private System.Windows.Forms.LinkLabel pasteKeyLink;
    private System.Windows.Forms.Label trialInfoLabel;
    private System.Windows.Forms.Label trialWarningLabel;
    private System.Windows.Forms.Label versionLabel;
    private System.Windows.Forms.Label versionCaptionLabel;
    private System.Windows.Forms.Label emailCaptionLabel;
    private System.Windows.Forms.Label websiteCaptionLabel;
    private System.Windows.Forms.PictureBox logoPictureBox;
    private BevelControl separatorBevel;
    private System.Windows.Forms.Label keyDashLabel1;
    private System.Windows.Forms.Label keyDashLabel2;
    private System.Windows.Forms.Label keyDashLabel3;
    private System.Windows.Forms.LinkLabel websiteLink;
    private System.Windows.Forms.LinkLabel emailLink;
    private System.Windows.Forms.LinkLabel pasteUnlockCodeLink;
    private System.Windows.Forms.TextBox unlockCodeTextBox;
    private System.Windows.Forms.Label unlockCodeLabel;
    private System.Windows.Forms.TabPage onlinePage;
    private System.Windows.Forms.LinkLabel pasteAccountKeyLink;
    private System.Windows.Forms.TextBox accountKeyTextBox;
    private System.Windows.Forms.Label accountKeyLabel;
    private System.Windows.Forms.LinkLabel pasteAccountIdLink;
    private System.Windows.Forms.TextBox accountIdTextBox;
    private System.Windows.Forms.Label accountIdLabel;
    private System.Windows.Forms.Label onlineInfoLabel;
    private System.Windows.Forms.Button activateOnlineButton;
    private System.Windows.Forms.Label onlineHintLabel;
    private System.Windows.Forms.Button manualActivationButton;
    private System.Windows.Forms.Label manualActivationHintLabel;
    private System.Windows.Forms.TabPage autoActivationPage;
    private System.Windows.Forms.Label autoActivationLabel;
    private System.Windows.Forms.Timer autoActivateTimer;
    private System.Windows.Forms.TableLayoutPanel infoLayout;
    private System.Windows.Forms.FlowLayoutPanel versionFlowPanel;
    private System.Windows.Forms.FlowLayoutPanel contactFlowPanel;
    private System.Windows.Forms.TableLayoutPanel manualLayout;
    private System.Windows.Forms.TableLayoutPanel buttonLayout;
    private System.Windows.Forms.Label infoFooterLabel;
    private System.Windows.Forms.TableLayoutPanel onlineLayout;
/// <summary>
/// InitializeComponent must run before InitializeView, because InitializeView reads and changes the
/// controls it creates.
/// </summary>
public ActivationForm(LicenceClient client, Boolean onlyActivation, Boolean automatic) {
        licenceClient = client;
        activationOnly = onlyActivation;
        autoActivate = automatic;
        InitializeComponent();
        this.InitializeView();
    }
    /// <summary>
    /// Start page: with activationOnly it is the auto page when bbf() and autoActivate are both
    /// true, the online page when only bbf() is true, and the manual page otherwise; without
    /// activationOnly it is always the info page. The focused text box matches the chosen page.
    /// </summary>
    private void InitializeView() {
        okButton.Visible = !activationOnly;
        switchPageButton.Visible = !activationOnly;
        // bbh() returning true hides the switch button even when activationOnly is false, leaving
        // the user on the info page.
        if ((licenceClient.bbh())) {
            switchPageButton.Visible = false;
        }
        // The unlock code box, its label and its paste link are shown or hidden together by bbe().
        unlockCodeTextBox.Visible = licenceClient.bbe();
        unlockCodeLabel.Visible = licenceClient.bbe();
        pasteUnlockCodeLink.Visible = licenceClient.bbe();
        if (activationOnly) {
            if (licenceClient.bbf()) {
                if (autoActivate) {
                    pagesTabControl.SetSelectedTab(autoActivationPage);
                } else {
                    pagesTabControl.SetSelectedTab(onlinePage);
                    accountIdTextBox.Select();
                }
            } else {
                pagesTabControl.SetSelectedTab(manualPage);
                licenseeTextBox.Select();
            }
        } else {
            pagesTabControl.SetSelectedTab(infoPage);
        }
        failedAttempts = 0;
        productLabel.Text = licenceClient.lva();
        versionLabel.Text = licenceClient.lvb();
        Int32 remainingDays = licenceClient.luu();
        // The day count from luu() is inserted as text into a format string from the resources.
        remainingLabel.Text = String.Format(StringResources.hic(-1776003065), (object)remainingDays.ToString());
        websiteLink.Text = licenceClient.lvd();
        emailLink.Text = licenceClient.lvc();
        // Manual activation from the online page is offered only while bbg() is false; Shift+F3 in
        // ActivationForm_KeyDown can reveal it anyway.
        manualActivationButton.Visible = !licenceClient.bbg();
        manualActivationHintLabel.Visible = !licenceClient.bbg();
        UpdateSwitchButtonText();
    }
    /// <summary>
    /// Switches between the info page and an activation page: from info it goes to the online page
    /// when bbf() is true, else the manual page; from any other page it returns to info.
    /// </summary>
    private void TogglePage() {
        if ((object)pagesTabControl.GetSelectedTab() == (object)infoPage) {
            if ((licenceClient.bbf())) {
                pagesTabControl.SetSelectedTab(onlinePage);
            } else {
                pagesTabControl.SetSelectedTab(manualPage);
            }
        } else {
            pagesTabControl.SetSelectedTab(infoPage);
        }
        UpdateSwitchButtonText();
    }
    /// <summary>
    /// The button caption depends only on whether the info page is selected, so it must be
    /// refreshed after every page change.
    /// </summary>
    private void UpdateSwitchButtonText() {
        switchPageButton.Text = (object)pagesTabControl.GetSelectedTab() == (object)infoPage ? StringResources.hic(-1776002927) : StringResources.hic(-1776002882);
    }
    private void switchPageButton_Click(System.Object sender, System.EventArgs e) {
        TogglePage();
    }
    private void cancelButton_Click(System.Object sender, System.EventArgs e)
        => DialogResult = DialogResult.Cancel;
    private void okButton_Click(System.Object sender, System.EventArgs e)
        => DialogResult = DialogResult.OK;
    private void activateButton_Click(System.Object sender, System.EventArgs e) => Activate();
    /// <summary>
    /// Passes the six fields to bas unchanged. A result of 0 shows a message and closes with OK; -1
    /// counts a failed attempt and, on the fifth, closes with Cancel; any other value shows an
    /// error but is not counted. Example: four earlier -1 results plus one more give failedAttempts
    /// 5 and the dialog closes.
    /// </summary>
    private void Activate() {
        var licensee = licenseeTextBox.Text;
        var keyPart1 = keyPart1TextBox.Text;
        var keyPart2 = keyPart2TextBox.Text;
        var keyPart3 = keyPart3TextBox.Text;
        var keyPart4 = keyPart4TextBox.Text;
        var unlockCode = unlockCodeTextBox.Text;
        
        
        var result = licenceClient.bas(licensee, keyPart1, keyPart2, keyPart3, keyPart4, unlockCode);
        if (result == 0) {
            MessageBox.Show((StringResources.hic(-1776002929)), StringResources.hic(-1775814665), MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        } else if (result == -1) {
            failedAttempts = (Int32)(failedAttempts + 1);
            MessageBox.Show((StringResources.hic(-1776002226)), StringResources.hic(-1775814665), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (failedAttempts >= 5) {
                DialogResult = DialogResult.Cancel;
            }
        } else {
            MessageBox.Show((StringResources.hic(-1776002061)), StringResources.hic(-1776002160), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    private void pasteLicenseeLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        PasteLicensee();
    }
    private void PasteLicensee() {
        licenseeTextBox.Text = (Clipboard.GetText());
    }
    private void pasteKeyLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        PasteKey();
    }
    /// <summary>
    /// Splits a whole key across the four boxes. A trimmed length of 19 fits four groups of 4 with
    /// three dashes, e.g. "ABCD-EFGH-IJKL-MNOP". Text of length 19 that does not split into exactly
    /// 4 parts changes nothing and shows no message; any other length shows an information message.
    /// </summary>
    private void PasteKey() {
        var text = (Clipboard.GetText().Trim());
        if (text.Length == 19) {
            String[] parts = (text.Split(new Char[] { '-' }));
            if (parts.Length == 4) {
                keyPart1TextBox.Text = parts[0];
                keyPart2TextBox.Text = parts[1];
                keyPart3TextBox.Text = parts[2];
                keyPart4TextBox.Text = parts[3];
            }
        } else {
            MessageBox.Show((StringResources.hic(-1776002172)), StringResources.hic(-1775814665), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
    private void websiteLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        // With UseShellExecute set, the link text is handed to the shell, so whatever program is
        // registered for it opens it.
        var startInfo = new System.Diagnostics.ProcessStartInfo();
        startInfo.UseShellExecute = true;
        startInfo.FileName = websiteLink.Text;
        System.Diagnostics.Process.Start(startInfo);
    }
    private void emailLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        var startInfo = new System.Diagnostics.ProcessStartInfo();
        startInfo.UseShellExecute = true;
        // The target is built from a resource prefix, the email link text, another resource string
        // and the product label text, then opened through the shell.
        startInfo.FileName = (StringResources.hic(-1776001679) + emailLink.Text + StringResources.hic(-1776001693)) + productLabel.Text;
        System.Diagnostics.Process.Start(startInfo);
    }
    private void pasteUnlockCodeLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        PasteUnlockCode();
    }
    private void PasteUnlockCode() {
        unlockCodeTextBox.Text = (Clipboard.GetText());
    }
    /// <summary>
    /// Key code 86 is V, so Ctrl+V is intercepted. Suppressing the key stops the normal paste into
    /// this 4-character box and lets PasteKey fill all four boxes.
    /// </summary>
    private void keyPart1TextBox_KeyDown(object sender, KeyEventArgs e) {
        if ((e.Control) && (e.KeyValue == 86)) {
            e.Handled = true;
            e.SuppressKeyPress = true;
            PasteKey();
        }
    }
    private void keyPart2TextBox_KeyDown(object sender, KeyEventArgs e) {
        if (e.Control && e.KeyValue == 86) {
            e.Handled = true;
            e.SuppressKeyPress = true;
            PasteKey();
        }
    }
    private void keyPart3TextBox_KeyDown(object sender, KeyEventArgs e) {
        if (e.Control && e.KeyValue == 86) {
            e.Handled = true;
            e.SuppressKeyPress = true;
            PasteKey();
        }
    }
    private void keyPart4TextBox_KeyDown(object sender, KeyEventArgs e) {
        if ((e.Control) && (e.KeyValue == 86)) {
            e.Handled = true;
            e.SuppressKeyPress = true;
            PasteKey();
        }
    }
    private void pasteAccountIdLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        PasteAccountId();
    }
    private void PasteAccountId() {
        accountIdTextBox.Text = (Clipboard.GetText());
    }
    private void pasteAccountKeyLink_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        PasteAccountKey();
    }
    private void PasteAccountKey() {
        accountKeyTextBox.Text = (Clipboard.GetText());
    }
    private void ShowManualActivationPage() {
        pagesTabControl.SetSelectedTab(manualPage);
    }
    private void activateOnlineButton_Click(System.Object sender, System.EventArgs e) {
        RunOnlineActivation();
    }
    /// <summary>
    /// ActivateOnline runs synchronously on the UI thread, so the wait cursor stays until the
    /// download, message boxes and activation are done.
    /// </summary>
    private void RunOnlineActivation() {
        this.Cursor = Cursors.WaitCursor;
        ActivateOnline();
        this.Cursor = Cursors.Default;
    }
    private void manualActivationButton_Click(System.Object sender, System.EventArgs e) {
        ShowManualActivationPage();
    }
    /// <summary>
    /// Fills the manual fields from the server and then calls Activate, so a successful download
    /// still goes through the same bas check and attempt counting as manual entry.
    /// </summary>
    private void ActivateOnline() {
        // A resource string is stripped from both inputs before the empty check, so input made
        // only of that string counts as empty.
        var accountId = accountIdTextBox.Text.Replace((StringResources.hic(-1775816299)), String.Empty);
        var accountKey = accountKeyTextBox.Text.Replace((StringResources.hic(-1775816299)), String.Empty);
        if ((String.IsNullOrEmpty(accountId) || String.IsNullOrEmpty(accountKey))) {
            MessageBox.Show((StringResources.hic(-1776001709)), StringResources.hic(-1775814665), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        String response = String.Empty;
        Boolean failed = false;
        String product = String.Format(StringResources.hic(-1775791484), (object)licenceClient.lva(), (object)licenceClient.lvb());
        try {
            var client = new WebClient();
            RequestCachePolicy cachePolicy = new RequestCachePolicy(RequestCacheLevel.Reload);
            client.CachePolicy = cachePolicy;
            // ServicePointManager is process-wide, so this protocol setting also applies to other
            // connections made later in the same process.
            ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | ((SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12)));
            var url = String.Format(StringResources.hic(-1776001792), this.ScrambleForUrl(accountId), this.ScrambleForUrl(accountKey), HttpUtility.UrlEncode(product));
            // The Reload cache policy fetches the URL from the server instead of a cached copy;
            // the body is passed through StringCipher.Decrypt and read as key/value text.
            response = client.DownloadString(url);
            response = StringCipher.Decrypt(response);
            KeyValueStore values = (new KeyValueStore());
            values.LoadText(response);
            licenseeTextBox.Text = values.GetValue(StringResources.hic(-1776002765));
            String key = values.GetValue(StringResources.hic(-1776002783));
            // A key that is not 19 characters or does not split into 4 parts leaves the key boxes
            // as they were, and Activate then uses those values.
            if (key.Length == 19) {
                String[] parts = key.Split(new Char[] { '-' });
                if (parts.Length == 4) {
                    keyPart1TextBox.Text = parts[0];
                    keyPart2TextBox.Text = parts[1];
                    keyPart3TextBox.Text = parts[2];
                    keyPart4TextBox.Text = parts[3];
                }
            }
            unlockCodeTextBox.Text = values.GetValue(StringResources.hic(-1776002797));
        } catch {
            failed = true;
        }
        if (String.IsNullOrEmpty(response)) {
            failed = true;
        }
        if (failed) {
            String message = String.Empty;
            if (autoActivate) {
                message = StringResources.hic(-1776001632);
            } else {
                message = StringResources.hic(-1776001835);
            }
            // While bbg() is false the failure message gets extra text appended, matching when the
            // manual activation button is visible.
            if (!licenceClient.bbg()) {
                message = message + StringResources.hic(-1776001126);
            }
            MessageBox.Show((message), StringResources.hic(-1776002160), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        // luj and lul receive the account values only after a non-empty response that did not
        // throw, and before Activate runs.
        licenceClient.luj(accountKey);
        licenceClient.lul(accountId);
        Activate();
    }
    /// <summary>
    /// For each input character it writes two random letters from A to Z (Next's upper bound 91 is
    /// exclusive) and then the character's code plus 20. Example: "7" (code 55) gives two random
    /// letters followed by "K" (75), so the output is always three times the input length.
    /// </summary>
    private String ScrambleForUrl(String value) {
        String result = String.Empty;
        Random random = new Random();
        for (Int32 index = 0; (index < value.Length); index++) {
            result = result + ((Char)(random.Next(65, 91)));
            result = result + ((Char)(random.Next(65, 91)));
            result = result + ((Char)(value[index] + 20));
        }
        return result;
    }
    private void ActivationForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
        // KeyPreview is set in InitializeComponent, so this shortcut works whichever control has
        // focus.
        if (e.Shift && e.KeyCode == Keys.F3) {
            manualActivationButton.Visible = true;
            manualActivationHintLabel.Visible = true;
        }
    }
    private void autoActivateTimer_Tick(System.Object sender, System.EventArgs e) {
        AutoActivate();
    }
    /// <summary>
    /// The timer is stopped first so it cannot tick again while the message boxes inside the
    /// activation run. Any outcome other than OK, including a failed download or a -1 result, ends
    /// the dialog with Cancel.
    /// </summary>
    private void AutoActivate() {
        autoActivateTimer.Enabled = false;
        accountIdTextBox.Text = licenceClient.lvg();
        accountKeyTextBox.Text = licenceClient.lvf();
        RunOnlineActivation();
        if (DialogResult != DialogResult.OK) {
            DialogResult = DialogResult.Cancel;
        }
    }
    /// <summary>
    /// Enabling the timer only after Shown lets the auto activation page appear for the 2000 ms
    /// interval before the download starts.
    /// </summary>
    private void ActivationForm_Shown(System.Object sender, System.EventArgs e) {
        if ((autoActivate)) {
            autoActivateTimer.Enabled = true;
        }
    }
    /// <summary>
    /// components holds the auto activation timer, so disposing it stops and frees the timer
    /// together with the form.
    /// </summary>
    protected override void Dispose(Boolean disposing) {
        if ((disposing && components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds every control, wires its events and lays out the pages between SuspendLayout and
    /// ResumeLayout. The tab control gets the info, manual, online and auto pages at indices 0 to
    /// 3, starts at 0 and is called with SetSelectionEnabled(false); code changes pages with
    /// SetSelectedTab. Each key box has MaxLength 4, and the timer interval is 2000 ms.
    /// </summary>
    private void InitializeComponent() {
        this.components = (new System.ComponentModel.Container());
        System.ComponentModel.ComponentResourceManager resources = (new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm)));
        this.bottomPanel = (new System.Windows.Forms.Panel());
        this.buttonLayout = (new System.Windows.Forms.TableLayoutPanel());
        this.switchPageButton = (new System.Windows.Forms.Button());
        this.cancelButton = (new System.Windows.Forms.Button());
        this.okButton = (new System.Windows.Forms.Button());
        this.headerPanel = (new System.Windows.Forms.Panel());
        this.productLabel = (new System.Windows.Forms.Label());
        this.autoActivateTimer = (new System.Windows.Forms.Timer(this.components));
        this.pagesTabControl = (new GuardedTabControl());
        this.infoPage = (new System.Windows.Forms.TabPage());
        this.infoLayout = (new System.Windows.Forms.TableLayoutPanel());
        this.versionFlowPanel = (new System.Windows.Forms.FlowLayoutPanel());
        this.versionCaptionLabel = (new System.Windows.Forms.Label());
        this.versionLabel = (new System.Windows.Forms.Label());
        this.logoPictureBox = (new System.Windows.Forms.PictureBox());
        this.trialWarningLabel = (new System.Windows.Forms.Label());
        this.trialInfoLabel = (new System.Windows.Forms.Label());
        this.remainingLabel = (new System.Windows.Forms.Label());
        this.separatorBevel = (new BevelControl());
        this.contactFlowPanel = (new System.Windows.Forms.FlowLayoutPanel());
        this.websiteCaptionLabel = (new System.Windows.Forms.Label());
        this.websiteLink = (new System.Windows.Forms.LinkLabel());
        this.emailCaptionLabel = (new System.Windows.Forms.Label());
        this.emailLink = (new System.Windows.Forms.LinkLabel());
        this.infoFooterLabel = (new System.Windows.Forms.Label());
        this.manualPage = (new System.Windows.Forms.TabPage());
        this.manualLayout = (new System.Windows.Forms.TableLayoutPanel());
        this.manualInfoLabel = (new System.Windows.Forms.Label());
        this.activateButton = (new System.Windows.Forms.Button());
        this.unlockCodeTextBox = (new System.Windows.Forms.TextBox());
        this.activateHintLabel = (new System.Windows.Forms.Label());
        this.pasteUnlockCodeLink = (new System.Windows.Forms.LinkLabel());
        this.licenseeLabel = (new System.Windows.Forms.Label());
        this.pasteLicenseeLink = (new System.Windows.Forms.LinkLabel());
        this.unlockCodeLabel = (new System.Windows.Forms.Label());
        this.licenseeTextBox = (new System.Windows.Forms.TextBox());
        this.keyDashLabel3 = (new System.Windows.Forms.Label());
        this.keyLabel = (new System.Windows.Forms.Label());
        this.keyPart4TextBox = (new System.Windows.Forms.TextBox());
        this.keyDashLabel2 = (new System.Windows.Forms.Label());
        this.pasteKeyLink = (new System.Windows.Forms.LinkLabel());
        this.keyPart1TextBox = (new System.Windows.Forms.TextBox());
        this.keyPart3TextBox = (new System.Windows.Forms.TextBox());
        this.keyDashLabel1 = (new System.Windows.Forms.Label());
        this.keyPart2TextBox = (new System.Windows.Forms.TextBox());
        this.onlinePage = (new System.Windows.Forms.TabPage());
        this.onlineLayout = (new System.Windows.Forms.TableLayoutPanel());
        this.onlineInfoLabel = (new System.Windows.Forms.Label());
        this.manualActivationHintLabel = (new System.Windows.Forms.Label());
        this.accountIdLabel = (new System.Windows.Forms.Label());
        this.activateOnlineButton = (new System.Windows.Forms.Button());
        this.pasteAccountIdLink = (new System.Windows.Forms.LinkLabel());
        this.onlineHintLabel = (new System.Windows.Forms.Label());
        this.accountIdTextBox = (new System.Windows.Forms.TextBox());
        this.accountKeyTextBox = (new System.Windows.Forms.TextBox());
        this.pasteAccountKeyLink = (new System.Windows.Forms.LinkLabel());
        this.accountKeyLabel = (new System.Windows.Forms.Label());
        this.manualActivationButton = (new System.Windows.Forms.Button());
        this.autoActivationPage = (new System.Windows.Forms.TabPage());
        this.autoActivationLabel = (new System.Windows.Forms.Label());
        this.bottomPanel.SuspendLayout();
        this.buttonLayout.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.pagesTabControl.SuspendLayout();
        this.infoPage.SuspendLayout();
        this.infoLayout.SuspendLayout();
        this.versionFlowPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.contactFlowPanel.SuspendLayout();
        this.manualPage.SuspendLayout();
        this.manualLayout.SuspendLayout();
        this.onlinePage.SuspendLayout();
        this.onlineLayout.SuspendLayout();
        this.autoActivationPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.buttonLayout);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 380);
        this.bottomPanel.Name = StringResources.hic(-1775807117);
        this.bottomPanel.Size = new System.Drawing.Size(341, 50);
        this.bottomPanel.TabIndex = 0;
        // 
        // buttonLayout
        // 
        this.buttonLayout.ColumnCount = 5;
        this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
        this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
        this.buttonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.buttonLayout.Controls.Add(this.switchPageButton, 0, 0);
        this.buttonLayout.Controls.Add(this.cancelButton, 4, 0);
        this.buttonLayout.Controls.Add(this.okButton, 2, 0);
        this.buttonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonLayout.Location = new System.Drawing.Point(0, 0);
        this.buttonLayout.Name = StringResources.hic(-1775847582);
        this.buttonLayout.Padding = new System.Windows.Forms.Padding(3, 6, 0, 6);
        this.buttonLayout.RowCount = 1;
        this.buttonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.buttonLayout.Size = new System.Drawing.Size(341, 50);
        this.buttonLayout.TabIndex = 3;
        // 
        // switchPageButton
        // 
        this.switchPageButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.switchPageButton.Location = new System.Drawing.Point(6, 9);
        this.switchPageButton.Name = StringResources.hic(-1776001475);
        this.switchPageButton.Size = new System.Drawing.Size(104, 32);
        this.switchPageButton.TabIndex = 0;
        this.switchPageButton.Text = StringResources.hic(-1775816373);
        this.switchPageButton.UseVisualStyleBackColor = true;
        this.switchPageButton.Click += new System.EventHandler(this.switchPageButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cancelButton.Location = new System.Drawing.Point(232, 9);
        this.cancelButton.Name = StringResources.hic(-1775862908);
        this.cancelButton.Size = new System.Drawing.Size(106, 32);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = StringResources.hic(-1775815069);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        // 
        // okButton
        // 
        this.okButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.okButton.Location = new System.Drawing.Point(119, 9);
        this.okButton.Name = StringResources.hic(-1775860978);
        this.okButton.Size = new System.Drawing.Size(104, 32);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringResources.hic(-1775883004);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // headerPanel
        // 
        this.headerPanel.BackColor = System.Drawing.SystemColors.Control;
        this.headerPanel.Controls.Add(this.productLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringResources.hic(-1776001493);
        this.headerPanel.Size = new System.Drawing.Size(341, 42);
        this.headerPanel.TabIndex = 1;
        // 
        // productLabel
        // 
        this.productLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.productLabel.Location = new System.Drawing.Point(14, 13);
        this.productLabel.Name = StringResources.hic(-1775820138);
        this.productLabel.Size = new System.Drawing.Size(313, 17);
        this.productLabel.TabIndex = 0;
        this.productLabel.Text = StringResources.hic(-1775816373);
        this.productLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // autoActivateTimer
        // 
        this.autoActivateTimer.Interval = 2000;
        this.autoActivateTimer.Tick += new System.EventHandler(this.autoActivateTimer_Tick);
        // 
        // pagesTabControl
        // 
        this.pagesTabControl.Controls.Add(this.infoPage);
        this.pagesTabControl.Controls.Add(this.manualPage);
        this.pagesTabControl.Controls.Add(this.onlinePage);
        this.pagesTabControl.Controls.Add(this.autoActivationPage);
        this.pagesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pagesTabControl.Location = new System.Drawing.Point(0, 42);
        this.pagesTabControl.Name = StringResources.hic(-1776001509);
        this.pagesTabControl.SetSelectedIndex(0);
        this.pagesTabControl.SetSelectionEnabled(false);
        this.pagesTabControl.Size = new System.Drawing.Size(341, 338);
        this.pagesTabControl.TabIndex = 2;
        // 
        // infoPage
        // 
        this.infoPage.BackColor = System.Drawing.Color.White;
        this.infoPage.Controls.Add(this.infoLayout);
        this.infoPage.Location = new System.Drawing.Point(4, 24);
        this.infoPage.Name = StringResources.hic(-1776001524);
        this.infoPage.Padding = new System.Windows.Forms.Padding(3);
        this.infoPage.Size = new System.Drawing.Size(333, 310);
        this.infoPage.TabIndex = 0;
        // 
        // infoLayout
        // 
        this.infoLayout.ColumnCount = 3;
        this.infoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
        this.infoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.infoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.infoLayout.Controls.Add(this.versionFlowPanel, 2, 0);
        this.infoLayout.Controls.Add(this.logoPictureBox, 0, 0);
        this.infoLayout.Controls.Add(this.trialWarningLabel, 2, 1);
        this.infoLayout.Controls.Add(this.trialInfoLabel, 2, 2);
        this.infoLayout.Controls.Add(this.remainingLabel, 0, 5);
        this.infoLayout.Controls.Add(this.separatorBevel, 0, 3);
        this.infoLayout.Controls.Add(this.contactFlowPanel, 0, 4);
        this.infoLayout.Controls.Add(this.infoFooterLabel, 2, 5);
        this.infoLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoLayout.Location = new System.Drawing.Point(3, 3);
        this.infoLayout.Margin = new System.Windows.Forms.Padding(0);
        this.infoLayout.Name = StringResources.hic(-1775802838);
        this.infoLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
        this.infoLayout.RowCount = 6;
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.infoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.infoLayout.Size = new System.Drawing.Size(327, 304);
        this.infoLayout.TabIndex = 14;
        // 
        // versionFlowPanel
        // 
        this.versionFlowPanel.Controls.Add(this.versionCaptionLabel);
        this.versionFlowPanel.Controls.Add(this.versionLabel);
        this.versionFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.versionFlowPanel.Location = new System.Drawing.Point(56, 6);
        this.versionFlowPanel.Margin = new System.Windows.Forms.Padding(0);
        this.versionFlowPanel.Name = StringResources.hic(-1775869394);
        this.versionFlowPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.versionFlowPanel.Size = new System.Drawing.Size(259, 21);
        this.versionFlowPanel.TabIndex = 0;
        // 
        // versionCaptionLabel
        // 
        this.versionCaptionLabel.AutoSize = true;
        this.versionCaptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.versionCaptionLabel.Location = new System.Drawing.Point(0, 3);
        this.versionCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.versionCaptionLabel.Name = StringResources.hic(-1775880474);
        this.versionCaptionLabel.Size = new System.Drawing.Size(37, 15);
        this.versionCaptionLabel.TabIndex = 1;
        this.versionCaptionLabel.Text = StringResources.hic(-1776001282);
        // 
        // versionLabel
        // 
        this.versionLabel.AutoSize = true;
        this.versionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.versionLabel.Location = new System.Drawing.Point(37, 3);
        this.versionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.versionLabel.Name = StringResources.hic(-1775820098);
        this.versionLabel.Size = new System.Drawing.Size(25, 15);
        this.versionLabel.TabIndex = 2;
        this.versionLabel.Text = StringResources.hic(-1775816373);
        // 
        // logoPictureBox
        // 
        this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1776001309))));
        this.logoPictureBox.Location = new System.Drawing.Point(12, 6);
        this.logoPictureBox.Margin = new System.Windows.Forms.Padding(0);
        this.logoPictureBox.Name = StringResources.hic(-1776001317);
        this.infoLayout.SetRowSpan(this.logoPictureBox, 3);
        this.logoPictureBox.Size = new System.Drawing.Size(32, 90);
        this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.logoPictureBox.TabIndex = 8;
        this.logoPictureBox.TabStop = false;
        // 
        // trialWarningLabel
        // 
        this.trialWarningLabel.AutoSize = true;
        this.trialWarningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.trialWarningLabel.ForeColor = System.Drawing.Color.Maroon;
        this.trialWarningLabel.Location = new System.Drawing.Point(56, 27);
        this.trialWarningLabel.Margin = new System.Windows.Forms.Padding(0);
        this.trialWarningLabel.Name = StringResources.hic(-1775851111);
        this.trialWarningLabel.Size = new System.Drawing.Size(259, 21);
        this.trialWarningLabel.TabIndex = 3;
        this.trialWarningLabel.Text = StringResources.hic(-1775997676);
        // 
        // trialInfoLabel
        // 
        this.trialInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.trialInfoLabel.Location = new System.Drawing.Point(56, 48);
        this.trialInfoLabel.Margin = new System.Windows.Forms.Padding(0);
        this.trialInfoLabel.Name = StringResources.hic(-1775850410);
        this.trialInfoLabel.Size = new System.Drawing.Size(259, 48);
        this.trialInfoLabel.TabIndex = 4;
        this.trialInfoLabel.Text = StringResources.hic(-1776001335);
        // 
        // remainingLabel
        // 
        this.remainingLabel.BackColor = System.Drawing.Color.White;
        this.infoLayout.SetColumnSpan(this.remainingLabel, 3);
        this.remainingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.remainingLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.remainingLabel.ForeColor = System.Drawing.Color.Red;
        this.remainingLabel.Location = new System.Drawing.Point(12, 243);
        this.remainingLabel.Margin = new System.Windows.Forms.Padding(0);
        this.remainingLabel.Name = StringResources.hic(-1776008906);
        this.remainingLabel.Size = new System.Drawing.Size(303, 21);
        this.remainingLabel.TabIndex = 0;
        this.remainingLabel.Text = StringResources.hic(-1775816373);
        this.remainingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // separatorBevel
        // 
        this.separatorBevel.Style = Bevel.BevelStyle.Lowered;
        this.separatorBevel.Shape = Bevel.BevelType.Box;
        this.infoLayout.SetColumnSpan(this.separatorBevel, 3);
        this.separatorBevel.HighlightColor = System.Drawing.Color.Black;
        this.separatorBevel.Location = new System.Drawing.Point(12, 96);
        this.separatorBevel.Margin = new System.Windows.Forms.Padding(0);
        this.separatorBevel.Name = StringResources.hic(-1775853653);
        this.separatorBevel.ShadowColor = System.Drawing.Color.Black;
        this.separatorBevel.Size = new System.Drawing.Size(303, 1);
        this.separatorBevel.TabIndex = 9;
        this.separatorBevel.Text = StringResources.hic(-1775853653);
        // 
        // contactFlowPanel
        // 
        this.infoLayout.SetColumnSpan(this.contactFlowPanel, 3);
        this.contactFlowPanel.Controls.Add(this.websiteCaptionLabel);
        this.contactFlowPanel.Controls.Add(this.websiteLink);
        this.contactFlowPanel.Controls.Add(this.emailCaptionLabel);
        this.contactFlowPanel.Controls.Add(this.emailLink);
        this.contactFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contactFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.contactFlowPanel.Location = new System.Drawing.Point(12, 102);
        this.contactFlowPanel.Margin = new System.Windows.Forms.Padding(0);
        this.contactFlowPanel.Name = StringResources.hic(-1775848608);
        this.contactFlowPanel.Size = new System.Drawing.Size(303, 141);
        this.contactFlowPanel.TabIndex = 14;
        // 
        // websiteCaptionLabel
        // 
        this.websiteCaptionLabel.AutoSize = true;
        this.websiteCaptionLabel.Location = new System.Drawing.Point(0, 0);
        this.websiteCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.websiteCaptionLabel.Name = StringResources.hic(-1775903038);
        this.websiteCaptionLabel.Size = new System.Drawing.Size(301, 45);
        this.websiteCaptionLabel.TabIndex = 5;
        this.websiteCaptionLabel.Text = StringResources.hic(-1776008927);
        // 
        // websiteLink
        // 
        this.websiteLink.AutoSize = true;
        this.websiteLink.Location = new System.Drawing.Point(0, 45);
        this.websiteLink.Margin = new System.Windows.Forms.Padding(0);
        this.websiteLink.Name = StringResources.hic(-1776009208);
        this.websiteLink.Size = new System.Drawing.Size(25, 15);
        this.websiteLink.TabIndex = 12;
        this.websiteLink.TabStop = true;
        this.websiteLink.Text = StringResources.hic(-1775816373);
        this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.websiteLink_LinkClicked);
        // 
        // emailCaptionLabel
        // 
        this.emailCaptionLabel.AutoSize = true;
        this.emailCaptionLabel.Location = new System.Drawing.Point(0, 60);
        this.emailCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.emailCaptionLabel.Name = StringResources.hic(-1775910597);
        this.emailCaptionLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
        this.emailCaptionLabel.Size = new System.Drawing.Size(299, 21);
        this.emailCaptionLabel.TabIndex = 6;
        this.emailCaptionLabel.Text = StringResources.hic(-1776008986);
        // 
        // emailLink
        // 
        this.emailLink.AutoSize = true;
        this.emailLink.Location = new System.Drawing.Point(0, 81);
        this.emailLink.Margin = new System.Windows.Forms.Padding(0);
        this.emailLink.Name = StringResources.hic(-1776009079);
        this.emailLink.Size = new System.Drawing.Size(25, 15);
        this.emailLink.TabIndex = 13;
        this.emailLink.TabStop = true;
        this.emailLink.Text = StringResources.hic(-1775816373);
        this.emailLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.emailLink_LinkClicked);
        // 
        // infoFooterLabel
        // 
        this.infoFooterLabel.AutoSize = true;
        this.infoLayout.SetColumnSpan(this.infoFooterLabel, 3);
        this.infoFooterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoFooterLabel.Location = new System.Drawing.Point(12, 264);
        this.infoFooterLabel.Margin = new System.Windows.Forms.Padding(0);
        this.infoFooterLabel.Name = StringResources.hic(-1775807795);
        this.infoFooterLabel.Size = new System.Drawing.Size(303, 40);
        this.infoFooterLabel.TabIndex = 15;
        this.infoFooterLabel.Text = StringResources.hic(-1776008347);
        this.infoFooterLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // manualPage
        // 
        this.manualPage.BackColor = System.Drawing.Color.White;
        this.manualPage.Controls.Add(this.manualLayout);
        this.manualPage.Location = new System.Drawing.Point(4, 24);
        this.manualPage.Name = StringResources.hic(-1776008256);
        this.manualPage.Padding = new System.Windows.Forms.Padding(3);
        this.manualPage.Size = new System.Drawing.Size(333, 310);
        this.manualPage.TabIndex = 1;
        // 
        // manualLayout
        // 
        this.manualLayout.ColumnCount = 7;
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
        this.manualLayout.Controls.Add(this.manualInfoLabel, 0, 0);
        this.manualLayout.Controls.Add(this.activateButton, 6, 10);
        this.manualLayout.Controls.Add(this.unlockCodeTextBox, 0, 8);
        this.manualLayout.Controls.Add(this.activateHintLabel, 0, 10);
        this.manualLayout.Controls.Add(this.pasteUnlockCodeLink, 4, 7);
        this.manualLayout.Controls.Add(this.licenseeLabel, 0, 1);
        this.manualLayout.Controls.Add(this.pasteLicenseeLink, 4, 1);
        this.manualLayout.Controls.Add(this.unlockCodeLabel, 0, 7);
        this.manualLayout.Controls.Add(this.licenseeTextBox, 0, 2);
        this.manualLayout.Controls.Add(this.keyDashLabel3, 5, 5);
        this.manualLayout.Controls.Add(this.keyLabel, 0, 4);
        this.manualLayout.Controls.Add(this.keyPart4TextBox, 6, 5);
        this.manualLayout.Controls.Add(this.keyDashLabel2, 3, 5);
        this.manualLayout.Controls.Add(this.pasteKeyLink, 4, 4);
        this.manualLayout.Controls.Add(this.keyPart1TextBox, 0, 5);
        this.manualLayout.Controls.Add(this.keyPart3TextBox, 4, 5);
        this.manualLayout.Controls.Add(this.keyDashLabel1, 1, 5);
        this.manualLayout.Controls.Add(this.keyPart2TextBox, 2, 5);
        this.manualLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.manualLayout.Location = new System.Drawing.Point(3, 3);
        this.manualLayout.Margin = new System.Windows.Forms.Padding(0);
        this.manualLayout.Name = StringResources.hic(-1775883168);
        this.manualLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.manualLayout.RowCount = 11;
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.manualLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
        this.manualLayout.Size = new System.Drawing.Size(327, 304);
        this.manualLayout.TabIndex = 16;
        // 
        // manualInfoLabel
        // 
        this.manualLayout.SetColumnSpan(this.manualInfoLabel, 7);
        this.manualInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.manualInfoLabel.Location = new System.Drawing.Point(12, 6);
        this.manualInfoLabel.Margin = new System.Windows.Forms.Padding(0);
        this.manualInfoLabel.Name = StringResources.hic(-1775820187);
        this.manualInfoLabel.Size = new System.Drawing.Size(303, 104);
        this.manualInfoLabel.TabIndex = 0;
        this.manualInfoLabel.Text = StringResources.hic(-1776008271);
        this.manualInfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // activateButton
        // 
        this.activateButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.activateButton.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.activateButton.Location = new System.Drawing.Point(243, 260);
        this.activateButton.Margin = new System.Windows.Forms.Padding(0);
        this.activateButton.Name = StringResources.hic(-1775863180);
        this.activateButton.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
        this.activateButton.Size = new System.Drawing.Size(72, 32);
        this.activateButton.TabIndex = 9;
        this.activateButton.Text = StringResources.hic(-1775814768);
        this.activateButton.UseVisualStyleBackColor = true;
        this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
        // 
        // unlockCodeTextBox
        // 
        this.manualLayout.SetColumnSpan(this.unlockCodeTextBox, 7);
        this.unlockCodeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.unlockCodeTextBox.Location = new System.Drawing.Point(12, 231);
        this.unlockCodeTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.unlockCodeTextBox.Name = StringResources.hic(-1776007860);
        this.unlockCodeTextBox.Size = new System.Drawing.Size(303, 23);
        this.unlockCodeTextBox.TabIndex = 7;
        // 
        // activateHintLabel
        // 
        this.manualLayout.SetColumnSpan(this.activateHintLabel, 6);
        this.activateHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.activateHintLabel.Location = new System.Drawing.Point(12, 260);
        this.activateHintLabel.Margin = new System.Windows.Forms.Padding(0);
        this.activateHintLabel.Name = StringResources.hic(-1775849603);
        this.activateHintLabel.Size = new System.Drawing.Size(231, 32);
        this.activateHintLabel.TabIndex = 15;
        this.activateHintLabel.Text = StringResources.hic(-1776007876);
        this.activateHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pasteUnlockCodeLink
        // 
        this.pasteUnlockCodeLink.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.pasteUnlockCodeLink, 3);
        this.pasteUnlockCodeLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pasteUnlockCodeLink.Location = new System.Drawing.Point(166, 210);
        this.pasteUnlockCodeLink.Margin = new System.Windows.Forms.Padding(0);
        this.pasteUnlockCodeLink.Name = StringResources.hic(-1776007707);
        this.pasteUnlockCodeLink.Size = new System.Drawing.Size(149, 21);
        this.pasteUnlockCodeLink.TabIndex = 8;
        this.pasteUnlockCodeLink.TabStop = true;
        this.pasteUnlockCodeLink.Text = StringResources.hic(-1776007740);
        this.pasteUnlockCodeLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pasteUnlockCodeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pasteUnlockCodeLink_LinkClicked);
        // 
        // licenseeLabel
        // 
        this.licenseeLabel.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.licenseeLabel, 3);
        this.licenseeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.licenseeLabel.Location = new System.Drawing.Point(12, 110);
        this.licenseeLabel.Margin = new System.Windows.Forms.Padding(0);
        this.licenseeLabel.Name = StringResources.hic(-1775820265);
        this.licenseeLabel.Size = new System.Drawing.Size(146, 21);
        this.licenseeLabel.TabIndex = 1;
        this.licenseeLabel.Text = StringResources.hic(-1776007785);
        this.licenseeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // pasteLicenseeLink
        // 
        this.pasteLicenseeLink.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.pasteLicenseeLink, 3);
        this.pasteLicenseeLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pasteLicenseeLink.Location = new System.Drawing.Point(166, 110);
        this.pasteLicenseeLink.Margin = new System.Windows.Forms.Padding(0);
        this.pasteLicenseeLink.Name = StringResources.hic(-1776008068);
        this.pasteLicenseeLink.Size = new System.Drawing.Size(149, 21);
        this.pasteLicenseeLink.TabIndex = 1;
        this.pasteLicenseeLink.TabStop = true;
        this.pasteLicenseeLink.Text = StringResources.hic(-1776007740);
        this.pasteLicenseeLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pasteLicenseeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pasteLicenseeLink_LinkClicked);
        // 
        // unlockCodeLabel
        // 
        this.unlockCodeLabel.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.unlockCodeLabel, 3);
        this.unlockCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.unlockCodeLabel.Location = new System.Drawing.Point(12, 210);
        this.unlockCodeLabel.Margin = new System.Windows.Forms.Padding(0);
        this.unlockCodeLabel.Name = StringResources.hic(-1776008097);
        this.unlockCodeLabel.Size = new System.Drawing.Size(146, 21);
        this.unlockCodeLabel.TabIndex = 12;
        this.unlockCodeLabel.Text = StringResources.hic(-1776008137);
        this.unlockCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // licenseeTextBox
        // 
        this.manualLayout.SetColumnSpan(this.licenseeTextBox, 7);
        this.licenseeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.licenseeTextBox.Location = new System.Drawing.Point(12, 131);
        this.licenseeTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.licenseeTextBox.Name = StringResources.hic(-1776008170);
        this.licenseeTextBox.Size = new System.Drawing.Size(303, 23);
        this.licenseeTextBox.TabIndex = 0;
        // 
        // keyDashLabel3
        // 
        this.keyDashLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyDashLabel3.Location = new System.Drawing.Point(235, 181);
        this.keyDashLabel3.Margin = new System.Windows.Forms.Padding(0);
        this.keyDashLabel3.Name = StringResources.hic(-1775906988);
        this.keyDashLabel3.Size = new System.Drawing.Size(8, 21);
        this.keyDashLabel3.TabIndex = 10;
        this.keyDashLabel3.Text = StringResources.hic(-1776003543);
        // 
        // keyLabel
        // 
        this.keyLabel.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.keyLabel, 3);
        this.keyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyLabel.Location = new System.Drawing.Point(12, 160);
        this.keyLabel.Margin = new System.Windows.Forms.Padding(0);
        this.keyLabel.Name = StringResources.hic(-1775862788);
        this.keyLabel.Size = new System.Drawing.Size(146, 21);
        this.keyLabel.TabIndex = 4;
        this.keyLabel.Text = StringResources.hic(-1776008186);
        this.keyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // keyPart4TextBox
        // 
        this.keyPart4TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyPart4TextBox.Location = new System.Drawing.Point(243, 181);
        this.keyPart4TextBox.Margin = new System.Windows.Forms.Padding(0);
        this.keyPart4TextBox.MaxLength = 4;
        this.keyPart4TextBox.Name = StringResources.hic(-1776007965);
        this.keyPart4TextBox.Size = new System.Drawing.Size(72, 23);
        this.keyPart4TextBox.TabIndex = 5;
        this.keyPart4TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyPart4TextBox_KeyDown);
        // 
        // keyDashLabel2
        // 
        this.keyDashLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyDashLabel2.Location = new System.Drawing.Point(158, 181);
        this.keyDashLabel2.Margin = new System.Windows.Forms.Padding(0);
        this.keyDashLabel2.Name = StringResources.hic(-1775907624);
        this.keyDashLabel2.Size = new System.Drawing.Size(8, 21);
        this.keyDashLabel2.TabIndex = 8;
        this.keyDashLabel2.Text = StringResources.hic(-1776003543);
        // 
        // pasteKeyLink
        // 
        this.pasteKeyLink.AutoSize = true;
        this.manualLayout.SetColumnSpan(this.pasteKeyLink, 3);
        this.pasteKeyLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pasteKeyLink.Location = new System.Drawing.Point(166, 160);
        this.pasteKeyLink.Margin = new System.Windows.Forms.Padding(0);
        this.pasteKeyLink.Name = StringResources.hic(-1776007984);
        this.pasteKeyLink.Size = new System.Drawing.Size(149, 21);
        this.pasteKeyLink.TabIndex = 6;
        this.pasteKeyLink.TabStop = true;
        this.pasteKeyLink.Text = StringResources.hic(-1776007740);
        this.pasteKeyLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pasteKeyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pasteKeyLink_LinkClicked);
        // 
        // keyPart1TextBox
        // 
        this.keyPart1TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyPart1TextBox.Location = new System.Drawing.Point(12, 181);
        this.keyPart1TextBox.Margin = new System.Windows.Forms.Padding(0);
        this.keyPart1TextBox.MaxLength = 4;
        this.keyPart1TextBox.Name = StringResources.hic(-1776008013);
        this.keyPart1TextBox.Size = new System.Drawing.Size(69, 23);
        this.keyPart1TextBox.TabIndex = 2;
        this.keyPart1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyPart1TextBox_KeyDown);
        // 
        // keyPart3TextBox
        // 
        this.keyPart3TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyPart3TextBox.Location = new System.Drawing.Point(166, 181);
        this.keyPart3TextBox.Margin = new System.Windows.Forms.Padding(0);
        this.keyPart3TextBox.MaxLength = 4;
        this.keyPart3TextBox.Name = StringResources.hic(-1776008032);
        this.keyPart3TextBox.Size = new System.Drawing.Size(69, 23);
        this.keyPart3TextBox.TabIndex = 4;
        this.keyPart3TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyPart3TextBox_KeyDown);
        // 
        // keyDashLabel1
        // 
        this.keyDashLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyDashLabel1.Location = new System.Drawing.Point(81, 181);
        this.keyDashLabel1.Margin = new System.Windows.Forms.Padding(0);
        this.keyDashLabel1.Name = StringResources.hic(-1775907684);
        this.keyDashLabel1.Size = new System.Drawing.Size(8, 21);
        this.keyDashLabel1.TabIndex = 6;
        this.keyDashLabel1.Text = StringResources.hic(-1776003543);
        // 
        // keyPart2TextBox
        // 
        this.keyPart2TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.keyPart2TextBox.Location = new System.Drawing.Point(89, 181);
        this.keyPart2TextBox.Margin = new System.Windows.Forms.Padding(0);
        this.keyPart2TextBox.MaxLength = 4;
        this.keyPart2TextBox.Name = StringResources.hic(-1776008047);
        this.keyPart2TextBox.Size = new System.Drawing.Size(69, 23);
        this.keyPart2TextBox.TabIndex = 3;
        this.keyPart2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyPart2TextBox_KeyDown);
        // 
        // onlinePage
        // 
        this.onlinePage.BackColor = System.Drawing.Color.White;
        this.onlinePage.Controls.Add(this.onlineLayout);
        this.onlinePage.Location = new System.Drawing.Point(4, 24);
        this.onlinePage.Name = StringResources.hic(-1776008050);
        this.onlinePage.Padding = new System.Windows.Forms.Padding(3);
        this.onlinePage.Size = new System.Drawing.Size(333, 310);
        this.onlinePage.TabIndex = 2;
        // 
        // onlineLayout
        // 
        this.onlineLayout.ColumnCount = 2;
        this.onlineLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.onlineLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.onlineLayout.Controls.Add(this.onlineInfoLabel, 0, 0);
        this.onlineLayout.Controls.Add(this.manualActivationHintLabel, 0, 9);
        this.onlineLayout.Controls.Add(this.accountIdLabel, 0, 1);
        this.onlineLayout.Controls.Add(this.activateOnlineButton, 0, 8);
        this.onlineLayout.Controls.Add(this.pasteAccountIdLink, 1, 1);
        this.onlineLayout.Controls.Add(this.onlineHintLabel, 0, 7);
        this.onlineLayout.Controls.Add(this.accountIdTextBox, 0, 2);
        this.onlineLayout.Controls.Add(this.accountKeyTextBox, 0, 5);
        this.onlineLayout.Controls.Add(this.pasteAccountKeyLink, 1, 4);
        this.onlineLayout.Controls.Add(this.accountKeyLabel, 0, 4);
        this.onlineLayout.Controls.Add(this.manualActivationButton, 1, 8);
        this.onlineLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.onlineLayout.Location = new System.Drawing.Point(3, 3);
        this.onlineLayout.Margin = new System.Windows.Forms.Padding(0);
        this.onlineLayout.Name = StringResources.hic(-1775904876);
        this.onlineLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
        this.onlineLayout.RowCount = 10;
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
        this.onlineLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.onlineLayout.Size = new System.Drawing.Size(327, 304);
        this.onlineLayout.TabIndex = 22;
        // 
        // onlineInfoLabel
        // 
        this.onlineLayout.SetColumnSpan(this.onlineInfoLabel, 2);
        this.onlineInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.onlineInfoLabel.Location = new System.Drawing.Point(12, 6);
        this.onlineInfoLabel.Margin = new System.Windows.Forms.Padding(0);
        this.onlineInfoLabel.Name = StringResources.hic(-1776007311);
        this.onlineInfoLabel.Size = new System.Drawing.Size(303, 88);
        this.onlineInfoLabel.TabIndex = 1;
        this.onlineInfoLabel.Text = StringResources.hic(-1776007315);
        this.onlineInfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // manualActivationHintLabel
        // 
        this.onlineLayout.SetColumnSpan(this.manualActivationHintLabel, 2);
        this.manualActivationHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.manualActivationHintLabel.Location = new System.Drawing.Point(12, 242);
        this.manualActivationHintLabel.Margin = new System.Windows.Forms.Padding(0);
        this.manualActivationHintLabel.Name = StringResources.hic(-1776007428);
        this.manualActivationHintLabel.Size = new System.Drawing.Size(303, 62);
        this.manualActivationHintLabel.TabIndex = 20;
        this.manualActivationHintLabel.Text = StringResources.hic(-1776007468);
        this.manualActivationHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // accountIdLabel
        // 
        this.accountIdLabel.AutoSize = true;
        this.accountIdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.accountIdLabel.Location = new System.Drawing.Point(12, 94);
        this.accountIdLabel.Margin = new System.Windows.Forms.Padding(0);
        this.accountIdLabel.Name = StringResources.hic(-1775908796);
        this.accountIdLabel.Size = new System.Drawing.Size(151, 21);
        this.accountIdLabel.TabIndex = 4;
        this.accountIdLabel.Text = StringResources.hic(-1776006697);
        this.accountIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // activateOnlineButton
        // 
        this.activateOnlineButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.activateOnlineButton.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.activateOnlineButton.Location = new System.Drawing.Point(12, 215);
        this.activateOnlineButton.Margin = new System.Windows.Forms.Padding(0);
        this.activateOnlineButton.Name = StringResources.hic(-1776006748);
        this.activateOnlineButton.Size = new System.Drawing.Size(151, 27);
        this.activateOnlineButton.TabIndex = 16;
        this.activateOnlineButton.Text = StringResources.hic(-1776006756);
        this.activateOnlineButton.UseVisualStyleBackColor = true;
        this.activateOnlineButton.Click += new System.EventHandler(this.activateOnlineButton_Click);
        // 
        // pasteAccountIdLink
        // 
        this.pasteAccountIdLink.AutoSize = true;
        this.pasteAccountIdLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pasteAccountIdLink.Location = new System.Drawing.Point(163, 94);
        this.pasteAccountIdLink.Margin = new System.Windows.Forms.Padding(0);
        this.pasteAccountIdLink.Name = StringResources.hic(-1776006772);
        this.pasteAccountIdLink.Size = new System.Drawing.Size(152, 21);
        this.pasteAccountIdLink.TabIndex = 3;
        this.pasteAccountIdLink.TabStop = true;
        this.pasteAccountIdLink.Text = StringResources.hic(-1776007740);
        this.pasteAccountIdLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pasteAccountIdLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pasteAccountIdLink_LinkClicked);
        // 
        // onlineHintLabel
        // 
        this.onlineLayout.SetColumnSpan(this.onlineHintLabel, 2);
        this.onlineHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.onlineHintLabel.Location = new System.Drawing.Point(12, 194);
        this.onlineHintLabel.Margin = new System.Windows.Forms.Padding(0);
        this.onlineHintLabel.Name = StringResources.hic(-1775908492);
        this.onlineHintLabel.Size = new System.Drawing.Size(303, 21);
        this.onlineHintLabel.TabIndex = 17;
        this.onlineHintLabel.Text = StringResources.hic(-1776007069);
        this.onlineHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // accountIdTextBox
        // 
        this.onlineLayout.SetColumnSpan(this.accountIdTextBox, 2);
        this.accountIdTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.accountIdTextBox.Location = new System.Drawing.Point(12, 115);
        this.accountIdTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.accountIdTextBox.Name = StringResources.hic(-1775823255);
        this.accountIdTextBox.Size = new System.Drawing.Size(303, 23);
        this.accountIdTextBox.TabIndex = 2;
        // 
        // accountKeyTextBox
        // 
        this.onlineLayout.SetColumnSpan(this.accountKeyTextBox, 2);
        this.accountKeyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.accountKeyTextBox.Location = new System.Drawing.Point(12, 165);
        this.accountKeyTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.accountKeyTextBox.Name = StringResources.hic(-1776007146);
        this.accountKeyTextBox.Size = new System.Drawing.Size(303, 23);
        this.accountKeyTextBox.TabIndex = 5;
        // 
        // pasteAccountKeyLink
        // 
        this.pasteAccountKeyLink.AutoSize = true;
        this.pasteAccountKeyLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pasteAccountKeyLink.Location = new System.Drawing.Point(163, 144);
        this.pasteAccountKeyLink.Margin = new System.Windows.Forms.Padding(0);
        this.pasteAccountKeyLink.Name = StringResources.hic(-1776007143);
        this.pasteAccountKeyLink.Size = new System.Drawing.Size(152, 21);
        this.pasteAccountKeyLink.TabIndex = 6;
        this.pasteAccountKeyLink.TabStop = true;
        this.pasteAccountKeyLink.Text = StringResources.hic(-1776007740);
        this.pasteAccountKeyLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pasteAccountKeyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pasteAccountKeyLink_LinkClicked);
        // 
        // accountKeyLabel
        // 
        this.accountKeyLabel.AutoSize = true;
        this.accountKeyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.accountKeyLabel.Location = new System.Drawing.Point(12, 144);
        this.accountKeyLabel.Margin = new System.Windows.Forms.Padding(0);
        this.accountKeyLabel.Name = StringResources.hic(-1775906860);
        this.accountKeyLabel.Size = new System.Drawing.Size(151, 21);
        this.accountKeyLabel.TabIndex = 7;
        this.accountKeyLabel.Text = StringResources.hic(-1776006917);
        this.accountKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // manualActivationButton
        // 
        this.manualActivationButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.manualActivationButton.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.manualActivationButton.Location = new System.Drawing.Point(163, 215);
        this.manualActivationButton.Margin = new System.Windows.Forms.Padding(0);
        this.manualActivationButton.Name = StringResources.hic(-1776006972);
        this.manualActivationButton.Size = new System.Drawing.Size(152, 27);
        this.manualActivationButton.TabIndex = 19;
        this.manualActivationButton.Text = StringResources.hic(-1776006992);
        this.manualActivationButton.UseVisualStyleBackColor = true;
        this.manualActivationButton.Click += new System.EventHandler(this.manualActivationButton_Click);
        // 
        // autoActivationPage
        // 
        this.autoActivationPage.BackColor = System.Drawing.Color.White;
        this.autoActivationPage.Controls.Add(this.autoActivationLabel);
        this.autoActivationPage.Location = new System.Drawing.Point(4, 24);
        this.autoActivationPage.Name = StringResources.hic(-1776007019);
        this.autoActivationPage.Size = new System.Drawing.Size(333, 310);
        this.autoActivationPage.TabIndex = 3;
        // 
        // autoActivationLabel
        // 
        this.autoActivationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.autoActivationLabel.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F, System.Drawing.FontStyle.Bold);
        this.autoActivationLabel.ForeColor = System.Drawing.Color.SteelBlue;
        this.autoActivationLabel.Location = new System.Drawing.Point(0, 0);
        this.autoActivationLabel.Name = StringResources.hic(-1776007030);
        this.autoActivationLabel.Size = new System.Drawing.Size(333, 310);
        this.autoActivationLabel.TabIndex = 0;
        this.autoActivationLabel.Text = StringResources.hic(-1776006292);
        this.autoActivationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // ActivationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(341, 430);
        this.Controls.Add(this.pagesTabControl);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.bottomPanel);
        this.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.hic(-1776006391);
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringResources.hic(-1776006174);
        this.Shown += new System.EventHandler(this.ActivationForm_Shown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActivationForm_KeyDown);
        this.bottomPanel.ResumeLayout(false);
        this.buttonLayout.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        this.pagesTabControl.ResumeLayout(false);
        this.infoPage.ResumeLayout(false);
        this.infoLayout.ResumeLayout(false);
        this.infoLayout.PerformLayout();
        this.versionFlowPanel.ResumeLayout(false);
        this.versionFlowPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.contactFlowPanel.ResumeLayout(false);
        this.contactFlowPanel.PerformLayout();
        this.manualPage.ResumeLayout(false);
        this.manualLayout.ResumeLayout(false);
        this.manualLayout.PerformLayout();
        this.onlinePage.ResumeLayout(false);
        this.onlineLayout.ResumeLayout(false);
        this.onlineLayout.PerformLayout();
        this.autoActivationPage.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}
