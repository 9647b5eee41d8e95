/*
 * Provides a fixed-size modal dialog with an OK, Cancel and action toolbar that derived forms
 * extend through virtual hooks. Toolbar clicks and the Enter and Escape keys lead to Accept,
 * Cancel and RunAction. Accept sets DialogResult.OK only when CanAccept agrees, and that closes a
 * form shown with ShowDialog. Load sets the caption and Shown calls OnShown, both skipped in the
 * designer. Dispose removes the handlers that InitializeComponent attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

internal class BaseDialogForm : Form
{
    private IContainer components;

    protected ToolStrip toolStrip;
    protected ToolStripButton okButton;
    protected ToolStripButton cancelButton;
    protected ToolStripButton actionButton;

    /// <summary>
    /// The caller sets this before showing the dialog, and RunAction reads it as SettingsBase.
    /// </summary>
    object baseObject;
    public object BaseObject { get { return baseObject; } set { baseObject = value; } }

    public BaseDialogForm()
    {
        this.InitializeComponent();
    }

    protected virtual void OnOkClick(object sender, EventArgs e)
    {
        this.Accept();
    }

    protected virtual void Accept()
    {
        // Selecting the tool strip moves focus off the active editor, so that editor's validation
        // runs before CanAccept checks the values.
        this.toolStrip.Select();
        if (!this.CanAccept()) return;

        // Setting DialogResult on a modal form closes it, so when CanAccept returns false the form
        // stays open.
        this.DialogResult = DialogResult.OK;
    }

    protected virtual bool CanAccept()
    {
        return true;
    }

    protected virtual void SetFormCaption()
    {
        this.Text = "Běžný detail";
    }

    protected virtual void OnCancelClick(object sender, EventArgs e)
    {
        this.Cancel();
    }

    protected virtual void Cancel()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    protected virtual void HandleLoad(object sender, EventArgs e)
    {
        // DesignMode is true inside the designer, so caption setup does not run there.
        if (this.DesignMode) return;

        this.SetFormCaption();
    }

    protected virtual void HandleShown(object sender, EventArgs e)
    {
        if (this.DesignMode) return;

        this.OnShown();
    }

    protected virtual void OnShown()
    {
    }

    void AnyForm_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter, with or without Ctrl, clicks OK and Escape clicks Cancel. KeyPreview, set in
        // InitializeComponent, lets the form see these keys before the focused control does.
        if (e.KeyCode == Keys.Enter && e.Control || e.KeyCode == Keys.Enter) this.okButton.PerformClick();

        if (e.KeyCode == Keys.Escape) this.cancelButton.PerformClick();
    }

    protected virtual void HandleActionClick(object sender, EventArgs e)
    {
        this.RunAction();
    }

    protected virtual void RunAction()
    {
        (this.BaseObject as SettingsBase).ResetProperties();

        // The caption is rebuilt after the reset through the possibly overridden SetFormCaption.
        this.SetFormCaption();
    }

    protected void FillColorFlags(ComboBox cboKomentarFlagRed)
    {
        cboKomentarFlagRed.Items.Clear();
        string flagy = string.Empty;
        // The loop index i is cast to KomentarFlagTypeEnum, so combo item i is the label for the
        // flag whose numeric value is i.
        for (int i = 0; i < Enum.GetNames(typeof(KomentarFlagTypeEnum)).Length; i++)
        {
            switch ((KomentarFlagTypeEnum)i)
            {
                case KomentarFlagTypeEnum.None:
                    flagy = "Nepřiřazen";
                    break;

                case KomentarFlagTypeEnum.Red:
                    flagy = "Červený";
                    break;

                case KomentarFlagTypeEnum.Green:
                    flagy = "Zelený";
                    break;

                case KomentarFlagTypeEnum.Blue:
                    flagy = "Modrý";
                    break;

                case KomentarFlagTypeEnum.Gray:
                    flagy = "Šedý";
                    break;

                case KomentarFlagTypeEnum.Yellow:
                    flagy = "Žlutý";
                    break;

                case KomentarFlagTypeEnum.Purple:
                    flagy = "Purpurový";
                    break;

                default:
                    break;
            }
            cboKomentarFlagRed.Items.Add(flagy);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Each removal here undoes a += made in InitializeComponent, and removals happen only on
        // explicit disposal.
        if (disposing)
        {
            if (okButton != null)
            {
                okButton.Click -= new System.EventHandler(OnOkClick);
            }

            if (cancelButton != null)
            {
                cancelButton.Click -= new System.EventHandler(OnCancelClick);
            }

            if (actionButton != null)
            {
                actionButton.Click -= new System.EventHandler(HandleActionClick);
            }

            if (this != null)
            {
                Load -= new System.EventHandler(HandleLoad);
            }

            if (this != null)
            {
                Shown -= new System.EventHandler(HandleShown);
            }

            if (this != null)
            {
                KeyDown -= new System.Windows.Forms.KeyEventHandler(AnyForm_KeyDown);
            }
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Adds the OK, Cancel and right-aligned action buttons to the tool strip and loads their
    /// images and the icon from resources. It then wires the button, Load, Shown and KeyDown
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialogForm));
        toolStrip = new System.Windows.Forms.ToolStrip();
        okButton = new System.Windows.Forms.ToolStripButton();
        cancelButton = new System.Windows.Forms.ToolStripButton();
        actionButton = new System.Windows.Forms.ToolStripButton();
        toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
         this.okButton,
         this.cancelButton,
         this.actionButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Size = new System.Drawing.Size(485, 25);
        this.toolStrip.TabIndex = 2;
        this.toolStrip.Text = "toolStrip";
        // 
        // okButton
        // 
        this.okButton.AutoToolTip = false;
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
        this.okButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(43, 22);
        this.okButton.Text = "     Ok";
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        // 
        // cancelButton
        // 
        this.cancelButton.AutoToolTip = false;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
        this.cancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(51, 22);
        this.cancelButton.Text = "      Zpět";
        this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
        // 
        // actionButton
        // 
        this.actionButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.actionButton.AutoToolTip = false;
        this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
        this.actionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.actionButton.Name = "actionButton";
        this.actionButton.Size = new System.Drawing.Size(86, 22);
        this.actionButton.Text = "      Obnovit";
        this.actionButton.Click += new System.EventHandler(this.HandleActionClick);
        // 
        // FormWindowAsCtl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(485, 302);
        this.Controls.Add(this.toolStrip);
        this.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormWindowAsCtl";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "FormWindowAsCtl";
        this.Load += new System.EventHandler(this.HandleLoad);
        this.Shown += new System.EventHandler(this.HandleShown);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AnyForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
