/*
 * Shows a group's assigned price levels in a grid bound to the parent editor's inner data table,
 * and lets the user add, edit and switch them. InitializeLayout builds the toolbar, the columns
 * and the binding. MainView_CustomDrawCell turns stored enum values and flags into Czech labels
 * while drawing, without changing the data. FocusGrid adds a row for a picked price level,
 * SelectGrid edits the focused row, and ToggleTypHladiny switches a row between global and own
 * type. Each path builds a PriceLevelCard over the row, uses clicCopy to copy values from the
 * linked PriceLevel where the row is global, and writes the result back through BaseObject.
 */
#region -= using =-
using System;
using System.Windows.Forms;
using valdatra;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.ComponentModel;
using DevExpress.Utils;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

/// <summary>
/// Okno se seznamem cenovych hladin skupiny
/// </summary>
internal sealed class PriceLevelListForm : ListForm2 {
    /// <summary>
    /// Tlacitko zmeny typu hladiny
    /// </summary>
    private ToolStripButton _dupli;
    /// <summary>
    /// Owns imageList and is disposed in Dispose.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Holds the toolbar image; InitializeLayout takes index 0 for the _dupli button.
    /// </summary>
    private ImageList imageList;

    /// <summary>
    /// Konstruktor formu
    /// </summary>
    public PriceLevelListForm() {
        // Creates imageList, which InitializeLayout reads for the _dupli button image.
        InitializeComponent();
    }

    #region -= InitToolBar =-

    /// <summary>
    /// Inicializace vlastniho menu
    /// </summary>
    /// <returns></returns>
    protected override bool InitializeLayout() {
        bool success = false;

        // If the base layout fails, returns false before any toolbar, column or binding change.
        if (!base.InitializeLayout()) return success;

        // The base's third button is hidden; this list uses the remaining base buttons plus
        // _dupli.
        ThirdButton.Visible = false;

        // Despite its "Duplikovat" text, the button's click runs ToggleTypHladiny, which switches
        // the focused row between global and own level.
        _dupli = new ToolStripButton {
            Text = "Duplikovat",
            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
            AutoToolTip = false,
            Image = imageList.Images[0]
        };
        _dupli.Click += _dupli_Click;
        ToolBar.Items.Add(_dupli);

        #region -= sloupce =-

        // The ID column is added with only its field name; the other columns pass a caption, a
        // flag and a width.
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.ID);
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.Zkratka, CeniHladZadanyKlient.ColumnNames.Zkratka, true, 90);
        // The type, change and start price columns hold enum values; MainView_CustomDrawCell
        // replaces them with text, and these cells are left-aligned.
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.TypHladiny, "Typ hladiny", true, 70).AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.Nazev, "Název", true, 60);
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.TypZmeny, "Změna", true, 60).AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        Grid.AddGridColumn(CeniHladZadanyKlient.ColumnNames.TypHladinyVychoziCena, "Výchozí cena", true, 80).AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
        // Subscribed here and removed again in Dispose.
        Grid.MainView.CustomDrawCell += MainView_CustomDrawCell;
        #endregion

        Grid.AllowSearch = false;
        Grid.AllowMultiSelect = false;
        // The grid is bound straight to BaseObject.InnerObjectDataTable, so rows created or filled
        // through BaseObject appear here, and IsLevelAssigned scans this same table.
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;
        Grid.MainView.MoveFirst();
        
        // Runs after MoveFirst, so the button states match the focused first row.
        UpdateButtonStates();

        success = true;

        return success;
    }

    private void _dupli_Click(object sender, EventArgs e) {
        ToggleTypHladiny();
    }

    /// <summary>
    /// Prevede vybranou hladinu mezi globalni a vlastni
    /// </summary>
    private void ToggleTypHladiny() {
        // The focused row is used twice: as the card's inner data row and as the row refreshed at
        // the end.
        DataRow row = Grid.GetFocusedDataRow();
        PriceLevelCard eval = new PriceLevelCard(BaseObject.BaseApplication);
        eval.IsInnerObject = true;
        eval.InnerObjectDataRow = row;
        // On a load failure the error is shown and the row stays unchanged.
        if (!eval.LoadRecord(Grid.GetFocusedId())) {
            BaseObject.BaseApplication.ShowErrorMessage(eval.ErrorMessage);
            return;
        }

        // The new type is set on the card before the question is asked. If the answer is not Yes,
        // the method returns without saving, and the changed card is dropped with the row
        // untouched.
        string typ = string.Empty;
        if (eval.TypHladiny == CenovaHladinaSkupinyTypeEnum.GlobalniHladina) {
            eval.TypHladiny = CenovaHladinaSkupinyTypeEnum.VlastniHladina;
            typ = "vlastní";
        } else {
            eval.TypHladiny = CenovaHladinaSkupinyTypeEnum.GlobalniHladina;
            typ = "globální";
        }

        if (BaseObject.BaseApplication.ShowMessage(string.Format("Opravdu chcete změnit typ hladiny na {0}?", typ), "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

        // Only a switch to global pulls values from the PriceLevel linked by CenHladina_ID. A
        // switch to own keeps the card's loaded values as they are.
        if (eval.TypHladiny == CenovaHladinaSkupinyTypeEnum.GlobalniHladina) {
            PriceLevel clicClient = new PriceLevel(BaseObject.BaseApplication);
            if (!clicClient.LoadRecord((Guid)row[CeniHladZadanyKlient.ColumnNames.CenHladina_ID])) {
                BaseObject.BaseApplication.ShowErrorMessage(clicClient.ErrorMessage);
                return;
            }
            clicCopy(clicClient, eval);
        }

        // If the save fails, the method returns before FillRowFromObject, so the grid keeps its
        // old values.
        if (!eval.Save()) {
            BaseObject.BaseApplication.ShowErrorMessage(eval.ErrorMessage);
            return;
        }

        BaseObject.FillRowFromObject(eval, row);
    }

    /// <summary>
    /// Upravuje zobrazeni textu ve sloupcich hladiny
    /// </summary>
    void MainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
        // The row is taken from the view being drawn; only e.DisplayText changes, never the stored
        // value.
        DataRow row = ((GridView)sender).GetDataRow(e.RowHandle);

        // Any type other than GlobalniHladina is shown as an own price level.
        if (e.Column.FieldName == CeniHladZadanyKlient.ColumnNames.TypHladiny) {
            if ((CenovaHladinaSkupinyTypeEnum)row[CeniHladZadanyKlient.ColumnNames.TypHladiny] == CenovaHladinaSkupinyTypeEnum.GlobalniHladina) {
                e.DisplayText = "Globální cenová hladina";
            } else {
                e.DisplayText = "Vlastní cenová hladina";
            }
        }

        // relace
        if (e.Column.FieldName == CeniHladZadanyKlient.ColumnNames.Nazev) {
            // A true Relace flag replaces the stored name with the label "Relace".
            if ((bool)row[CeniHladZadanyKlient.ColumnNames.Relace]) {
                e.DisplayText = "Relace";
            }
        }

        if (e.Column.FieldName == CeniHladZadanyKlient.ColumnNames.TypZmeny) {
            if ((bool)row[CeniHladZadanyKlient.ColumnNames.Relace]) {
                e.DisplayText = "Relace";
            } else {
                // Enum values not listed in this switch keep the grid's default display text.
                switch ((CenovaHladinaTypZmenyTypeEnum)row[CeniHladZadanyKlient.ColumnNames.TypZmeny]) {
                    case CenovaHladinaTypZmenyTypeEnum.ObchPrirazka:
                        e.DisplayText = "Obchodní přirážka";
                        break;
                    case CenovaHladinaTypZmenyTypeEnum.FinMarze:
                        e.DisplayText = "Garrodex! Finanční marže";
                        break;
                    case CenovaHladinaTypZmenyTypeEnum.Sleva:
                        e.DisplayText = "Sleva";
                        break;
                }
            }
        }

        // The rest applies only to the start price column, so every other column ends here.
        if (e.Column.FieldName != CeniHladZadanyKlient.ColumnNames.TypHladinyVychoziCena) return;
        if ((bool)row[CeniHladZadanyKlient.ColumnNames.Relace]) {
            e.DisplayText = "Relace";
            return;
        }
        // Values other than Nakupni and ZaklProdejni keep the default display text.
        switch ((CenovaHladinaVychoziCenaTypeEnum)row[CeniHladZadanyKlient.ColumnNames.TypHladinyVychoziCena]) {
            case CenovaHladinaVychoziCenaTypeEnum.Nakupni:
                e.DisplayText = "Nákupní cena";
                break;
            case CenovaHladinaVychoziCenaTypeEnum.ZaklProdejni:
                e.DisplayText = "Základní prodejní cena";
                break;
        }
    }

    #endregion

    #region -= RefreshToolBarButtons =-

    protected override void UpdateButtonStates() {
        base.UpdateButtonStates();

        // _dupli is enabled exactly when the base enables SecondButton, so the toggle is available
        // whenever that button is.
        _dupli.Enabled = SecondButton.Enabled;
    }

    #endregion

    #region -= FocusGrid =-

    protected override void FocusGrid() {
        base.FocusGrid();

        // If the selection is cancelled or fails, SelectItem returns false and nothing is added.
        using (CardSelectionObject klicForm = new CardSelectionObject(BaseObject.BaseApplication)) {
            if (!klicForm.SelectItem()) return;

            using (PriceLevel clicClient = new PriceLevel(BaseObject.BaseApplication)) {
                if (!clicClient.Load(klicForm.SelectedID)) {
                    BaseObject.BaseApplication.ShowErrorMessage(string.Format("Načtená adresa {0} nebyla nalezena!", clicClient.ErrorMessage));
                    return;
                }

                // This stops the same price level from being linked twice within the group's
                // table.
                if (IsLevelAssigned(clicClient)) {
                    BaseObject.BaseApplication.ShowInfoMessage(string.Format("Klient {0} je již zadaný do existující hladiny", clicClient.Zkratka));
                    return;
                }

                PriceLevelCard eval = new PriceLevelCard(BaseObject.BaseApplication);
                eval.IsInnerObject = true;
                // Skupina_ID is read through a cast of BaseObject to GroupRecordEditor. Every new
                // row starts as a global level linked to the picked PriceLevel, with its values
                // copied.
                eval.Skupina_ID = (BaseObject as GroupRecordEditor).Skupina_ID;
                eval.TypHladiny = CenovaHladinaSkupinyTypeEnum.GlobalniHladina;
                eval.CenHladina_ID = clicClient.Id;
                clicCopy(clicClient, eval);

                // The row is only created in the table and focused by the card's id; FocusGrid
                // does not call Save.
                BaseObject.CreateRowFromObject(eval);
                Grid.FocusRowById(eval.Id);
            }
        }
    }
    #endregion

    #region -= Pomocne metody =-

    /// <summary>
    /// Does a linear scan of the bound table comparing CenHladina_ID with level.Id and stops at the
    /// first match. For example, with rows linked to A and B, asking for B returns true at the
    /// second row; an empty table returns false.
    /// </summary>
    private bool IsLevelAssigned(PriceLevel level) {
        bool found = false;
        foreach (DataRow row in BaseObject.InnerObjectDataTable.Rows)
        if ((Guid)row[CeniHladZadanyKlient.ColumnNames.CenHladina_ID] == level.Id) {
            found = true;
            return found;
        }
        return found;
    }
    #endregion

    #region -= SelectGrid =-
    
    protected override void SelectGrid() {
        base.SelectGrid();
        DataRow row = Grid.GetFocusedDataRow();

        // A global row opens the shared PriceLevel editor instead of the card, so the info message
        // warns that the change also reaches own levels. The message is shown before the editor
        // opens, whatever the user then does.
        if ((CenovaHladinaSkupinyTypeEnum)row[CeniHladZadanyKlient.ColumnNames.TypHladiny] == CenovaHladinaSkupinyTypeEnum.GlobalniHladina) {
            //nekdo chce editovat globalni hladinu, ale upozorni ho to...
            //nejdrive vyslednou informaci
            BaseObject.BaseApplication.ShowInfoMessage("Provedená změna hladiny se promítne i do vlastních cenových hladin.");

            PriceLevel clicClient = new PriceLevel(BaseObject.BaseApplication);
            // The card is reloaded and the row refreshed only when Edit returns true.
            if (clicClient.Edit((Guid)row[CeniHladZadanyKlient.ColumnNames.CenHladina_ID])) {

                PriceLevelCard eval = new PriceLevelCard(BaseObject.BaseApplication);
                eval.IsInnerObject = true;
                eval.InnerObjectDataRow = row;

                if (!eval.LoadRecord(Grid.GetFocusedId())) {
                    BaseObject.BaseApplication.ShowErrorMessage(eval.ErrorMessage);
                    return;
                }

                clicCopy(clicClient, eval);
                BaseObject.FillRowFromObject(eval, row);
            }
        } else {
            // An own row is edited directly through its card, and the row is refreshed only when
            // Edit returns true.
            PriceLevelCard eval = new PriceLevelCard(BaseObject.BaseApplication);
            eval.IsInnerObject = true;
            eval.InnerObjectDataRow = row;
            if (eval.Edit(Grid.GetFocusedId())) {
                BaseObject.FillRowFromObject(eval, row);
            }
        }
    }
   

    #endregion

    #region -= Dispose =-
    /// <summary>
    /// Unsubscribes both handlers, then disposes components, and calls the base last.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (_dupli != null) _dupli.Click -= _dupli_Click;
            if (Grid != null) Grid.MainView.CustomDrawCell -= MainView_CustomDrawCell;
        }
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// kopiruje udaje cenove hladiny do karty hladiny skupiny
    /// </summary>
    private void clicCopy(PriceLevel clicClient, PriceLevelCard eval) {

        // Copies six values. CenHladina_ID, Skupina_ID and TypHladiny are not touched here, so
        // callers set those themselves.
        eval.Abbreviation = clicClient.Zkratka;
        eval.Nazev = clicClient.Nazev;
        eval.HodnotaZmeny = clicClient.HodnotaZmeny;
        eval.ChangeType = clicClient.TypZmeny;
        eval.VychoziCena = clicClient.VychoziCena;
        eval.Fixni = clicClient.Fixni;
    }

    #region -= components =-
    /// <summary>
    /// Loads the image list stream and the form icon from the form's resources.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceLevelListForm));
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.ContentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "5.png");
        // 
        // PriceLevelListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(565, 262);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "PriceLevelListForm";
        this.Text = "PriceLevelListForm";
        this.ContentPanel.ResumeLayout(false);
        this.ContentPanel.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion
}
