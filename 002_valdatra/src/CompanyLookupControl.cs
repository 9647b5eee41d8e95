/*
 * Looks up a company by its identifier over HTTP on a background worker and exposes the parsed
 * fields plus a two-column results table. The expected order is Initialize once, then set
 * CompanyId (and optionally Payload, IsFound, IsExtended), then StartLookup. StartLookup validates
 * and clears old values, then starts the worker. OnWorkerDoWork downloads one or two responses and
 * hands each to ProcessResponse, which routes to ParseCompanyResponse or ParseListResponse. These
 * write the status, error text, fields and table from the worker thread. When the work ends, the
 * finished event is raised; its first handler clears the busy flag, after which callers read the
 * results.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Cache;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using valdatra;

internal sealed class CompanyLookupControl : UserControl
{
    /// <summary>
    /// Created in Initialize and used for every download, synchronously on the worker thread.
    /// </summary>
    private WebClient webClient;

    /// <summary>
    /// Reset at the start of each lookup, set by the cancel link, and polled by the worker between
    /// downloads.
    /// </summary>
    private bool cancelRequested;

    /// <summary>
    /// Holds which of the two requests the worker loop is on; ProcessResponse branches on it.
    /// </summary>
    private valdatra.AresOperationEnum operation;

    /// <summary>
    /// Raised either synchronously by StartLookup when validation fails or by OnWorkerCompleted.
    /// Handlers run in the order they were added, so handlers added after Initialize see IsBusy
    /// already false.
    /// </summary>
    private EventHandler finished;

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label statusLabel;

    private System.ComponentModel.BackgroundWorker worker;

    private System.Windows.Forms.LinkLabel cancelLink;

    private System.Windows.Forms.ProgressBar progressBar;

    private System.Windows.Forms.FlowLayoutPanel flowPanel;

    /// <summary>
    /// Handed to SettingsEditor when a company response is checked against a payload.
    /// </summary>
    private MainApplication source;

    /// <summary>
    /// Set only through the private setter: true in StartLookup and false in OnLookupFinished, so a
    /// second StartLookup during a running lookup does nothing.
    /// </summary>
    private bool busy;

    /// <summary>
    /// When non-empty, a successful company response is compared through SettingsEditor instead of
    /// being accepted directly.
    /// </summary>
    private string payload;

    private string endpoint;

    private string title;

    private string category;

    private string companyId;

    private string companyName;

    private string address;

    private string registrationNumber;

    private string street;

    private valdatra.AresResponseStatusEnum currentStatus;

    private string errorMessage;

    /// <summary>
    /// When true, a changed company result is accepted as OK without showing the editor dialog.
    /// </summary>
    private bool found;

    private DataTable results;

    /// <summary>
    /// Enables the second request (Vypis_RES) in the worker loop.
    /// </summary>
    private bool extended;
    public CompanyLookupControl()
    {
        InitializeComponent();
        IsBusy(false);
    }

    /// <summary>
    /// Adds a handler without a lock. The loop reads the current delegate, builds the combined one,
    /// and swaps it in only if the field still holds what was read. If another thread changed it in
    /// between, it retries with the new value, so no subscription is lost.
    /// </summary>
    public void AddFinished(EventHandler value)
    {
        EventHandler handler2;
        EventHandler handler = finished;
        do
        {
            handler2 = handler;
            EventHandler handler3 = (EventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref finished, handler3, handler2);
        }
        while (handler != (object)handler2);
    }

    /// <summary>
    /// Same compare-and-swap retry as AddFinished; removing a handler that is not subscribed leaves
    /// the list as it was.
    /// </summary>
    public void RemoveFinished(EventHandler value)
    {
        EventHandler handler2;
        EventHandler handler = finished;
        do
        {
            handler2 = handler;
            EventHandler handler3 = (EventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref finished, handler3, handler2);
        }
        while (handler != (object)handler2);
    }

    public MainApplication Source()
    {
        return source;
    }

    public void Source(MainApplication value)
    {
        source = value;
    }

    public bool IsCancelRequested()
    {
        return cancelRequested;
    }

    /// <summary>
    /// Setting true also calls CancelAsync on the web client; setting false only clears the flag.
    /// </summary>
    public void IsCancelRequested(bool value)
    {
        cancelRequested = value;
        if (cancelRequested)
        {
            webClient.CancelAsync();
        }
    }

    public bool IsBusy()
    {
        return busy;
    }

    private void IsBusy(bool value)
    {
        busy = value;
    }

    public string Payload()
    {
        return payload;
    }

    public void Payload(string value)
    {
        payload = value;
    }

    public string Endpoint()
    {
        return endpoint;
    }

    public void Endpoint(string value)
    {
        endpoint = value;
    }

    public string Title()
    {
        return title;
    }

    public void Title(string value)
    {
        title = value;
    }

    public string Category()
    {
        return category;
    }

    public void Category(string value)
    {
        category = value;
    }

    public string CompanyId()
    {
        return companyId;
    }

    public void CompanyId(string value)
    {
        companyId = value;
    }

    public string CompanyName()
    {
        return companyName;
    }

    /// <summary>
    /// The parsed fields have private setters, so only the parse methods and ClearValues write
    /// them.
    /// </summary>
    private void CompanyName(string value)
    {
        companyName = value;
    }

    public string Address()
    {
        return address;
    }

    private void Address(string value)
    {
        address = value;
    }

    public string RegistrationNumber()
    {
        return registrationNumber;
    }

    private void RegistrationNumber(string value)
    {
        registrationNumber = value;
    }

    public string Street()
    {
        return street;
    }

    private void Street(string value)
    {
        street = value;
    }

    public valdatra.AresResponseStatusEnum CurrentStatus()
    {
        return currentStatus;
    }

    private void CurrentStatus(valdatra.AresResponseStatusEnum value)
    {
        currentStatus = value;
    }

    public string ErrorMessage()
    {
        return errorMessage;
    }

    private void ErrorMessage(string value)
    {
        errorMessage = value;
    }

    public bool IsFound()
    {
        return found;
    }

    public void IsFound(bool value)
    {
        found = value;
    }

    public DataTable Results()
    {
        return results;
    }

    public void Results(DataTable value)
    {
        results = value;
    }

    public bool IsExtended()
    {
        return extended;
    }

    public void IsExtended(bool value)
    {
        extended = value;
    }
    /// <summary>
    /// Must run before StartLookup, because ClearValues clears the rows of the table created here
    /// and cancelling uses the web client created here. The Reload cache level makes each request
    /// go to the server instead of a local cache. SecurityProtocol is a process-wide static, so the
    /// protocol list affects every connection in the process.
    /// </summary>
    public void Initialize(MainApplication application)
    {
        this.Source(application);
        CreateResultsTable();
        this.AddFinished(new System.EventHandler(this.OnLookupFinished));
        webClient = new System.Net.WebClient();
        RequestCachePolicy rcp =
            new RequestCachePolicy(RequestCacheLevel.Reload);
        webClient.CachePolicy = rcp;
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
    }

    /// <summary>
    /// Order matters here. The status text is shown and pumped with DoEvents before validation, and
    /// values are cleared before validation, so a rejected ID still leaves empty fields and an
    /// empty table. On rejection, finished is raised on the calling thread, which clears the busy
    /// flag, and the worker never starts.
    /// </summary>
    public void StartLookup()
    {
        if ((this.IsBusy() == true))
        {
            return;
        }
        this.IsBusy(true);
        this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        this.statusLabel.Text = StringResources.hic(-1776000222);
        System.Windows.Forms.Application.DoEvents();
        this.IsCancelRequested(false);
        this.ClearValues();
        this.CurrentStatus(valdatra.AresResponseStatusEnum.None);
        if ((this.ValidateCompanyId() == false))
        {
            this.CurrentStatus(valdatra.AresResponseStatusEnum.Error);
            this.finished(this, null);
            return;
        }
        this.worker.RunWorkerAsync();
    }

    /// <summary>
    /// Normalizes CompanyId in place by removing a separator string, so callers read the stripped
    /// ID afterwards. It then checks, in order: empty, longer than 8 characters, format, and
    /// validity. The first failing check sets ErrorMessage and returns false; for example, a
    /// 9-character ID fails on length without reaching the format check. CompanyId must be
    /// non-null, since Replace runs before the empty check.
    /// </summary>
    private bool ValidateCompanyId()
    {
        bool result = false;
        this.CompanyId(this.CompanyId().Replace(StringResources.hic(-1775816299),
                            System.String.Empty));
        if (string.IsNullOrEmpty(this.CompanyId()))
        {
            this.ErrorMessage(StringResources.hic(-1776000025));
            return result;
        }
        if ((this.CompanyId().Length > 8))
        {
            this.ErrorMessage(StringResources.hic(-1776000080));
            return result;
        }
        if ((SettingsContainer.DatabaseSettings.IsCompanyIdFormat(this.CompanyId()) == false))
        {
            this.ErrorMessage(StringResources.hic(-1776000119));
            return result;
        }
        if ((SettingsContainer.DatabaseSettings.IsValidCompanyId(this.CompanyId()) == false))
        {
            this.ErrorMessage(StringResources.hic(-1776000476));
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Status and error text are not reset here; StartLookup resets the status itself, and the
    /// parse methods overwrite the message.
    /// </summary>
    private void ClearValues()
    {
        this.CompanyName(System.String.Empty);
        this.Address(System.String.Empty);
        this.RegistrationNumber(System.String.Empty);
        this.Street(System.String.Empty);
        this.Results().Rows.Clear();
    }

    /// <summary>
    /// The only place busy becomes false; it runs through the finished event.
    /// </summary>
    private void OnLookupFinished(object sender, EventArgs e)
    {
        this.IsBusy(false);
    }

    /// <summary>
    /// Runs on the worker thread. For the first operation, a failed parse returns false, which
    /// stops the worker loop. A successful parse returns true even when the final status is None,
    /// so the extended request still follows. For the second operation, the list parser's result is
    /// passed through.
    /// </summary>
    private bool ProcessResponse(string s)
    {
        bool result = false;
        if ((this.operation == valdatra.AresOperationEnum.VyhledaniOR))
        {
            if ((this.ParseCompanyResponse(s) == true))
            {
                if ((string.IsNullOrEmpty(this.Payload()) == false))
                {
                    // The editor and its dialog are UI objects, so the decision is marshalled with
                    // Invoke, which blocks the worker until it returns. The decision order is:
                    // unchanged gives Unchanged; else IsFound gives OK without a dialog; else
                    // dialog accepted gives OK; else None.
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                    using (SettingsEditor editor = new SettingsEditor(this.Source(), this))
                    {
                        if ((editor.IsUnchanged() == true))
                        {
                            this.CurrentStatus(valdatra.AresResponseStatusEnum.Unchanged);
                        }
                        else if ((this.IsFound() == true))
                        {
                            this.CurrentStatus(valdatra.AresResponseStatusEnum.OK);
                        }
                        else if ((editor.ShowEditor(this.ParentForm) == true))
                        {
                            this.CurrentStatus(valdatra.AresResponseStatusEnum.OK);
                        }
                        else
                        {
                            this.CurrentStatus(valdatra.AresResponseStatusEnum.None);
                        }
                    }
                    });
                }
                else
                {
                    this.CurrentStatus(valdatra.AresResponseStatusEnum.OK);
                }

                result = true;
            }
        }
        else
        {
            result = this.ParseListResponse(s);
        }

        return result;
    }

    /// <summary>
    /// Presets the Error status and a formatted failure message so every early return leaves them
    /// in place. On success the status is still Error here, and ProcessResponse overwrites it. The
    /// JSON is converted to an XML document under a named root, so the fields are read by XPath.
    /// </summary>
    private bool ParseCompanyResponse(string s)
    {
        bool result = false;
        this.CurrentStatus(valdatra.AresResponseStatusEnum.Error);
        this.ErrorMessage(string.Format(StringResources.hic(-1776000277),
                    this.CompanyId()));
        if ((string.IsNullOrEmpty(s) == true))
        {
            return result;
        }
        try
        {
            XmlDocument xDoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(s, StringResources.hic(-1775999622));
            
            XmlNode xmlNode = xDoc.DocumentElement;
            if ((xmlNode != null))
            {
                XmlNode resultNode = xmlNode.SelectSingleNode(StringResources.hic(-1775999647));
                
                // With no result node, a status node's text picks one of two specific messages.
                // Any other or missing value keeps the generic one, and false is returned in all
                // three cases.
                if ((resultNode == null))
                {
                    string stat;
                    XmlNode xmlNode2 = xmlNode.SelectSingleNode(StringResources.hic(-1775935958));
                    if ((xmlNode2 != null))
                    {
                        stat = xmlNode2.InnerText;
                    }
                    else
                    {
                        stat = string.Empty;
                    }

                    string upperStat = stat.ToUpper();
                    if (upperStat == StringResources.hic(-1775999661))
                    {
                        this.ErrorMessage(StringResources.hic(-1775999681));
                        return result;
                    }
                    
                    if (upperStat == StringResources.hic(-1775999680))
                    {
                        this.ErrorMessage(StringResources.hic(-1775999506));
                        return result;
                    }
                    
                    return result;
                }
                
                // A result node that contains this child counts as a failure even though a result
                // exists.
                if (resultNode.SelectSingleNode(StringResources.hic(-1775999875)) != null)
                {
                    this.ErrorMessage(StringResources.hic(-1775999893));
                    return result;
                }
                
                // ParseStreet must run before ParseAddress, because the address falls back to the
                // street.
                this.ParseCompanyName(resultNode);
                this.ParseStreet(resultNode);
                this.ParseAddress(resultNode);
                this.ParseRegistrationNumber(resultNode);
                result = true;
            }
        }
        catch (Exception f)
        {
            // The exception text is appended to the preset message rather than replacing it.
            this.ErrorMessage(this.ErrorMessage() + f.Message);
        }
        return result;
    }

    /// <summary>
    /// Starts as true. An empty response is the only input-level failure; a document without a root
    /// or result node returns true with no rows added. An exception sets Error and appends its text
    /// to whatever ErrorMessage already holds, which may come from the company parse.
    /// </summary>
    private bool ParseListResponse(string s)
    {
        bool result = true;
        if ((string.IsNullOrEmpty(s) == true))
        {
            this.CurrentStatus(valdatra.AresResponseStatusEnum.Error);
            this.ErrorMessage(string.Format(StringResources.hic(-1775999968),
                        this.CompanyId()));
            result = false;
            return result;
        }
        try
        {
            XmlDocument xDoc = Newtonsoft.Json.JsonConvert.DeserializeXmlNode(s, StringResources.hic(-1775999622));
            XmlNode xmlNode = xDoc.DocumentElement;

            if ((xmlNode != null))
            {
                XmlNode xNode = xmlNode.SelectSingleNode(StringResources.hic(-1775999647));
                if ((xNode != null))
                {
                    // Each entry costs one extra synchronous download. Its failure is swallowed,
                    // and the row then falls back to the entry's own text. A cancel ends the list
                    // there, without a row for the aborted entry.
                    foreach (XmlNode node in xNode.SelectNodes(StringResources.hic(-1775999865)))
                    {
                        // Defaults to the entry's own text, so a failed or empty download still
                        // yields a row.
                        string f = node.InnerText;
                        try
                        {
                            byte[] data = this.webClient.DownloadData(new System.Uri(string.Format(StringResources.hic(-1775999864),
                                            node.InnerText)));
                            
                            if ((data.Length > 0))
                            {
                                f = System.Text.Encoding.UTF8.GetString(data);
                            }
                        }
                        catch
                        {
                        }

                        if ((this.IsCancelRequested() == true))
                        {
                            break;
                        }

                        DataRow row;
                        row = this.Results().NewRow();
                        // The column keys must match those created in CreateResultsTable. The
                        // first column holds the entry text, and the second holds the downloaded
                        // text or the fallback.
                        row[StringResources.hic(-1775818309)] = node.InnerText;
                        row[StringResources.hic(-1775818322)] = f;
                        this.Results().Rows.Add(row);
                    }
                }
            }
        }
        catch (Exception f)
        {
            result = false;
            this.CurrentStatus(valdatra.AresResponseStatusEnum.Error);
            this.ErrorMessage(this.ErrorMessage() + f.Message);
        }
        return result;
    }

    private void ParseCompanyName(XmlNode node)
    {
        // When the node is missing, the empty value set by ClearValues stays.
        XmlNode nameNode = node.SelectSingleNode(StringResources.hic(-1775999143));
        if ((nameNode != null))
        {
            this.CompanyName(nameNode.InnerText);
        }
    }

    private void ParseStreet(XmlNode node)
    {
        // Tries the primary node, then an alternative one. The two removals below run either way,
        // even on the empty string.
        XmlNode streetNode = node.SelectSingleNode(StringResources.hic(-1775999179));
        if ((streetNode != null))
        {
            this.Street(streetNode.InnerText);
        }
        else
        {
            XmlNode xNode = node.SelectSingleNode(StringResources.hic(-1775999185));
            if ((xNode != null))
            {
                this.Street(xNode.InnerText);
            }
        }

        this.Street(SettingsContainer.DatabaseSettings.ReplaceText(this.Street(), StringResources.hic(-1775999221), string.Empty));
        this.Street(SettingsContainer.DatabaseSettings.ReplaceText(this.Street(), StringResources.hic(-1775999024), string.Empty));
    }

    private void ParseRegistrationNumber(XmlNode node)
    {
        XmlNode numberNode = node.SelectSingleNode(StringResources.hic(-1775999057));
        if ((numberNode != null))
        {
            this.RegistrationNumber(numberNode.InnerText);
        }
    }

    /// <summary>
    /// Uses the address node's text, or the street when that is missing or empty. A first part is
    /// then appended after the same separator that ValidateCompanyId strips, and a second part only
    /// when the first exists. For example, address "A" with parts "B" and "C" gives A, separator,
    /// B, second separator, C. If only the second part exists, it is ignored.
    /// </summary>
    private void ParseAddress(XmlNode node)
    {
        XmlNode ulNode = node.SelectSingleNode(StringResources.hic(-1775999073));
        if ((ulNode != null))
        {
            this.Address(ulNode.InnerText);
        }

        if ((string.IsNullOrEmpty(this.Address()) == true))
        {
            this.Address(this.Street());
        }

        XmlNode firstPartNode = node.SelectSingleNode(StringResources.hic(-1775999370));
        XmlNode secondPartNode = node.SelectSingleNode(StringResources.hic(-1775999377));
        if ((firstPartNode != null))
        {
            this.Address(this.Address() + StringResources.hic(-1775816299) + firstPartNode.InnerText);
            if ((secondPartNode != null))
            {
                this.Address(this.Address() + StringResources.hic(-1775780545) + secondPartNode.InnerText);
            }
        }
    }

    /// <summary>
    /// Runs two passes: pass 1 is VyhledaniOR, and pass 2 is Vypis_RES, which is skipped unless
    /// IsExtended is set. Both build the URL from CompanyId. Each pass stops the loop on cancel, on
    /// a false ProcessResponse, or on any exception.
    /// </summary>
    private void OnWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        for (int d = 1; (d <= 2); d++)
        {
            this.operation = (d == 1 ? valdatra.AresOperationEnum.VyhledaniOR : valdatra.AresOperationEnum.Vypis_RES);
            if ((this.operation == valdatra.AresOperationEnum.Vypis_RES && this.IsExtended() == false))
            {
                continue;
            }
            string url = string.Format(StringResources.hic(-1775999421),
                                this.CompanyId());
            
            try
            {
                byte[] data = this.webClient.DownloadData(new System.Uri(url));
                // Checked after the download, so a response that arrives after a cancel is
                // discarded unparsed.
                if ((this.IsCancelRequested() == true))
                {
                    break;
                }
                if ((this.ProcessResponse((data.Length > 0 ? System.Text.Encoding.UTF8.GetString(data) : string.Empty)) == false))
                {
                    break;
                }
            }
            catch (Exception k)
            {
                // When the failure follows a cancel, the status and message are left as they were;
                // either way the loop ends.
                if ((this.IsCancelRequested() == false))
                {
                    this.CurrentStatus(valdatra.AresResponseStatusEnum.Error);
                    this.ErrorMessage(k.Message);
                    if ((k.InnerException != null))
                    {
                        this.ErrorMessage(this.ErrorMessage() + k.InnerException.Message);
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Raises finished once the worker's DoWork has returned, whichever way the loop ended.
    /// </summary>
    private void OnWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        this.finished(this, null);
    }

    private void OnCancelLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        this.CancelLookup();
    }

    /// <summary>
    /// The label is updated and pumped first so the text shows at once. The flag is then set, which
    /// the worker sees at its next check.
    /// </summary>
    private void CancelLookup()
    {
        this.statusLabel.Text = StringResources.hic(-1775999233);
        System.Windows.Forms.Application.DoEvents();
        this.IsCancelRequested(true);
    }

    /// <summary>
    /// Two string columns whose keys are reused by ParseListResponse when it builds rows.
    /// </summary>
    private void CreateResultsTable()
    {
        this.Results(new DataTable());
        this.Results().Columns.Add(StringResources.hic(-1775818309), typeof(System.String));
        this.Results().Columns.Add(StringResources.hic(-1775818322), typeof(System.String));
    }

    /// <summary>
    /// Unhooks every handler wired in InitializeComponent and Initialize. RemoveFinished works with
    /// a new delegate because delegates compare equal by target and method. The table is cleared,
    /// disposed and set to null, and the web client is cancelled, disposed and set to null.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.finished != null)
            {
                this.RemoveFinished(new System.EventHandler(this.OnLookupFinished));
            }

            if (this.worker != null)
            {
                this.worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.OnWorkerDoWork);
            }

            if (this.worker != null)
            {
                this.worker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
            }

            if (this.cancelLink != null)
            {
                this.cancelLink.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCancelLinkClicked);
            }

            if (this.Results() != null)
            {
                this.Results().Clear();
                this.Results().Dispose();
                this.Results(null);
            }

            if (this.webClient != null)
            {
                this.webClient.CancelAsync();
                this.webClient.Dispose();
                this.webClient = null;
            }
        }

        if ((disposing && (this.components != null)))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the status label, cancel link and progress bar in a flow panel, and wires the worker
    /// and link events that Dispose later removes. Layout is suspended while children are added and
    /// resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.statusLabel = new System.Windows.Forms.Label();
        this.worker = new System.ComponentModel.BackgroundWorker();
        this.cancelLink = new System.Windows.Forms.LinkLabel();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.flowPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusLabel
        // 
        this.statusLabel.AutoSize = true;
        this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.statusLabel.Location = new System.Drawing.Point(3, 3);
        this.statusLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.statusLabel.Name = StringResources.hic(-1775801787);
        this.statusLabel.Size = new System.Drawing.Size(141, 15);
        this.statusLabel.TabIndex = 0;
        this.statusLabel.Text = StringResources.hic(-1776000222);
        // 
        // worker
        // 
        this.worker.WorkerSupportsCancellation = true;
        this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnWorkerDoWork);
        this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnWorkerCompleted);
        // 
        // cancelLink
        // 
        this.cancelLink.AutoSize = true;
        this.cancelLink.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cancelLink.LinkColor = System.Drawing.Color.Blue;
        this.cancelLink.Location = new System.Drawing.Point(150, 3);
        this.cancelLink.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.cancelLink.Name = StringResources.hic(-1775999282);
        this.cancelLink.Size = new System.Drawing.Size(47, 15);
        this.cancelLink.TabIndex = 1;
        this.cancelLink.TabStop = true;
        this.cancelLink.Text = StringResources.hic(-1775999297);
        this.cancelLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCancelLinkClicked);
        // 
        // progressBar
        // 
        this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.progressBar.Location = new System.Drawing.Point(203, 6);
        this.progressBar.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
        this.progressBar.MarqueeAnimationSpeed = 30;
        this.progressBar.Name = StringResources.hic(-1775999338);
        this.progressBar.Size = new System.Drawing.Size(100, 9);
        this.progressBar.TabIndex = 3;
        // 
        // flowPanel
        // 
        this.flowPanel.Controls.Add(this.statusLabel);
        this.flowPanel.Controls.Add(this.cancelLink);
        this.flowPanel.Controls.Add(this.progressBar);
        this.flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowPanel.Location = new System.Drawing.Point(0, 0);
        this.flowPanel.Margin = new System.Windows.Forms.Padding(0);
        this.flowPanel.Name = StringResources.hic(-1775999333);
        this.flowPanel.Size = new System.Drawing.Size(454, 27);
        this.flowPanel.TabIndex = 4;
        // 
        // CompanyLookupControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.flowPanel);
        this.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.Name = StringResources.hic(-1775999347);
        this.Size = new System.Drawing.Size(454, 27);
        this.flowPanel.ResumeLayout(false);
        this.flowPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
