/*
 * Lists fee items (FeeItem) bound to BaseObject.InnerObjectDataTable. InitializeLayout hides the
 * third button, defines the columns, binds the grid and moves to the first row. FocusGrid adds an
 * item: the user picks a record in a PriceListModule dialog, a number is drawn from the number
 * series for that selection, and a new inner FeeItem is edited and then added as a row. SelectGrid
 * edits the focused row's item and writes the result back into that same row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;

using valdatra;

using DevExpress.XtraReports.UI;

#pragma warning disable 1591

/// <summary>
/// Seznam poplatku polozky.
/// </summary>
internal sealed class PriceLevelItemList : ListForm2 {
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Vychozi konstruktor.
    /// </summary>
    public PriceLevelItemList() {
        InitializeComponent();
    }

    protected override bool InitializeLayout() {
        bool result = false;
        // If the base layout fails, no columns are added and the grid stays unbound.
        if (!base.InitializeLayout()) return result;

        ThirdButton.Visible = false;

        FirstButton.Text = @"hl_PoplatkyNaVstupy";
        Grid.AddColumn(@"hl_Nazev");
        Grid.AddColumn(@"hl_Mnozstvi", @"Mnozstvi", true, 350);
        Grid.AddColumn(@"hl_Popis", @"Popis", true, 100, @"R2");

        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;
        Grid.GridView.MoveFirst();

        UpdateButtonStates();

        result = true;

        return result;
    }

    protected override void FocusGrid() {
        base.FocusGrid();

        // vytvor .. vyber polozku
        PriceListModule module = new PriceListModule(BaseObject.BaseApplication);
        try
        {
            // If the dialog is cancelled, the method returns early; the finally block still
            // disposes the module.
            if (!module.ShowDefaultEditDialog()) return;

            // vloz cislo dokladu z ciselne rady
            string number = SettingsContainer.DatabaseSettings.GetNextNumber(BaseObject.BaseApplication.SQLServer.AgendaConnection, @"tb_Count", @"so_PoplatkyNaVstupy", module.SelectedID);

            // vytvor prazdnou polozku
            FeeItem item = new FeeItem(BaseObject.BaseApplication);
            // The new item is an inner object whose parent comes from BaseObject, which must
            // therefore be a FeeRecordEditor. Its Poplatek_ID is the record chosen in the dialog,
            // and its Popis holds the generated number.
            item.IsInnerObject = true;
            item.Parent_ID = (BaseObject as FeeRecordEditor).Parent_ID;
            item.Poplatek_ID = module.SelectedID;
            item.Popis = number;

            // nahraj polozku
            if (item.Edit())
            {
                // pridej polozku na formular
                if (BaseObject.CreateRowFromObject(item) != null)
                {
                    // The row is added only if Edit returns true; on success the new row is
                    // focused.
                    Grid.FocusRow(item.Id);
                }
                else
                {
                    // Row creation failed, so the error text comes from BaseObject rather than
                    // from the item.
                    BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
                }
            }
        }
        finally
        {
            // Runs on every path, including the early return and any exception.
            module.Dispose();
        }
    }

    protected override void SelectGrid() {
        base.SelectGrid();

        // najdi polozky vzhledem k DataRow, nahraj do DataRow polozek ziskany zaznam
        System.Data.DataRow row = Grid.GetFocusedDataRow();

        FeeItem item = new FeeItem(BaseObject.BaseApplication);
        item.IsInnerObject = true;
        // The item is linked to the focused DataRow before it is loaded by the focused Id.
        item.InnerObjectDataRow = row;

        if (item.Edit(Grid.GetFocusedId()))
        {
            // The row is refreshed only when Edit returns true; otherwise the row keeps its old
            // values.
            BaseObject.FillRowFromObject(item, row);
            Grid.FocusRow(item.Id);
        }
    }

    /// <summary>
    /// Odstraneni pouzitych zdroju.
    /// </summary>
    /// <param name="disposing">Povaha odstraneni.</param>
    protected override void Dispose(bool disposing){
        if (disposing && components != null){ components.Dispose(); }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Metoda je volana konstruktorem, obsahuje inicializaci ovladacich prvku.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelItemList));
        ContentPanel.SuspendLayout();
        SuspendLayout();
        // 
        // PriceLevelItemList
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(565, 262);
        Icon = ((System.Drawing.Icon)(resources.GetObject(@"jm_EditforForm.Icon")));
        Name = @"CenikovyRepalnu_NahledTisku";
        Text = @"CenikovyRepalnu_NahledTisku";
        ContentPanel.ResumeLayout(false);
        ContentPanel.PerformLayout();
        ResumeLayout(false);
    }
}
