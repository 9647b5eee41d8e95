using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Resources;
using System.Data;

internal sealed class EntityPicker : UserControl {

    /// <summary>
    /// Required member
    /// </summary>
    private IContainer components = null;

    private ImageList imageList;
    private ToolTip toolTip;

    internal Button BrowseButton;
    internal Button ClearButton;
    internal TextBox DisplayBox;

    private EventHandler selectionRequested;
    
    private EventHandler clearRequested;
    
    private EventHandler valueCleared;
    
    private EventHandler valueChanged;
    
    private bool hasValue = false;
    private Guid selectedId;
    private Guid storedId;

    private string selectedTooltip;
    private string emptyTooltip;
    private string clearTooltip;
    private bool allowEdit = true;
    private Color editBackColor = Color.FromArgb(255, 255, 225);

    public EntityPicker()
    {
        InitializeComponent();
        AddSelectionRequested(new EventHandler(HandleLoadEvent));
        AddClearRequested(new EventHandler(HandleEnterEvent));
        AddValueCleared(new EventHandler(HandleResizeEvent));
        AddValueChanged(new EventHandler(HandleValidatedEvent));
        SetHasValue(false);
    }
    
    #region Events
    public void AddSelectionRequested(EventHandler value) {
        EventHandler _event = selectionRequested;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Combine(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref selectionRequested, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    public void RemoveSelectionRequested(EventHandler value) {
        EventHandler _event = selectionRequested;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Remove(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref selectionRequested, _combo, _invoke);
        } while( (object)_event != (object)_invoke);
    }
    public void AddClearRequested(EventHandler value) {
        EventHandler _event = clearRequested;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Combine(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref clearRequested, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    public void RemoveClearRequested(EventHandler value) {
        EventHandler _event = clearRequested;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Remove(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref clearRequested, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    public void AddValueCleared(EventHandler value) {
        EventHandler _event = valueCleared;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Combine(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref valueCleared, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    public void RemoveValueCleared(EventHandler value) {
        EventHandler _event = valueCleared;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Remove(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref valueCleared, _combo, _invoke);
        } while( (object)_event != (object)_invoke);
    }
    public void AddValueChanged(EventHandler value) {
        EventHandler _event = valueChanged;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Combine(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref valueChanged, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    public void RemoveValueChanged(EventHandler value) {
        EventHandler _event = valueChanged;
        EventHandler _invoke;
        do {
            _invoke = _event;
            var _combo = (EventHandler)( Delegate.Remove(_invoke, value));
            _event = System.Threading.Interlocked.CompareExchange(ref valueChanged, _combo, _invoke);
        } while ((object)_event != (object)_invoke);
    }
    #endregion
    public string SelectedTooltip() {
        return selectedTooltip;
    }

    public void SelectedTooltip(string value) {
        selectedTooltip = value;
    }
    
    public string EmptyTooltip() {
        return emptyTooltip;
    }

    public void EmptyTooltip(string value) {
        emptyTooltip = value;
    }
    
    public string ClearTooltip() {
        return clearTooltip;
    }

    public void ClearTooltip(string value) {
        clearTooltip = value;
    }
    
    public int MaxLength() {
        return DisplayBox.MaxLength;
    }

    public void MaxLength(int value) {
        DisplayBox.MaxLength = value;
    }

    public bool AllowEdit() {
        return allowEdit;
    }

    public void AllowEdit(bool value) {
        allowEdit = value;
        this.DisplayBox.ReadOnly = !value;
        if (allowEdit) {
            this.DisplayBox.BackColor = Color.FromName("White");
        } else {
            this.DisplayBox.BackColor = EditBackColor();
        }
    }

    public void HandleLoadEvent(object sender, EventArgs e)
    {
    }

    public void HandleEnterEvent(object sender, EventArgs e)
    {
    }

    public void HandleResizeEvent(object sender, EventArgs e)
    {
    }

    public void HandleValidatedEvent(object sender, EventArgs e)
    {
    }

    private void BrowseButtonMouseUp(object sender, MouseEventArgs e) {
        DisplayBox.Select();
    }

    private void BrowseButtonClick(object sender, EventArgs e) {
        if (HasValue()) {
            SetHasValue(false);
            valueCleared(this, null);
        } else {
            selectionRequested(this, null);
        }
    }

    private void UpdateState(bool edit) {
        if (edit) {
            this.DisplayBox.BackColor = Color.WhiteSmoke;
            BrowseButton.ImageIndex = 0;
            SetStoredId(SelectedId());
            DisplayBox.ReadOnly = true;
            this.ClearButton.Enabled = true;
            toolTip.SetToolTip(this.BrowseButton, this.SelectedTooltip());
        } else {
            this.DisplayBox.BackColor = Color.FromName("White");
            SetDisplayText(String.Empty);
            SetStoredId(SelectedId());
            this.SetSelectedId(Guid.Empty);
            this.BrowseButton.ImageIndex = 1;
            if (AllowEdit()) {
                this.DisplayBox.ReadOnly = false;
            }
            this.ClearButton.Enabled = false;
            toolTip.SetToolTip(this.BrowseButton, this.EmptyTooltip());
        }
        if (this.DisplayBox.ReadOnly) {
            this.DisplayBox.BackColor = EditBackColor();
        }
        toolTip.SetToolTip(this.ClearButton, this.ClearTooltip());
    }

    public void ClearValue()
    {
        this.SetHasValue(false);
    }

    public void SetValue(Guid tid, string text)
    {
        this.SetSelectedId(tid);
        this.SetDisplayText(text);
        this.SetHasValue(SelectedId() != Guid.Empty);
        this.UpdateState(HasValue());
        if (tid == Guid.Empty) {
            this.SetDisplayText(text);
        }
    }

    public override string ToString() {
        return DisplayText();
    }

    public string DisplayText() {
        return this.DisplayBox.Text;
    }

    public string GetText() { return DisplayText(); }

    private void SetDisplayText(string value) {
        this.DisplayBox.Text = value;
    }

    public Guid SelectedId() {
        return selectedId;
    }

    public Guid GetSelectedId() { return SelectedId(); }

    private void SetSelectedId(Guid id)
    {
        this.selectedId = id;
        this.valueChanged.Invoke(this, null);
    }

    public Guid StoredId() {
        return storedId;
    }

    private void SetStoredId(Guid id)
    {
        storedId = id;
    }

    public bool HasValue() {
        return hasValue;
    }

    private void SetHasValue(bool value) {
        hasValue = value;
        this.UpdateState(hasValue);
    }

    public Color EditBackColor()
    {
        return editBackColor;
    }

    public void EditBackColor(Color value)
    {
        editBackColor = value;
    }

    private void ClearButtonClick(object sender, EventArgs e) {
        clearRequested(this, null);
    }
    
    public void LoadFromDatabase(SqlConnection con, string table, string field, Guid id) {
        if (id == Guid.Empty) {
            this.SetHasValue(false);
            return;
        }

        string sql = string.Format("SELECT {0}.ID AS TID, {0}.{1} FROM {0} WHERE {0}.[ID] = '{2}'", table, field, id.ToString());

        SqlDataAdapter a = new SqlDataAdapter(sql, con);
        try {
            DataTable t = new DataTable();
            a.Fill(t);
            if (t.Rows.Count > 0)
            {
                this.SetSelectedId((Guid)t.Rows[0]["TID"]);
                this.SetDisplayText((String)t.Rows[0][field]);
                this.SetHasValue(true);
            }
            else
            {
                this.SetHasValue(false);
            }
        }
        finally
        {
            a.Dispose();
        }
    }
    
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if (selectionRequested != null) {
                this.AddSelectionRequested(new EventHandler(HandleLoadEvent));
            }
            
            if (clearRequested != null) {
                this.AddClearRequested(new EventHandler(HandleEnterEvent));
            }
            
            if (valueCleared != null) {
                this.AddValueCleared(new EventHandler(HandleResizeEvent));
            }
            
            if (valueChanged != null) {
                this.AddValueChanged(new EventHandler(HandleValidatedEvent));
            }
            
            if( BrowseButton != null ) {
                BrowseButton.Click -= new EventHandler(BrowseButtonClick);
            }
        
            if( BrowseButton != null ) {
                BrowseButton.MouseUp -= new MouseEventHandler(BrowseButtonMouseUp);
            }
        
            if( ClearButton != null ) {
                ClearButton.Click -= new EventHandler(ClearButtonClick);
            }
        }
        
        if( disposing && ( components != null ) )
            components.Dispose();

        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        ResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(EntityPicker));
        this.BrowseButton = new System.Windows.Forms.Button();
        this.imageList = new System.Windows.Forms.ImageList(components);
        this.DisplayBox = new System.Windows.Forms.TextBox();
        this.ClearButton = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip(components);
        this.SuspendLayout();
        // 
        // BrowseButton
        // 
        this.BrowseButton.Dock = System.Windows.Forms.DockStyle.Right;
        this.BrowseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.BrowseButton.ImageList = this.imageList;
        this.BrowseButton.Location = new System.Drawing.Point(239, 0);
        this.BrowseButton.Name = "BrowseButton";
        this.BrowseButton.Size = new System.Drawing.Size(22, 23);
        this.BrowseButton.TabIndex = 3;
        this.BrowseButton.TabStop = false;
        this.BrowseButton.UseVisualStyleBackColor = true;
        this.BrowseButton.Click += new System.EventHandler(this.BrowseButtonClick);
        this.BrowseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BrowseButtonMouseUp);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(manager.GetObject("buttonManage.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
        this.imageList.Images.SetKeyName(0, "");
        this.imageList.Images.SetKeyName(1, "");
        // 
        // DisplayBox
        // 
        this.DisplayBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 225);
        this.DisplayBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.DisplayBox.Location = new System.Drawing.Point(0, 0);
        this.DisplayBox.Name = "DisplayBox";
        this.DisplayBox.Size = new System.Drawing.Size(239, 23);
        this.DisplayBox.TabIndex = 4;
        // 
        // ClearButton
        // 
        this.ClearButton.Dock = System.Windows.Forms.DockStyle.Right;
        this.ClearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.ClearButton.Image = ((System.Drawing.Image)(manager.GetObject("buttonDelete.Image")));
        this.ClearButton.Location = new System.Drawing.Point(261, 0);
        this.ClearButton.Name = "ClearButton";
        this.ClearButton.Size = new System.Drawing.Size(22, 23);
        this.ClearButton.TabIndex = 5;
        this.ClearButton.TabStop = false;
        this.ClearButton.UseVisualStyleBackColor = true;
        this.ClearButton.Click += new System.EventHandler(this.ClearButtonClick);
        // 
        // toolTip
        // 
        this.toolTip.ShowAlways = true;
        // 
        // EntityPicker
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.DisplayBox);
        this.Controls.Add(this.BrowseButton);
        this.Controls.Add(this.ClearButton);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.MaximumSize = new System.Drawing.Size(2333, 23);
        this.Name = "EntityPicker";
        this.Size = new System.Drawing.Size(283, 23);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
