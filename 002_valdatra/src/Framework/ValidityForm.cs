using System.Data;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// The validity records (GDPR reasons with their validity) of one record, shown inside its card
/// (ValidityPeriodEditor): new, edit and remove; the records live in the editor's table until the
/// card saves them.
/// </summary>
internal sealed class ValidityForm : ListForm2
{
    private System.ComponentModel.IContainer components;

    public ValidityForm()
    {
        InitializeComponent();
    }

    protected override bool InitializeLayout()
    {
        if (!base.InitializeLayout())
            return false;

        // New (first), edit (second) and remove (fourth); the third has no use here.
        ThirdButton.Visible = false;

        Grid.AddColumn("Kod", StringResources.GetString("ValidityForm_Code"), true, 100);
        Grid.AddColumn("DuvodZpracovani", StringResources.GetString("ValidityForm_ProcessingReason"), true, 250);
        Grid.AddColumn("PlatnostOd", StringResources.GetString("ValidityForm_ValidFrom"), true, 90);
        Grid.AddColumn("PlatnostDo", StringResources.GetString("ValidityForm_ValidTo"), true, 90);
        Grid.AddColumn("Odvolano", StringResources.GetString("ValidityForm_Revoked"), true, 90);
        Grid.AddColumn("Poznamka", StringResources.GetString("ValidityForm_Note"), true, 200);
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;
        Grid.AllowMultiSelect = false;
        Grid.MainView.MoveFirst();
        UpdateButtonStates();
        return true;
    }

    /// <summary>New record: added to the table when its card is confirmed.</summary>
    protected override void FocusGrid()
    {
        base.FocusGrid();
        ValidityRecord record = new ValidityRecord(BaseObject.BaseApplication, BaseObject.InnerObjectDataTable);
        record.IsInnerObject = true;
        if (record.Edit())
        {
            BaseObject.CreateRowFromObject(record);
            Grid.FocusRow(record.Id);
        }
    }

    /// <summary>Edits the focused record and writes it back into its row.</summary>
    protected override void SelectGrid()
    {
        base.SelectGrid();
        DataRow row = Grid.GetFocusedDataRow();
        if (row == null)
            return;
        ValidityRecord record = new ValidityRecord(BaseObject.BaseApplication, BaseObject.InnerObjectDataTable);
        record.IsInnerObject = true;
        record.InnerObjectDataRow = row;
        if (record.Edit(Grid.GetFocusedId()))
        {
            BaseObject.FillRowFromObject(record, row);
            Grid.FocusRow(record.Id);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
        Name = "ValidityForm";
    }
}
