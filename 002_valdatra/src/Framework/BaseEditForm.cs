using System;
using System.Collections.Generic;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Base of the edit cards: a header with the card's title, a tool strip with the save (SaveButton),
/// close (CloseButton) and help (HelpToolButton) buttons, and the card's own controls below. BaseObject is the
/// business object the card edits; the card reads it in its load step and writes it back in its
/// save step. Closing with unsaved changes asks whether to save them, unless the card turns the
/// question off.
/// </summary>
internal partial class BaseEditForm : Form
{
    private System.ComponentModel.IContainer components;
    private readonly HashSet<Control> trackedControls = new HashSet<Control>();
    private bool closingAccepted;

    /// <summary>Header panel above the tool strip; holds the title label.</summary>
    protected Panel HeaderPanel;
    /// <summary>Title of the card, shown in the header.</summary>
    protected Label TitleLabel;
    /// <summary>The card's main tool strip; cards add their own buttons to it.</summary>
    protected ToolStrip MainToolStrip;
    /// <summary>Save: runs the save step and closes the card with OK when it succeeds.</summary>
    protected ToolStripButton SaveButton;
    /// <summary>Close: closes the card without saving (asking first when something changed).</summary>
    protected ToolStripButton CloseButton;
    /// <summary>Help: hidden unless the card shows it; runs the help step.</summary>
    protected ToolStripButton HelpToolButton;
    /// <summary>Status strip at the bottom of the card.</summary>
    protected StatusStrip ComponentStatusStrip;
    protected ToolStripStatusLabel StatusLabel;

    /// <summary>Detail components of the card (their class names), each with its tab page index.</summary>
    protected Dictionary<string, int> ComponentPages = new Dictionary<string, int>();

    private object baseObject;
    private bool isLoadingValue;
    private bool wasChange;
    private bool doNotAsk;
    private bool isLoaded;

    public BaseEditForm()
    {
        InitializeComponent();
        InitializeSourceMenu();
    }

    public object BaseObject
    {
        get { return baseObject; }
        set { baseObject = value; }
    }

    /// <summary>
    /// True while the card fills its controls from BaseObject; change handlers skip their work
    /// (and the change flag) while it is set.
    /// </summary>
    protected bool IsLoading
    {
        get { return isLoadingValue; }
        set { isLoadingValue = value; }
    }

    /// <summary>Something on the card was changed since it was loaded.</summary>
    public bool WasChangeInComponent
    {
        get { return wasChange; }
        set { wasChange = value; }
    }

    /// <summary>Closing never asks whether to save the changes.</summary>
    public bool DoNotUseSaveQuestionDialogBeforeClose
    {
        get { return doNotAsk; }
        set { doNotAsk = value; }
    }

    /// <summary>The card has finished loading.</summary>
    protected bool IsLoaded
    {
        get { return isLoaded; }
    }

    /// <summary>Key under which the card keeps its per-user settings.</summary>
    public string ObjectNameForUserSettings
    {
        get { return GetType().Name; }
    }

    #region Steps

    /// <summary>Runs before the load step, while the loading flag is set.</summary>
    protected virtual void ResetState() { }

    /// <summary>Fills the controls from BaseObject; runs with the loading flag set.</summary>
    protected virtual void LoadFromObject() { }

    /// <summary>Checks the controls and writes them to BaseObject; false keeps the card open.</summary>
    protected virtual bool SaveToObject() { return true; }

    /// <summary>Brings the enabled and visible states of the controls in line with their values.</summary>
    protected virtual void UpdateControlStates() { }

    /// <summary>Opens the card's help (help button, F1).</summary>
    protected virtual void ShowHelp() { }

    /// <summary>Keys pressed on the card; the default saves on Enter, closes on Escape, opens the help on F1.</summary>
    protected virtual void HandleKeyDown(object sender, KeyEventArgs e) { DefaultKeyDown(e); }

    /// <summary>Runs when the card has been shown; the default focuses the first control.</summary>
    protected virtual void OnFormShown(object sender, EventArgs e)
    {
        OnFormShown();
    }

    protected void OnFormShown()
    {
        SelectNextControl(this, true, true, true, true);
    }

    #endregion

    /// <summary>
    /// Enter (with or without Ctrl) saves, Escape closes, F1 opens the help.
    /// </summary>
    private void DefaultKeyDown(KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Enter:
                if (SaveButton.Visible && SaveButton.Enabled)
                {
                    e.Handled = true;
                    SaveButton.PerformClick();
                }
                break;
            case Keys.Escape:
                if (CloseButton.Visible && CloseButton.Enabled)
                {
                    e.Handled = true;
                    CloseButton.PerformClick();
                }
                break;
            case Keys.F1:
                e.Handled = true;
                ShowHelp();
                break;
        }
    }

    /// <summary>
    /// Hooks every input control under the collection so that a change made by the user sets
    /// WasChangeInComponent. Run by the cards once their controls hold the loaded values; a control
    /// is hooked only once however often this runs.
    /// </summary>
    protected void RegisterControls(Control.ControlCollection controls)
    {
        foreach (Control c in controls)
        {
            if (trackedControls.Add(c))
            {
                if (c is CheckBox)
                    ((CheckBox)c).CheckedChanged += OnTrackedControlChanged;
                else if (c is RadioButton)
                    ((RadioButton)c).CheckedChanged += OnTrackedControlChanged;
                else if (c is ComboBox)
                {
                    ((ComboBox)c).SelectedIndexChanged += OnTrackedControlChanged;
                    c.TextChanged += OnTrackedControlChanged;
                }
                else if (c is NumericUpDown)
                    ((NumericUpDown)c).ValueChanged += OnTrackedControlChanged;
                else if (c is DateTimePicker)
                    ((DateTimePicker)c).ValueChanged += OnTrackedControlChanged;
                else if (c is ListControl || c is TextBoxBase || c is UpDownBase)
                    c.TextChanged += OnTrackedControlChanged;
            }
            if (c.Controls.Count > 0)
                RegisterControls(c.Controls);
        }
    }

    private void OnTrackedControlChanged(object sender, EventArgs e)
    {
        if (!IsLoading)
            WasChangeInComponent = true;
    }

    /// <summary>Saves and closes the card with OK; a failed save keeps it open.</summary>
    protected void AcceptAndClose()
    {
        // Moving the focus onto the tool strip makes the active editor commit its value first.
        MainToolStrip.Focus();
        if (!SaveToObject())
            return;
        closingAccepted = true;
        DialogResult = DialogResult.OK;
        if (!Modal)
            Close();
    }

    private void OnLoadCard(object sender, EventArgs e)
    {
        if (DesignMode)
            return;
        IsLoading = true;
        try
        {
            ResetState();
            LoadFromObject();
        }
        finally
        {
            IsLoading = false;
        }
        UpdateControlStates();
        WasChangeInComponent = false;
        isLoaded = true;
    }

    private void OnShownCard(object sender, EventArgs e)
    {
        if (DesignMode)
            return;
        OnFormShown(sender, e);
    }

    private void OnKeyDownCard(object sender, KeyEventArgs e)
    {
        HandleKeyDown(sender, e);
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        AcceptAndClose();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        if (!Modal)
            Close();
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        ShowHelp();
    }

    /// <summary>
    /// Closing without saving asks whether to save the changes: Yes saves (and stays open when the
    /// save fails), No drops them, Cancel keeps the card open.
    /// </summary>
    private void OnClosingCard(object sender, FormClosingEventArgs e)
    {
        if (closingAccepted || DialogResult == DialogResult.OK || !WasChangeInComponent || DoNotUseSaveQuestionDialogBeforeClose || !SaveButton.Visible || !SaveButton.Enabled)
            return;
        switch (MessageBox.Show(this, StringResources.GetString("SaveChangesQuestion"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
        {
            case DialogResult.Yes:
                if (SaveToObject())
                {
                    closingAccepted = true;
                    DialogResult = DialogResult.OK;
                }
                else
                    e.Cancel = true;
                break;
            case DialogResult.Cancel:
                e.Cancel = true;
                break;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            foreach (Control c in trackedControls)
            {
                c.TextChanged -= OnTrackedControlChanged;
                if (c is CheckBox) ((CheckBox)c).CheckedChanged -= OnTrackedControlChanged;
                if (c is RadioButton) ((RadioButton)c).CheckedChanged -= OnTrackedControlChanged;
                if (c is ComboBox) ((ComboBox)c).SelectedIndexChanged -= OnTrackedControlChanged;
                if (c is NumericUpDown) ((NumericUpDown)c).ValueChanged -= OnTrackedControlChanged;
                if (c is DateTimePicker) ((DateTimePicker)c).ValueChanged -= OnTrackedControlChanged;
            }
            trackedControls.Clear();
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.HeaderPanel = new Panel();
        this.TitleLabel = new Label();
        this.MainToolStrip = new ToolStrip();
        this.SaveButton = new ToolStripButton();
        this.CloseButton = new ToolStripButton();
        this.HelpToolButton = new ToolStripButton();
        this.ComponentStatusStrip = new StatusStrip();
        this.StatusLabel = new ToolStripStatusLabel();
        this.HeaderPanel.SuspendLayout();
        this.MainToolStrip.SuspendLayout();
        this.ComponentStatusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // HeaderPanel
        // 
        this.HeaderPanel.Controls.Add(this.TitleLabel);
        this.HeaderPanel.Dock = DockStyle.Top;
        this.HeaderPanel.Name = "HeaderPanel";
        this.HeaderPanel.Size = new System.Drawing.Size(600, 30);
        // 
        // TitleLabel
        // 
        this.TitleLabel.Dock = DockStyle.Fill;
        this.TitleLabel.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        this.TitleLabel.Name = "TitleLabel";
        this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // jgc
        // 
        this.MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.MainToolStrip.Items.AddRange(new ToolStripItem[] { this.SaveButton, this.CloseButton, this.HelpToolButton });
        this.MainToolStrip.Name = "jgc";
        // 
        // jgd
        // 
        this.SaveButton.AutoToolTip = false;
        this.SaveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.SaveButton.Name = "jgd";
        this.SaveButton.Text = StringResources.GetString("SaveButton");
        this.SaveButton.Click += new EventHandler(this.OnSaveClick);
        // 
        // jge
        // 
        this.CloseButton.AutoToolTip = false;
        this.CloseButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.CloseButton.Name = "jge";
        this.CloseButton.Text = StringResources.GetString("CloseButton");
        this.CloseButton.Click += new EventHandler(this.OnCloseClick);
        // 
        // jgi
        // 
        this.HelpToolButton.Alignment = ToolStripItemAlignment.Right;
        this.HelpToolButton.AutoToolTip = false;
        this.HelpToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.HelpToolButton.Name = "jgi";
        this.HelpToolButton.Text = StringResources.GetString("HelpButton");
        this.HelpToolButton.Visible = false;
        this.HelpToolButton.Click += new EventHandler(this.OnHelpClick);
        // 
        // ComponentStatusStrip
        // 
        this.ComponentStatusStrip.Items.Add(this.StatusLabel);
        this.ComponentStatusStrip.Name = "ComponentStatusStrip";
        this.ComponentStatusStrip.SizingGrip = false;
        this.StatusLabel.Name = "StatusLabel";
        // 
        // BaseEditForm
        // 
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(600, 400);
        this.Controls.Add(this.MainToolStrip);
        this.Controls.Add(this.HeaderPanel);
        this.Controls.Add(this.ComponentStatusStrip);
        this.KeyPreview = true;
        this.Name = "BaseEditForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Load += new EventHandler(this.OnLoadCard);
        this.Shown += new EventHandler(this.OnShownCard);
        this.KeyDown += new KeyEventHandler(this.OnKeyDownCard);
        this.FormClosing += new FormClosingEventHandler(this.OnClosingCard);
        this.HeaderPanel.ResumeLayout(false);
        this.MainToolStrip.ResumeLayout(false);
        this.MainToolStrip.PerformLayout();
        this.ComponentStatusStrip.ResumeLayout(false);
        this.ComponentStatusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
