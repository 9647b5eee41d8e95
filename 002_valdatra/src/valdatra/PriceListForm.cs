/*
 * Drives a price-list window built on BaseDetailForm. ConfigureGrid adds the menu entries, plugin
 * items and grid columns, and each click handler leads to a mass change, a report for one row,
 * import, export, a plugin or printing. Add, edit and copy each open a PriceListItem and then
 * refresh the list and select the affected id. Delete goes through PriceListItem for each selected
 * id. Printing takes two steps that share the printSettings field: PrintList loads the settings
 * and starts PrintReport, and BuildPrintData later passes them to PriceListReportBuilder.
 * BaseObject is used as a PriceListModule throughout; its current user, company and global
 * settings decide which menu items and columns appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Font = System.Drawing.Font;


using DevExpress.XtraReports.UI;

using FlexCel.Report;
using DevExpress.LookAndFeel;



namespace valdatra
{
    /// <summary>
    /// Represents the PriceListForm class
    /// </summary>
    internal sealed class PriceListForm : BaseDetailForm
    {
        #region Private Members

        /// <summary>
        /// Replaced on every PrintList call and read by BuildPrintData. It stays null until the
        /// first print, and Dispose releases it only when it is set.
        /// </summary>
        private PriceListPrintSettings printSettings;
        private IContainer components;

		/// <summary>
		/// These menu items are created when the field is initialised, so they exist before
		/// ConfigureGrid sets their text and handlers and adds them to the drop-downs.
		/// </summary>
		private ToolStripMenuItem textChangeMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem repriceMenuItem = new ToolStripMenuItem();
        private ToolStripMenuItem printListMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem listActionMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem webListMenuItem = new ToolStripMenuItem();
		private ToolStripMenuItem priceReportMenuItem = new ToolStripMenuItem();

		#endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public PriceListForm()
        {
            // Sets only the designer layout, the image keys, the icon and the title. Menus and
            // columns are added later, in ConfigureGrid.
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns false without adding anything if the base grid setup fails. Otherwise it adds
        /// the menu items in a fixed order, hides some of them for read-only users, appends plugin
        /// items, adds columns that depend on VAT status and on purchase-price rights, hooks cell
        /// drawing and sets the initial sort.
        /// </summary>
        protected override bool ConfigureGrid()
        {
            bool bCreated = false;
            if (!base.ConfigureGrid()) return bCreated;
            
            this.FirstActionButton.Text = StringResources.GetString(-1775884845);
			this.SaveButton.Text = StringResources.GetString(-1775884890);
			// The drop-down is made visible because the print-list item added below goes into it.
			this.GroupDropDownButton.Visible = true;

			this.printListMenuItem.Text = StringResources.GetString(-1775886033);
			this.printListMenuItem.Click += new EventHandler(PrintListMenuItem_Click);
			this.GroupDropDownButton.DropDown.Items.Add(printListMenuItem);

			// After this separator, the filter drop-down gets, in order: text change, reprice,
			// price report, another separator, list action and web list.
			ToolStripSeparator sep  = new ToolStripSeparator();
			this.FilterDropDownButton.DropDown.Items.Add(sep);

			this.textChangeMenuItem.Text = StringResources.GetString(-1775884921);
			this.textChangeMenuItem.Click += new EventHandler(TextChangeMenuItem_Click);
			this.FilterDropDownButton.DropDown.Items.Add(this.textChangeMenuItem);

			this.repriceMenuItem.Text = StringResources.GetString(-1775885276);
			this.repriceMenuItem.Click += new EventHandler(RepriceMenuItem_Click);
			this.FilterDropDownButton.DropDown.Items.Add(this.repriceMenuItem);

			this.priceReportMenuItem.Text = StringResources.GetString(-1775881448);
			this.priceReportMenuItem.Image = ImageResources.GetBitmapResource31();
			this.priceReportMenuItem.Click += new EventHandler(PriceReportMenuItem_Click);
			this.FilterDropDownButton.DropDown.Items.Add(this.priceReportMenuItem);


			sep = new ToolStripSeparator();
			this.FilterDropDownButton.DropDown.Items.Add(sep);

			this.listActionMenuItem.Text = StringResources.GetString(-1775885077);
			this.listActionMenuItem.Click += new EventHandler(ListActionMenuItem_Click);
			this.FilterDropDownButton.DropDown.Items.Add(this.listActionMenuItem);

			this.webListMenuItem.Text = StringResources.GetString(-1775885118);
			this.webListMenuItem.Click += new EventHandler(WebListMenuItem_Click);
			this.FilterDropDownButton.DropDown.Items.Add(this.webListMenuItem);

			// The code relies on BaseObject being a PriceListModule. The as cast gives null for
			// any other type, and the next line would then throw.
			PriceListModule currentValdaTraObject = this.BaseObject as PriceListModule;

			// Only the ReadOnly value of Cenik_AR hides anything. Every other access level leaves
			// the web-list item visible.
			switch (currentValdaTraObject.BaseApplication.CurrentUser.Cenik_AR)
			{
				case AccessRightsEnum.ReadOnly:
					this.webListMenuItem.Visible = false;
					break;
			}

			// A read-only user also loses text change and reprice, but keeps print list, price
			// report and list action.
			switch (currentValdaTraObject.BaseApplication.CurrentUser.Cenik_AR)
			{
				case AccessRightsEnum.ReadOnly:
					this.textChangeMenuItem.Visible = false;
					this.repriceMenuItem.Visible = false;
					break;
			}

			#region PluginManager - Načítání pluginů pro toto okno


			// The plugin table is keyed by the lower-cased ListObjectName. With no entry, neither
			// the extra separator nor any plugin item is added.
			if (currentValdaTraObject.BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey(currentValdaTraObject.ListObjectName.ToLower()))
			{
				ToolStripSeparator separator = null;
				separator = new System.Windows.Forms.ToolStripSeparator();
				this.FilterDropDownButton.DropDown.Items.Add(separator);

				string pluginParameter = currentValdaTraObject.BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[currentValdaTraObject.ListObjectName.ToLower()];

				// The plugin setting holds one plugin per line, with tab-separated fields. For
				// example, the line "7\tExport" gives a Name formatted from "7", the Text "Export"
				// and the Tag "7\tExport". Each line needs at least one tab so that plugin[1]
				// exists.
				string[] panes = pluginParameter.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);

				ToolStripMenuItem newPlugin = null;
				string[] plugin;

				foreach (string pane in panes)
				{
					plugin = pane.Split(new String[] { "\t" }, StringSplitOptions.None);

					newPlugin = new System.Windows.Forms.ToolStripMenuItem();
					newPlugin.Name = string.Format(StringResources.GetString(-1775799290), plugin[0]);
					newPlugin.Text = plugin[1];
					// The whole line is stored in Tag, and PluginMenuItem_Click passes it
					// unchanged to RunPlugin.
					newPlugin.Tag = pane;


					newPlugin.Click += new System.EventHandler(PluginMenuItem_Click);
					this.FilterDropDownButton.DropDown.Items.Add(newPlugin);
				}
			}


			#endregion

            // Purchase-price rights decide whether the column added further down at the bNakupni
            // check appears.
            bool bNakupni = currentValdaTraObject.BaseApplication.CurrentUser.AllowNakupniCena;

            // Columns appear in the order they are added here. A company that is a VAT payer gets
            // three extra columns, and two headers gain an extra fragment. A user with
            // purchase-price rights gets one more column.
            this.groupGridController.InitColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775804206), true, 300);
            this.groupGridController.InitColumn(StringResources.GetString(-1775773030), StringResources.GetString(-1775885123), false, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775773041), StringResources.GetString(-1775885137), false, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772304), StringResources.GetString(-1775885167), false, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775796694), StringResources.GetString(-1775796694), true, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772315), StringResources.GetString(-1775885181), false, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772332), StringResources.GetString(-1775884429), false, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772345), StringResources.GetString(-1775884445), false, 150);

            // The header is formatted from a template that takes an optional fragment (present
            // only for VAT payers) and the home currency symbol.
            this.groupGridController.InitColumn(StringResources.GetString(-1775772237), string.Format(StringResources.GetString(-1775884461), (this.BaseObject.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775884465) : string.Empty)
                                                                                                , ((PriceListModule)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny
                                                                                                ), true, 150, StringResources.GetString(-1775804292));

            if (this.BaseObject.BaseApplication.CurrentFirma.PlatceDPH)
                this.groupGridController.InitColumn(StringResources.GetString(-1775772247), string.Format(StringResources.GetString(-1775884482), ((PriceListModule)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 150, StringResources.GetString(-1775804292));

            this.groupGridController.InitColumn(StringResources.GetString(-1775772362), StringResources.GetString(-1775778238), true, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775816740), StringResources.GetString(-1775816740), false, 150);
            if (bNakupni)
                this.groupGridController.InitColumn(StringResources.GetString(-1775772198), string.Format(StringResources.GetString(-1775884503), ((PriceListModule)this.BaseObject).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 150, StringResources.GetString(-1775804292));

            this.groupGridController.InitColumn(StringResources.GetString(-1775772356), StringResources.GetString(-1775778193), true, 150);
            this.groupGridController.InitColumn(StringResources.GetString(-1775796708), StringResources.GetString(-1775884530), true, 100);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772372), StringResources.GetString(-1775884317), true, 20);
            this.groupGridController.InitColumn(StringResources.GetString(-1775772387), StringResources.GetString(-1775879814), true, 150, StringResources.GetString(-1775804292));

            if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH)
                this.groupGridController.InitColumn(StringResources.GetString(-1775772191), StringResources.GetString(-1775884309), true, 80, StringResources.GetString(-1775804292));

            this.groupGridController.InitColumn(StringResources.GetString(-1775772172), StringResources.GetString(-1775880469), false, 150);
            this.groupGridController.InitNumericColumn(StringResources.GetString(-1775772273), StringResources.GetString(-1775884321), false, 115);
            this.groupGridController.InitNumericColumn(StringResources.GetString(-1775772563), string.Format(StringResources.GetString(-1775884366), (BaseObject.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775884465) : string.Empty)), false, 150);

            if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH)
                this.groupGridController.InitNumericColumn(StringResources.GetString(-1775884395), StringResources.GetString(-1775884688), false, 150);

            // Přidání do událostí zobrazování řádku
            this.groupGridController.MainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
            // The initial ascending sort uses the same column key as the first column added above.
            this.SetSortColumn(StringResources.GetString(-1775796994), DevExpress.Data.ColumnSortOrder.Ascending);

            bCreated = true;
            return bCreated;
        }
        /// <summary>
        /// Ties the price-report item to the Save button, so both follow whatever enabled state the
        /// base logic sets.
        /// </summary>
        protected override void UpdateMenuState()
        {
            base.UpdateMenuState();

            this.priceReportMenuItem.Enabled = this.SaveButton.Enabled;
        }

        #endregion

        #region Private Methods
		/// <summary>
		/// Text change and reprice share one routine; only the mass-change type they pass differs.
		/// </summary>
		private void TextChangeMenuItem_Click(object sender, EventArgs e)
		{
			RunMassChange(CenikMassChangesTypeEnum.ZmenaTextovychUdaju);
		}
		private void RepriceMenuItem_Click(object sender, EventArgs e)
		{
			RunMassChange(CenikMassChangesTypeEnum.Preceneni);
		}
		private void PriceReportMenuItem_Click(object sender, EventArgs e)
		{
			ShowPriceReport();
		}

		/// <summary>
		/// Runs only when a row has focus. The focused object is read as a Cenik, and its ID and
		/// Popis go to the report. The report is disposed as soon as LoadInnerObject returns, and
		/// with no focused row only the cursor changes.
		/// </summary>
		private void ShowPriceReport()
		{
			this.Cursor = Cursors.WaitCursor;

			if (this.groupGridController.GetFocusedObject() != null)
			{
				using (PriceListReport report = new PriceListReport(this.BaseObject.BaseApplication, ((Cenik)this.groupGridController.GetFocusedObject()).ID, ((Cenik)this.groupGridController.GetFocusedObject()).Popis, Guid.Empty))
					report.LoadInnerObject();
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the mass-change dialog for the chosen type. If the user confirms, it builds a
		/// report over the selected price lists, shows it in a protocol dialog and then refreshes
		/// the list. If the dialog is cancelled, it returns without refreshing.
		/// </summary>
		private void RunMassChange(CenikMassChangesTypeEnum changeType)
        {
            this.Cursor = Cursors.WaitCursor;
            // The application cancel flag is cleared before the run starts, so a value left over
            // from an earlier operation does not apply here.
            this.BaseObject.BaseApplication.CancelFlag = false;

            using (PriceListMassChange massChange = new PriceListMassChange(((PriceListModule)this.BaseObject).BaseApplication, (PriceListModule)this.BaseObject, this.groupGridController.SelectedCount, changeType))
            {
                massChange.IsInnerObject = true;
                // The dialog object builds its own data row from a one-element array that holds
                // only itself.
                PriceListMassChange[] arr = new PriceListMassChange[] { massChange };
                massChange.InnerObjectDataRow = massChange.CreateDataRow(arr);

                // When Edit returns false, the cursor is restored and nothing is changed or
                // refreshed.
                if (!massChange.Edit(massChange.Id))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                List<Guid> listSelectedCenik_IDs = new List<Guid>();
                // With no selection, an empty id list is passed on. The selection count is also
                // given to the dialog's constructor.
                if (this.groupGridController.SelectedCount > 0)
                    listSelectedCenik_IDs = this.groupGridController.GetSelectedIds();

                System.Text.StringBuilder report;

                // A failure shows the module's ErrorMessage, but the protocol dialog below still
                // opens with whatever report was returned.
                if (!((PriceListModule)BaseObject).BuildMassChangeReport(listSelectedCenik_IDs, massChange, out report))
                    ((PriceListModule)BaseObject).BaseApplication.ShowErrorMessage(((PriceListModule)BaseObject).ErrorMessage);

                using (ProtocolDialog userInfo = new ProtocolDialog(((PriceListModule)BaseObject).BaseApplication))
                {
                    userInfo.EditProtocol(report.ToString());
                }
            }
            // Runs after the mass-change object is disposed, so the grid reloads with the changed
            // data.
            RefreshList();
            this.Cursor = Cursors.Default;
        }

		private void WebListMenuItem_Click(object sender, EventArgs e)
		{
			ShowWebList();
		}

		/// <summary>
		/// The web-list entry goes straight to the base ImportRecords.
		/// </summary>
		private void ShowWebList()
		{
            ImportRecords();
		}

		private void ListActionMenuItem_Click(object sender, EventArgs e)
		{
			RunListAction();
		}
		/// <summary>
		/// The list-action entry goes straight to the base ExportRecords.
		/// </summary>
		private void RunListAction()
		{
            ExportRecords();
		}

		private void PluginMenuItem_Click(object sender, EventArgs e)
		{
			// The sender is the plugin item created in ConfigureGrid, and its Tag holds the full
			// tab-separated plugin line.
			ToolStripItem sItem = sender as ToolStripItem;
			this.RunPlugin(sItem.Tag.ToString());
		}


		/// <summary>
		/// The base AddRecord runs first. The new item then gets the current group and sheet before
		/// its editor opens, and the list is refreshed and the new id selected only when Edit
		/// returns true.
		/// </summary>
		protected override void AddRecord()
        {
            this.Cursor = Cursors.WaitCursor;
            base.AddRecord();
            using (PriceListItem priceListItem = new PriceListItem(((PriceListModule)this.BaseObject).BaseApplication))
            {
                priceListItem.Group_ID = BaseObject.GetCurrentGroupId(true);
                priceListItem.Sheet_ID = BaseObject.GetCurrentSheetId();

                if (priceListItem.Edit()) this.RefreshAndSelect(priceListItem.Id);
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Edits the id selected in the main grid. The refresh and selection happen only when Edit
        /// reports success.
        /// </summary>
        protected override void EditRecord()
        {
            this.Cursor = Cursors.WaitCursor;

            base.EditRecord();
            using (PriceListItem priceListItem = new PriceListItem(((PriceListModule)this.BaseObject).BaseApplication))
            {
                if (priceListItem.Edit(this.BaseObject.GetMainGridSelectedId()))
                    this.RefreshAndSelect(priceListItem.Id);
            }

            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Create takes the selected id as the source for the copy. A successful copy is refreshed
        /// and selected by its new id.
        /// </summary>
        protected override void CopyRecord()
        {
            this.Cursor = Cursors.WaitCursor;

            base.CopyRecord();
            using (PriceListItem priceListItem = new PriceListItem(((PriceListModule)BaseObject).BaseApplication))
            {
                if (priceListItem.Create(BaseObject.GetMainGridSelectedId()))
                    RefreshAndSelect(priceListItem.Id);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// The wait cursor covers the base PrepareDelete call and is restored on both return paths.
        /// </summary>
        protected override bool PrepareDelete()
        {
            bool bCreated = false;

            this.Cursor = Cursors.WaitCursor;

            if (!base.PrepareDelete())
            {
                this.Cursor = Cursors.Default;
                return bCreated;
            }

            this.Cursor = Cursors.Default;

            return bCreated;
        }

        /// <summary>
        /// Deletes the ids one by one and stops at the first failure. For example, with ids A, B
        /// and C where B fails: A is deleted, someItemsChanged becomes true, C is never tried, the
        /// error is shown and false is returned.
        /// </summary>
        protected override bool DeleteSelected(List<Guid> selectedIDs, out bool someItemsChanged)
        {
            bool bRetVali = false;
            someItemsChanged = false;

            // When the base check fails, nothing is deleted and someItemsChanged stays false.
            if (!base.DeleteSelected(selectedIDs, out someItemsChanged))
                return bRetVali;


            PriceListItem priceListItem;
            bool bErrVali = false;
            string errVal = string.Empty;

            foreach (Guid Ceniky_ID in selectedIDs)
            {
                using (priceListItem = new PriceListItem(((PriceListModule)this.BaseObject).BaseApplication))
                {
                    if (!priceListItem.Delete(Ceniky_ID, false))
                    {
                        bErrVali = true;
                        errVal = priceListItem.ErrorMessage;
                        break;
                    }
                }

                // This point is reached only after a successful delete, because a failure breaks
                // out of the loop first.
                someItemsChanged = true;
            }


            // The message is filled in with the ErrorMessage of the item that failed.
            if (bErrVali)
            {
                ((PriceListModule)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775798614), errVal));
            }
            else
                bRetVali = true;

            return bRetVali;
        }

        #endregion
        #region Práce s okenním systémem

        private void PrintListMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintList();
        }

        private void PrintList()
        {
            // PrintReport settings are kept in a field because BuildPrintData, called later from PrintReport,
            // passes them to the report builder. A cancelled settings dialog aborts printing.
            printSettings = new PriceListPrintSettings(((PriceListModule)BaseObject).BaseApplication);
            if (!printSettings.LoadAsInnerObject())
                return;

            // The list report is started with list as the source; the settings just loaded reach
            // the builder through the field.
            this.PrintReport(PrintReportTypeEnum.SeznamCeniku
                            , PrintSourceTypeEnum.List
                            , true
                    );
        }


        /// <summary>
        /// Builds on the base print data. The builder fills dataSource in place, and then one item
        /// row is added per id. A card source builds the tables and collects external documents; a
        /// list source builds the whole report. Any failing row aborts with false.
        /// </summary>
        protected override bool BuildPrintData(ref List<Guid> selectedIDs, PrintSourceTypeEnum sourceType, PrintReportTypeEnum reportType, out DataSet dataSource, out string reportFilePath,
                        PrintSheetTypeEnum sheetType, ref List<Guid> StocksIDs, out ReportMailSettings mailSettings)
        {

            reportFilePath = string.Empty;
            bool bCreated = false;

            if (!base.BuildPrintData(ref selectedIDs, sourceType, reportType, out dataSource, out reportFilePath,
                            sheetType, ref StocksIDs, out mailSettings))
                return bCreated;

            // The record count for mail uses the same table key that is read back from dataSource
            // after the builder runs.
            mailSettings.TableNameForRecordCount = StringResources.GetString(-1775805302);

            DataTable allSourceDataTable;

            // The settings passed here come from the last PrintList call, so they may be null if
            // printing was started some other way.
            using (PriceListReportBuilder reportBuilder = new PriceListReportBuilder(this.BaseObject.BaseApplication, sourceType, dataSource, this.printSettings))
            {
                if (sourceType == PrintSourceTypeEnum.Card)
                {
                    reportBuilder.FillReportExternDocumentsList = true;
                    reportBuilder.BuildReportTables();
                }
                else
                {
                    reportBuilder.BuildReport();
                }

                allSourceDataTable = dataSource.Tables[StringResources.GetString(-1775805302)];


                // When groups and sheets are supported, list printing adds one row per item and
                // per sheet id from GetGroupRecordIds. Otherwise each selected id is added once, with an
                // empty second id.
                if (this.BaseObject.SupportGroupsAndSheets && sourceType == PrintSourceTypeEnum.List)
                {
                    // Each row of this table supplies its own Guid column as the second id, paired
                    // with every id that GetGroupRecordIds returns for that row.
                    foreach (DataRow dweCardItemRow in dataSource.Tables[StringResources.GetString(-1775797925)].Rows)
                    {
                        foreach (Guid seznam_skladID in GetGroupRecordIds(dweCardItemRow, dataSource, StringResources.GetString(-1775805302), sheetType))
                        {
                            // The base call has already assigned mailSettings, so an early false
                            // return still leaves every out parameter set.
                            if (!reportBuilder.AddItemRow(allSourceDataTable, seznam_skladID, (Guid)dweCardItemRow[StringResources.GetString(-1775816048)], ref reportFilePath))
                                return false;
                        }
                    }
                }
                else
                {
                    foreach (Guid seznam_skladID in selectedIDs)
                    {
                        if (!reportBuilder.AddItemRow(allSourceDataTable, seznam_skladID, Guid.Empty, ref reportFilePath))
                            return false;
                    }
                }

                // The attachment base name comes from the builder, the recipient address is
                // cleared, and the builder's external-document list is copied into a new list.
                mailSettings.BaseNameForEmailAttach = reportBuilder.BaseNameForEmailAttach;
                mailSettings.ReportEmailAdress = string.Empty;
                mailSettings.ReportExternDocumentsList = reportBuilder.ReportExternDocumentsList.ToList();
            }

            bCreated = true;
            return bCreated;
        }

        /// <summary>
        /// When disposing, removes the click handlers added in ConfigureGrid, releases the print
        /// settings and components, and then calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FilterDropDownButton != null && FilterDropDownButton.DropDown.Items != null)
                {
                    foreach (ToolStripItem item in FilterDropDownButton.DropDown.Items)
                    {
                        // Plugin items are recognised by a resource-given name prefix, and only
                        // those lose the plugin click handler.
                        if (item.Name.StartsWith(StringResources.GetString(-1775797802)))
                            item.Click -= new EventHandler(this.PluginMenuItem_Click);
                    }
                }


                if (textChangeMenuItem != null) textChangeMenuItem.Click -= new EventHandler(this.TextChangeMenuItem_Click);
                if (repriceMenuItem != null) repriceMenuItem.Click -= new EventHandler(this.RepriceMenuItem_Click);
                if (priceReportMenuItem != null) priceReportMenuItem.Click -= new EventHandler(this.PriceReportMenuItem_Click);
                if (printListMenuItem != null) printListMenuItem.Click -= new EventHandler(this.PrintListMenuItem_Click);

                // Set only after a print has run. Earlier PrintList calls replace the field rather
                // than keep it.
                if (printSettings != null) printSettings.Dispose();
            }

            if (disposing && components != null)
                components.Dispose();

            // The base form is disposed last, after this form's own items and settings are
            // released.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceListForm));
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGridController
            // 
            this.groupGridController.Size = new System.Drawing.Size(618, 215);
            // 
            // contentPanel
            // 
            this.contentPanel.Location = new System.Drawing.Point(618, 25);
            this.contentPanel.Size = new System.Drawing.Size(242, 402);
            // 
            // summaryPanel
            // 
            this.summaryPanel.Size = new System.Drawing.Size(618, 24);
            // 
            // toolbarImageList
            // 
            this.toolbarImageList.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.GetString(-1775797800))));
            this.toolbarImageList.Images.SetKeyName(0, StringResources.GetString(-1775797827));
            this.toolbarImageList.Images.SetKeyName(1, StringResources.GetString(-1775797843));
            this.toolbarImageList.Images.SetKeyName(2, StringResources.GetString(-1775797864));
            this.toolbarImageList.Images.SetKeyName(3, StringResources.GetString(-1775798155));
            this.toolbarImageList.Images.SetKeyName(4, StringResources.GetString(-1775798175));
            this.toolbarImageList.Images.SetKeyName(5, StringResources.GetString(-1775798179));
            this.toolbarImageList.Images.SetKeyName(6, StringResources.GetString(-1775798217));
            this.toolbarImageList.Images.SetKeyName(7, StringResources.GetString(-1775798239));
            this.toolbarImageList.Images.SetKeyName(8, StringResources.GetString(-1775798241));
            this.toolbarImageList.Images.SetKeyName(9, StringResources.GetString(-1775798263));
            this.toolbarImageList.Images.SetKeyName(10, StringResources.GetString(-1775798047));
            this.toolbarImageList.Images.SetKeyName(11, StringResources.GetString(-1775798056));
            this.toolbarImageList.Images.SetKeyName(12, StringResources.GetString(-1775798093));
            this.toolbarImageList.Images.SetKeyName(13, StringResources.GetString(-1775798104));
            this.toolbarImageList.Images.SetKeyName(14, StringResources.GetString(-1775798143));
            // 
            // mainTabControl
            // 
            this.mainTabControl.Size = new System.Drawing.Size(618, 108);
            // 
            // PriceListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1065, 467);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
            this.Name = StringResources.GetString(-1775884719);
            this.Text = StringResources.GetString(-1775884719);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
