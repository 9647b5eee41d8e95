using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Dialog that ticks the records of a table (the users whose documents a user may see). The ticked
/// records come in and go out as an ID list in the form of SettingsContainer.DatabaseSettings
/// ('id1','id2'). IDs of the list that the table no longer has are dropped, with a warning.
/// </summary>
internal sealed class CreatorSelectDialog : Form
{
    private readonly MainApplication application;
    private readonly string tableName;
    private readonly DBObjectLocationEnum location;
    private readonly string displayColumn;
    private string selectedIDs;

    private Label infoLabel;
    private CheckedListBox itemsListBox;
    private Button okButton;
    private Button cancelButton;

    public CreatorSelectDialog(MainApplication application, string tableName, DBObjectLocationEnum location, string displayColumn, string selectedIDs)
    {
        this.application = application;
        this.tableName = tableName;
        this.location = location;
        this.displayColumn = displayColumn;
        this.selectedIDs = selectedIDs ?? string.Empty;
        InitializeComponent();
    }

    public string WindowCaption
    {
        get { return Text; }
        set { Text = value; }
    }

    public string InfoText
    {
        get { return infoLabel.Text; }
        set { infoLabel.Text = value; }
    }

    public string NonExistentIDWarningMessage { get; set; }

    /// <summary>The ticked records when the dialog was confirmed; the given list otherwise.</summary>
    public string SelectedIDs
    {
        get { return selectedIDs; }
    }

    /// <summary>Shows the dialog; true when it was confirmed.</summary>
    public bool ShowSelectionDialog()
    {
        if (!LoadItems())
            return false;
        return ShowDialog() == DialogResult.OK;
    }

    /// <summary>One item per record, in the order of the display column; the listed IDs ticked.</summary>
    private bool LoadItems()
    {
        List<Guid> ids = SettingsContainer.DatabaseSettings.ParseIdList(selectedIDs);
        SqlConnection connection = location == DBObjectLocationEnum.Agenda ? application.SQLServer.AgendaConnection : application.SQLServer.SystemConnection;
        DataTable rows;
        try
        {
            rows = SettingsContainer.DatabaseSettings.GetDataTable("SELECT [Id], [" + displayColumn.Replace("]", "]]") + "] FROM [" + tableName.Replace("]", "]]") + "] ORDER BY 2", connection, null);
        }
        catch (Exception ex)
        {
            application.ShowErrorMessage(ex.Message);
            return false;
        }
        int found = 0;
        foreach (DataRow row in rows.Rows)
        {
            Guid id = (Guid)row[0];
            bool ticked = ids.Contains(id);
            if (ticked)
                found++;
            itemsListBox.Items.Add(new Item(id, Convert.ToString(row[1])), ticked);
        }
        if (found < ids.Count && !string.IsNullOrEmpty(NonExistentIDWarningMessage))
            application.ShowInfoMessage(NonExistentIDWarningMessage);
        return true;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        List<Guid> ids = new List<Guid>();
        foreach (Item item in itemsListBox.CheckedItems)
            ids.Add(item.Id);
        selectedIDs = SettingsContainer.DatabaseSettings.GuidListToString(ids);
        DialogResult = DialogResult.OK;
    }

    private sealed class Item
    {
        public Item(Guid id, string text) { Id = id; Text = text; }
        public Guid Id { get; private set; }
        public string Text { get; private set; }
        public override string ToString() { return Text; }
    }

    private void InitializeComponent()
    {
        infoLabel = new Label();
        itemsListBox = new CheckedListBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        infoLabel.Location = new Point(12, 9);
        infoLabel.Size = new Size(336, 36);
        itemsListBox.Location = new Point(12, 48);
        itemsListBox.Size = new Size(336, 220);
        itemsListBox.CheckOnClick = true;
        itemsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        okButton.Location = new Point(180, 278);
        okButton.Size = new Size(83, 27);
        okButton.Text = StringResources.GetString("CreatorSelectDialog_Ok");
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(265, 278);
        cancelButton.Size = new Size(83, 27);
        cancelButton.Text = StringResources.GetString("CreatorSelectDialog_Cancel");
        cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(360, 316);
        Controls.AddRange(new Control[] { infoLabel, itemsListBox, okButton, cancelButton });
        Font = new Font("Microsoft Sans Serif", 9F);
        MinimizeBox = false;
        Name = "CreatorSelectDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
    }
}
