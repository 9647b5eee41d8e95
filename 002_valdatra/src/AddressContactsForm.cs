using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;

/// <summary>
/// Represents a form that lists the contact persons of a particular address
/// </summary>
internal sealed class AddressContactsForm : ListForm2
{
    /// <summary>
    /// Marks if the operation has completed successfully
    /// </summary>
    bool isChosen;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddressContactsForm"/> class.
    /// </summary>
    public AddressContactsForm()
    {
        InitializeComponents();
    }

    /// <summary>
    /// Selects the record with the given Id and runs the edit operation for it
    /// </summary>
    /// <param name="id">Record id</param>
    /// <returns>true is the operation has completed successfully</returns>
    public bool TryEditById(Guid id)
    {
        bool retValue = false;
        if (Grid.SelectById(id))
        {
            SelectGrid();
            // isChosen holds the outcome of SelectGrid. If the id is not in the grid,
            // nothing is edited and false is returned.
            retValue = isChosen;
        }
        return retValue;
    }
    /// <summary>
    /// Overrides <see cref="ListForm2.InitializeLayout" />.
    /// Sets up the grid columns and the data source of the grid control
    /// </summary>
    /// <returns>
    /// true if the layout has been set up
    /// </returns>
    protected override bool InitializeLayout()
    {
        bool retValue = false;
        if (!base.InitializeLayout()) return retValue;

        // Text of the toolstrip buttons
        FirstButton.Text = StringResources.GetString("tsbMenuDetail");
        SecondButton.Text = StringResources.GetString("tsbMenuEdit");

        // Setting up the grid control
        Grid.AddKeyColumn("Kontakt_ID");
        Grid.AddColumn("MenoPriezvisko", StringResources.GetString("columnMenoPriezvisko"), true, 150);
        Grid.AddColumn("KontaktOsoba", StringResources.GetString("KontaktOsoba"), true, 150);
        Grid.AddColumn("Telefon", "Telefon", true, 100);
        Grid.AddColumn("Email", StringResources.GetString("Email"), true, 150);
        Grid.AddColumn("Mobil", "Mobil", false, 100);
        Grid.AddColumn("PrimKontakt", StringResources.GetString("PrimKontakt"), false, 60);
        Grid.AddColumn("Funkcia", StringResources.GetString("Funkcia"), false, 100);
        Grid.AddColumn("Fax", "Fax", false, 100);
        Grid.AddColumn("Poznamka", "Poznamka", false, 100);

        // The grid is bound to the module's inner data table, so rows created or filled there show
        // up without a reload.
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;

        SaveColumnSort("MenoPriezvisko", ColumnSortOrder.Ascending);
        UpdateButtonStates();
        retValue = true;
        return retValue;
    }
    /// <summary>
    /// Overrides <see cref="ListForm2.OnCreateRecord" />.
    /// Creates a new contact person for the address and adds it to the inner data table
    /// </summary>
    protected override void FocusGrid()
    {
        // Reset before anything else, so a failed or cancelled create never reports an earlier
        // success.
        isChosen = false;
        base.FocusGrid();

        ContactPerson item = new ContactPerson(this.BaseObject.BaseApplication);
        item.IsInnerObject = true;
        item.Adresa_ID = (this.BaseObject as AddressContactModule).Adresa_ID;
        // The first contact of an address becomes its primary contact. PrimKontakt is true only
        // while the inner table has no rows.
        item.PrimKontakt = this.BaseObject.InnerObjectDataTable.Rows.Count < 1;
        if (item.Edit())
        {
            // The new contact is added only as a row of the inner table and selected by its Id.
            this.BaseObject.CreateRowFromObject(item);
            Grid.SelectById(item.Id);
            isChosen = true;
        }
    }
    /// <summary>
    /// Overrides <see cref="ListForm2.OnEditSelectedRecord" />.
    /// Edits the selected contact person and writes it back into its data row
    /// </summary>
    protected override void SelectGrid()
    {
        isChosen = false;
        base.SelectGrid();

        DataRow Pol = Grid.GetSelectedDataRow();

        ContactPerson item = new ContactPerson(this.BaseObject.BaseApplication);
        item.IsInnerObject = true;
        // The item is tied to the selected row. FillRowFromObject writes the edited values back
        // into that same row, and no new row is added.
        item.InnerObjectDataRow = Pol;
        if (item.Edit(Grid.GetSelectedId()))
        {
            this.BaseObject.FillRowFromObject(item, Pol);

            Grid.SelectById(item.Id);
            isChosen = true;
        }
    }
    /// <summary>
    /// Overrides <see cref="ListForm2.FocusGridAgain" />.
    /// Duplicates the selected contact person and adds the copy to the inner data table
    /// </summary>
    protected override void FocusGridAgain()
    {
        isChosen = false;
        base.FocusGridAgain();

        DataRow Pol = Grid.GetSelectedDataRow();

        ContactPerson item = new ContactPerson(this.BaseObject.BaseApplication);
        item.IsInnerObject = true;
        item.InnerObjectDataRow = Pol;
        if (item.Create(Grid.GetSelectedId()))
        {
            // The copy is added as a new row. It is then selected by its own Id rather than the
            // original's.
            this.BaseObject.CreateRowFromObject(item);
            Grid.SelectById(item.Id);
            isChosen = true;
        }
    }
    /// <summary>
    /// See <see cref="Form.Dispose(bool)"/> for more information.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponents()
    {
        components = new System.ComponentModel.Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = StringResources.GetString("KontaktView_cTitle");
    }
}
