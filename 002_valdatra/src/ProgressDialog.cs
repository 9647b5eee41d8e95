/*
 * Borderless, centered progress window that hands its progress bar and text label to the
 * MainApplication once shown, so the application can update them directly. Clicking the cancel
 * link raises the application's CancelFlag. Setting MainText pumps the message queue, so the new
 * text paints while work runs on the UI thread.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

internal sealed class ProgressDialog : Form
{
    private IContainer components;
    private Panel panel;
    private Label mainTextLabel;
    private LinkLabel cancelLink;
    private ProgressBar progressBar;
    private MainApplication baseApplication;

    public ProgressDialog(MainApplication application)
    {
        this.InitializeComponent();
        this.BaseApplication = application;
    }

    public MainApplication BaseApplication
    {
        get { return this.baseApplication; }
        set { this.baseApplication = value; }
    }

    public string MainText
    {
        get { return this.mainTextLabel.Text; }
        // DoEvents lets the label repaint even while the caller keeps the UI thread busy.
        set
        {
            this.mainTextLabel.Text = value;
            Application.DoEvents();
        }
    }

    public bool AllowCancel
    {
        get { return this.cancelLink.Visible; }
        set { this.cancelLink.Visible = value; }
    }

    public bool ShowProgressBar
    {
        get { return this.progressBar.Visible; }
        set { this.progressBar.Visible = value; }
    }

    /// <summary>
    /// Only sets the flag; the dialog neither closes nor stops anything itself.
    /// </summary>
    private void CancelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        this.BaseApplication.CancelFlag = true;
    }

    /// <summary>
    /// The panel starts hidden in InitializeComponent and is revealed here. The bar and label are
    /// handed to the application only once the form is shown, and the bar is reset to 0 at that
    /// point.
    /// </summary>
    private void ProgressDialog_Shown(object sender, EventArgs e)
    {
        this.panel.Visible = true;
        this.BaseApplication.ProgressWindowProgress = this.progressBar;
        this.BaseApplication.ProgressWindowMainTextLabel = this.mainTextLabel;
        this.progressBar.Value = 0;
        Application.DoEvents();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
        this.panel = new Panel();
        this.progressBar = new ProgressBar();
        this.cancelLink = new LinkLabel();
        this.mainTextLabel = new Label();
        this.panel.SuspendLayout();
        this.SuspendLayout();

        this.panel.BorderStyle = BorderStyle.FixedSingle;
        this.panel.Controls.Add(this.progressBar);
        this.panel.Controls.Add(this.cancelLink);
        this.panel.Controls.Add(this.mainTextLabel);
        this.panel.Dock = DockStyle.Fill;
        this.panel.Location = new Point(0, 0);
        this.panel.Name = "panel1";
        this.panel.Size = new Size(379, 81);
        this.panel.TabIndex = 0;
        this.panel.Visible = false;

        this.progressBar.Location = new Point(11, 11);
        this.progressBar.Name = "progressBar1";
        this.progressBar.Size = new Size(355, 6);
        this.progressBar.TabIndex = 2;

        this.cancelLink.AutoSize = true;
        this.cancelLink.LinkBehavior = LinkBehavior.NeverUnderline;
        this.cancelLink.Location = new Point(159, 54);
        this.cancelLink.Name = "RX_CancelLink";
        this.cancelLink.Size = new Size(55, 15);
        this.cancelLink.TabIndex = 1;
        this.cancelLink.TabStop = true;
        this.cancelLink.Text = "Zrušit";
        this.cancelLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CancelLink_LinkClicked);

        this.mainTextLabel.Location = new Point(3, 32);
        this.mainTextLabel.Name = "MainText";
        this.mainTextLabel.Size = new Size(370, 20);
        this.mainTextLabel.TabIndex = 0;
        this.mainTextLabel.Text = "...";
        this.mainTextLabel.TextAlign = ContentAlignment.TopCenter;

        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(379, 81);
        this.ControlBox = false;
        this.Controls.Add(this.panel);
        this.Font = new Font("Microsoft Sans Serif", 9F);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "frmProgressbar";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "RX_ProgressWindow";
        this.Shown += new EventHandler(this.ProgressDialog_Shown);

        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        this.ResumeLayout(false);
    }
}
