/*
 * Keeps the line items of a commercial document in a grid-backed list and edits them. It adds
 * catalog and typed items, moves and renumbers them, passes quantity changes and deletions down to
 * child rows, and applies bulk price, discount, VAT and text changes. Each item lives both as an
 * OfferItem stored in a row column and as that row's shown values, so every change sets the
 * object, usually saves it, and copies it back with FillRowFromObject. Row order rests on an int
 * column whose value is mirrored into each OfferItem's Poradi, and the move methods expect those
 * values to run 1..N in grid order. Changes raise itemsChanged, whose handler registered in the
 * constructor refreshes the summary of the DocumentItemsTab opened by ShowEditDialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Text;
using System.Linq;

namespace valdatra
{
    /// <summary>
    /// Holds the edit tab reference and the current document, which supplies currency settings,
    /// item building and error messages for the methods below.
    /// </summary>
    internal sealed class DocumentItemsEditor : DataObjectList
    {
        #region Constructors

        /// <summary>
        /// Stores the application, source objects, list name, location and owning document, then
        /// registers HandleItemsChanged, so the direct itemsChanged.Invoke calls further down reach
        /// a handler that refreshes the edit tab.
        /// </summary>
        public DocumentItemsEditor(MainApplication _baseApplication, object[] _innerObject, string _listObjectName, DBObjectLocationEnum _listObjectLocation, CommercialDocument _currentBaseDoklad)
        {
            this.BaseApplication = _baseApplication;
            this.InnerObject = _innerObject;
            this.ListObjectName = _listObjectName;
            this.ListObjectLocation = _listObjectLocation;
            this.CurrentBaseDoklad = _currentBaseDoklad;

            // Defaults
            this.ShowInfoStatusStrip = true;

            SubscribeItemsChanged(new EventHandler(HandleItemsChanged));
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Adds a handler without a lock: it reads the current delegate, builds the combined one
        /// and swaps it in with CompareExchange only if the field still holds what was read; if
        /// another thread changed it meanwhile, the loop retries with the new value, so no
        /// concurrent subscription is lost.
        /// </summary>
        public void SubscribeItemsChanged(EventHandler handler)
        {
            EventHandler current;
            EventHandler combined;
            do
            {
                current = itemsChanged;
                combined = (EventHandler)Delegate.Combine(current, handler);
            } while (System.Threading.Interlocked.CompareExchange(ref itemsChanged, combined, current) != current);
        }

        /// <summary>
        /// Same compare-and-swap loop as SubscribeItemsChanged but with Delegate.Remove; removing a
        /// handler that is not subscribed leaves the invocation list as it was.
        /// </summary>
        public void UnsubscribeItemsChanged(EventHandler handler)
        {
            EventHandler current;
            EventHandler reduced;
            do
            {
                current = itemsChanged;
                reduced = (EventHandler)Delegate.Remove(current, handler);
            } while (System.Threading.Interlocked.CompareExchange(ref itemsChanged, reduced, current) != current);
        }

        #endregion Events

        #region Variables

        /// <summary>
        /// Created by ShowEditDialog and released only in ReleaseManagedResources;
        /// RefreshEditDialog and CloseEditDialog check it for null, while ActivateEditDialog
        /// expects it to be set.
        /// </summary>
        private DocumentItemsTab editTab;

        #endregion Variables

        #region Properties

        // Public properties
        public CommercialDocument CurrentBaseDoklad
        {
            get
            {
                return currentBaseDoklad;
            }

            set
            {
                currentBaseDoklad = value;
            }
        }

        /// <summary>
        /// Raised after items are moved, added or bulk-changed; it is changed only through the two
        /// compare-and-swap methods above.
        /// </summary>
        private EventHandler itemsChanged;
        private CommercialDocument currentBaseDoklad;

        public bool HasItems
        {
            get
            {
                // Counts rows of the underlying data table rather than grid rows, so a row the
                // grid hides still counts.
                return this.InnerObjectDataTable.Rows.Count > 0; ;
            }
        }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// A new tab is built on every call and replaces any earlier reference; the result is true
        /// only when the child form closes with DialogResult.OK.
        /// </summary>
        public bool ShowEditDialog(Control parent)
        {
            editTab = new DocumentItemsTab();
            return ShowAsChildForm(editTab, parent, this) == DialogResult.OK;
        }

        public void CloseEditDialog()
        {
            // Only closes the tab; the reference stays, so RefreshEditDialog keeps reaching it
            // until dispose.
            if (editTab != null)
            {
                editTab.Close();
            }
        }
        #endregion Public Methods

        #region Overrides
        /// <summary>
        /// Adds nothing to the base class; the add methods here call it to put a new OfferItem into
        /// a row.
        /// </summary>
        public override DataRow CreateRowFromObject(object _sourceInnerObject)
        {
            DataRow row = base.CreateRowFromObject(_sourceInnerObject);

            return row;
        }
        /// <summary>
        /// Delegates to the base class; used after each change here to copy the OfferItem's current
        /// values back into its existing row.
        /// </summary>
        public override void FillRowFromObject(object _sourceInnerObject, DataRow _row)
        {
            base.FillRowFromObject(_sourceInnerObject, _row);
        }
        #endregion Overrides

        /// <summary>
        /// With no rows MaxPosition is 0, so the first item gets position 1; with positions 1, 3
        /// and 7 the next is 8.
        /// </summary>
        public int NextPosition()
        {
            return MaxPosition() + 1;
        }

        /// <summary>
        /// Scans every row of the grid's data source table, not only visible ones, for the largest
        /// ordering value; values of 0 or below never lift the result above its starting 0.
        /// </summary>
        public int MaxPosition()
        {
            int maxPosition = 0; DataRow row = null;

            foreach (DataRow dataRow in ((DataTable)this.MainGrid.GridControl.DataSource).Rows)
            {
                row = dataRow;

                if (!((int)row[StringResources.GetString(-1776080744)] > maxPosition))
                    continue;

                maxPosition = (int)row[StringResources.GetString(-1776080744)];
            }

            return maxPosition;
        }

        /// <summary>
        /// Counts rows after the focused one: with 5 rows and focus on handle 1 the result is (5 -
        /// 1) - 1 = 3; an empty grid gives 0.
        /// </summary>
        public int RowsBelowFocused()
        {
            if (this.MainGrid.GridView.RowCount <= 0)
                return 0;

            return (this.MainGrid.GridView.RowCount - 1) - this.MainGrid.GridView.FocusedRowHandle;
        }

        /// <summary>
        /// Always moves up, one swap per step. The add methods use it to pull a newly appended row
        /// back up to just below the row that had focus: with 5 rows and focus on handle 1,
        /// RowsBelowFocused gives 3, and a new row landing last at handle 5 moves up three times to
        /// handle 2.
        /// </summary>
        public void MoveFocusedItemBy(int count)
        {
            if (count <= 0)
                return;

            for (int step = 1; step <= count; step++)
                this.MoveFocusedItem(true);
        }

        /// <summary>
        /// Swaps ordering values between the focused row and its grid neighbour above or below, so
        /// it relies on adjacent rows differing by exactly 1 in that column, as RenumberItems and
        /// SetFocusedPosition leave them. The first row cannot move up and the last cannot move
        /// down.
        /// </summary>
        public void MoveFocusedItem(bool up)
        {
            if (up && this.MainGrid.GridView.FocusedRowHandle == 0)
                return;

            if (!up && this.MainGrid.GridView.FocusedRowHandle == this.MainGrid.GridView.RowCount - 1)
                return;

            DataRow focusedRow = this.MainGrid.GetFocusedDataRow();

            int offset = up ? -1 : 1;

            DataRow neighbourRow = this.MainGrid.GridView.GetDataRow(this.MainGrid.GridView.FocusedRowHandle + offset);

            // Each row is edited and committed with AcceptChanges, which ends the edit and marks
            // the row unchanged; the new value is then copied into the row's OfferItem so object
            // and row agree.
            focusedRow.BeginEdit();
            focusedRow[StringResources.GetString(-1776080744)] = (int)focusedRow[StringResources.GetString(-1776080744)] + offset;
            focusedRow.AcceptChanges();
            ((OfferItem)focusedRow[StringResources.GetString(-1775817779)]).Poradi = (int)focusedRow[StringResources.GetString(-1776080744)];

            neighbourRow.BeginEdit();
            // The neighbour moves the opposite way: moving up from 4, the focused row becomes 3
            // and the neighbour that held 3 becomes 4.
            neighbourRow[StringResources.GetString(-1776080744)] = (int)neighbourRow[StringResources.GetString(-1776080744)] + (offset * -1);
            neighbourRow.AcceptChanges();
            ((OfferItem)neighbourRow[StringResources.GetString(-1775817779)]).Poradi = (int)neighbourRow[StringResources.GetString(-1776080744)];

            // Raising itemsChanged refreshes the edit tab through HandleItemsChanged before
            // RaiseChanged is called.
            itemsChanged.Invoke(this, null);

            RaiseChanged();
        }

        /// <summary>
        /// Moves the focused row to a 1-based position and shifts the rows between its old and new
        /// place by one, keeping the values contiguous. Positions outside 1..RowCount, or equal to
        /// the current one, are ignored. Moving down from 2 to 4 in 1..5, rows 3 and 4 become 2 and
        /// 3; moving up from 4 to 2, rows 2 and 3 become 3 and 4.
        /// </summary>
        public void SetFocusedPosition(int position)
        {
            if (position < 1 || position > this.MainGrid.GridView.RowCount)
                return;

            DataRow focusedRow = this.MainGrid.GetFocusedDataRow();
            if ((int)focusedRow[StringResources.GetString(-1776080744)] == position)
                return;

            bool movingDown = false;

            if (position > (int)focusedRow[StringResources.GetString(-1776080744)])
            {
                movingDown = true;
            }

            int oldPosition = (int)focusedRow[StringResources.GetString(-1776080744)];

            focusedRow.BeginEdit();
            focusedRow[StringResources.GetString(-1776080744)] = position;
            focusedRow.AcceptChanges();
            ((OfferItem)focusedRow[StringResources.GetString(-1775817779)]).Poradi = (int)focusedRow[StringResources.GetString(-1776080744)];

            // New values for the other rows are computed and collected by Guid first, then written
            // in a second pass, so the range tests in the first pass see only the old values of
            // those rows.
            Dictionary<Guid, int> newPositions = new Dictionary<Guid, int>();

            DataRow row;

            for (int index = 0; index < this.MainGrid.GridView.RowCount; index++)
            {
                row = this.MainGrid.GridView.GetDataRow(index);
                // The focused row already holds its new value, so it is skipped by Guid, not by
                // position.
                if (((Guid)row[StringResources.GetString(-1775816048)]).Equals((Guid)focusedRow[StringResources.GetString(-1775816048)]))
                    continue;

                int newPosition = 0;
                if (movingDown)
                {
                    // Moving down, only rows after the old position and up to the new one drop by
                    // one.
                    if ((int)row[StringResources.GetString(-1776080744)] > position || (int)row[StringResources.GetString(-1776080744)] <= oldPosition)
                        continue;

                    newPosition = (int)row[StringResources.GetString(-1776080744)] - 1;
                }
                else
                {
                    // Moving up, only rows from the new position up to just before the old one
                    // rise by one.
                    if ((int)row[StringResources.GetString(-1776080744)] < position || (int)row[StringResources.GetString(-1776080744)] >= oldPosition)
                        continue;

                    newPosition = (int)row[StringResources.GetString(-1776080744)] + 1;
                }

                // Dictionary.Add throws if two rows share a Guid.
                newPositions.Add((Guid)row[StringResources.GetString(-1775816048)], newPosition);
            }

            for (int index = 0; index < this.MainGrid.GridView.RowCount; index++)
            {
                row = this.MainGrid.GridView.GetDataRow(index);
                if (newPositions.ContainsKey((Guid)row[StringResources.GetString(-1775816048)]))
                {
                    row.BeginEdit();
                    row[StringResources.GetString(-1776080744)] = newPositions[(Guid)row[StringResources.GetString(-1775816048)]];
                    row.AcceptChanges();
                    ((OfferItem)row[StringResources.GetString(-1775817779)]).Poradi = (int)row[StringResources.GetString(-1776080744)];
                }
            }

            itemsChanged.Invoke(this, null);

            RaiseChanged();
        }


        /// <summary>
        /// Loads the price-list record, lets the document build one or more OfferItems from it,
        /// inserts each below the focused row, then adds the record's accessories by calling
        /// itself. A load or build failure returns false with ErrorMessage set; on success item is
        /// the first built item.
        /// </summary>
        public bool AddCatalogItem(Guid priceListId, decimal quantity, bool askUser, out OfferItem item, out bool cancelled, Guid masterId = new Guid(), bool parentQuantity = false, bool addAccessories = false, decimal accessoryQuantity = 0, bool optional = false, decimal remainingQuantity = 0)
        {
            item = null;
            cancelled = false;

            List<OfferItem> items = new List<OfferItem>();

            using (PriceListItem priceListItem = new PriceListItem(BaseApplication))
            {
                if (!priceListItem.LoadRecord(priceListId))
                {
                    this.ErrorMessage = priceListItem.ErrorMessage;
                    return false;
                }

                bool accessoryAsk;
                decimal itemQuantity = quantity;
                decimal itemRemainingQuantity = remainingQuantity;
                Guid itemMasterId;
                int rowsBelow;
                int position = this.NextPosition();
                // Quantity, position and remaining quantity go in by ref, so the document may
                // change them; the accessory quantities below scale the values as they come back.
                if (!this.CurrentBaseDoklad.AddPriceItem(items, priceListItem, ref itemQuantity, askUser, parentQuantity, out cancelled, ref position, masterId, accessoryQuantity, optional, ref itemRemainingQuantity))
                {
                    this.ErrorMessage = this.CurrentBaseDoklad.ErrorMessage;
                    return false;
                }
                else
                {
                    // A cancel inside the document returns success with item still null and
                    // nothing added.
                    if (cancelled)
                        return true;
                }

                item = items[0];

                // The first item's Master_ID is handed to every accessory as its master id.
                itemMasterId = item.Master_ID;

                foreach (OfferItem newItem in items)
                {
                    // Measured before the row is added; MoveFocusedItemBy then lifts the row by
                    // this count.
                    rowsBelow = this.RowsBelowFocused();

                    this.CreateRowFromObject(newItem);

                    // MoveFocusedItemBy moves whichever row is focused after this SelectRow call.
                    this.MainGrid.SelectRow(newItem.ID);

                    this.MoveFocusedItemBy(rowsBelow);
                }

                // Raised once for the whole batch, before the accessories, each of which raises
                // its own.
                this.itemsChanged.Invoke(this, null);

                // S_PRISLUSENSTVI
                if (addAccessories && priceListItem.Prislusenstvi.Count > 0)
                {
                    foreach (AgendaAccessory accessory in priceListItem.Prislusenstvi)
                    {
                        items.Clear();

                        accessoryAsk = accessory.Dotaz;
                        // Without askUser no accessory asks; with it, each accessory's own Dotaz
                        // flag decides.
                        if (!askUser)
                            accessoryAsk = false;

                        OfferItem accessoryItem;
                        // Accessory quantity is the parent quantity times the accessory's PocetMJ:
                        // 3 units with PocetMJ 2 gives 6, and the remaining quantity scales the
                        // same way; the call may in turn add that accessory's own accessories.
                        if (!this.AddCatalogItem(accessory.Prislusenstvi_ID, (itemQuantity * accessory.PocetMJ), accessoryAsk, out accessoryItem, out cancelled, itemMasterId, parentQuantity, parentQuantity, accessory.PocetMJ, accessory.Volitelna, (itemRemainingQuantity * accessory.PocetMJ)))
                        {
                            this.ErrorMessage = this.CurrentBaseDoklad.ErrorMessage;
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Creates an item of the given type at the next position, either through the item's edit
        /// dialog or by saving it directly, and inserts it below the focused row as AddCatalogItem
        /// does. Adding is refused while a grid search is active. A dialog cancel disposes the item
        /// and returns true with cancelled set; a failed save returns false with the item's
        /// ErrorMessage.
        /// </summary>
        public bool AddItemOfType(ObjRalsalioPopPolozkaTypeEnum itemType, decimal quantity, bool askUser, out OfferItem item, out bool cancelled, string description = "", decimal remainingUnits = 0)
        {
            bool result = false;
            cancelled = false;
            item = null;

            if (!this.CheckSearchNotActive(askUser))
                return result;

            OfferItem newItem = new OfferItem(this.BaseApplication, ListObjectName, StringResources.GetString(-1775969032), CurrentBaseDoklad);

            newItem.IsInnerObject = true;

            // Master Objekt
            newItem.Parent_ID = CurrentBaseDoklad.ID;

            newItem.TypPolozky = itemType;
            newItem.Popis = description;
            newItem.PocetMJ = quantity;
            newItem.RemainingUnits = remainingUnits;
            
            // The position is set before edit or save, so the stored item already carries it.
            newItem.Poradi = this.NextPosition();

            if (askUser)
            {
                // Edit returning false is treated as a user cancel, not as an error.
                if (!newItem.Edit())
                {
                    cancelled = true;
                    result = true;

                    newItem.Dispose();

                    return result;
                }
            }
            else
            {
                if (!newItem.Save())
                {
                    this.ErrorMessage = newItem.ErrorMessage;
                    return result;
                }
            }

            item = newItem;

            int rowsBelow = this.RowsBelowFocused();

            this.CreateRowFromObject(newItem);

            this.MainGrid.SelectRow(newItem.ID);

            this.MoveFocusedItemBy(rowsBelow);

            this.itemsChanged.Invoke(this, null);

            result = true;
            return result;
        }

        /// <summary>
        /// While the grid search is active this returns false and sets ErrorMessage whether or not
        /// the message is shown; showMessage only controls the info box.
        /// </summary>
        public bool CheckSearchNotActive(bool showMessage)
        {
            if (this.MainGrid.SearchIsActive)
            {
                ErrorMessage = StringResources.GetString(-1776047734);
                if (showMessage)
                    this.BaseApplication.ShowInfoMessage(ErrorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes a parent's quantity and remaining units down to its children and their
        /// descendants, depth first; children are the rows the formatted filter selects for this
        /// row's Guid. Each child gets the parent value times its own ratio column: parent 5 with
        /// child ratio 2 gives 10, and a grandchild with ratio 3 then gets 30. Each child is
        /// recalculated, saved and copied to its row before its own children are handled.
        /// </summary>
        public void UpdateChildQuantities(DataRow row, decimal quantity, decimal remainingUnits)
        {
            DataTable table = row.Table;

            string filter = StringResources.GetString(-1776048117);
            Guid id = (Guid)row[StringResources.GetString(-1776076049)];

            // DataTable.Select searches the row's whole table, not the grid view, so children the
            // grid hides are updated too.
            DataRow[] children = table.Select(string.Format(filter, id.ToString()));

            OfferItem item;

            foreach (DataRow child in children)
            {
                item = (OfferItem)child[StringResources.GetString(-1775817779)];
                item.PocetMJ = quantity * (decimal)child[StringResources.GetString(-1776076081)];
                item.RemainingUnits = remainingUnits * (decimal)child[StringResources.GetString(-1776076081)];
                
                item.CalculatePrices();
                item.Save();

                this.FillRowFromObject(item, child);

                this.UpdateChildQuantities(child, item.PocetMJ, item.RemainingUnits);

            }
        }

        /// <summary>
        /// Removes a row after removing, depth first, every row the same filter finds as its child,
        /// so descendants go before their parent. A detached row, which no longer belongs to a
        /// table, returns at once.
        /// </summary>
        public void DeleteItemWithChildren(DataRow row)
        {
            if (row.RowState == DataRowState.Detached)
                return;

            DataTable table = row.Table;


            string filter = StringResources.GetString(-1776048117);
            Guid id = (Guid)row[StringResources.GetString(-1776076049)];

            // Children are gathered before any removal, so the set does not change while the loop
            // recurses.
            DataRow[] children = table.Select(string.Format(filter, id.ToString()));

            foreach (DataRow child in children)
            {
                this.DeleteItemWithChildren(child);
            }

            this.RemoveRow(row);
        }

        /// <summary>
        /// Rewrites the ordering column as 1..N in the current grid order, closing gaps and
        /// duplicates: rows shown with 2, 5 and 9 become 1, 2 and 3. An empty grid is left alone.
        /// The order is fixed by reading all rows before any is written, and each new value is also
        /// copied into the OfferItem's Poradi.
        /// </summary>
        public void RenumberItems()
        {
            if (this.MainGrid.GridView.RowCount <= 0)
                return;

            DataRow row;
            Dictionary<Guid, int> positions = new Dictionary<Guid, int>();

            int position = 1;
            for (int index = 0; index < this.MainGrid.GridView.RowCount; index++)
            {
                row = this.MainGrid.GridView.GetDataRow(index);

                positions.Add((Guid)row[StringResources.GetString(-1775816048)], position);
                position++;
            }

            for (int index = 0; index < this.MainGrid.GridView.RowCount; index++)
            {
                row = this.MainGrid.GridView.GetDataRow(index);
                row.BeginEdit();

                row[StringResources.GetString(-1776080744)] = positions[(Guid)row[StringResources.GetString(-1775816048)]];

                row.AcceptChanges();
                ((OfferItem)row[StringResources.GetString(-1775817779)]).Poradi = (int)row[StringResources.GetString(-1776080744)];
            }
        }

        #region Kurz
        /// <summary>
        /// Raises itemsChanged for outside callers and for the bulk methods below.
        /// </summary>
        public void NotifyItemsChanged()
        {
            itemsChanged.Invoke(this, null);
        }

        /// <summary>
        /// Recalculates every visible item for the document currency. An empty currency code means
        /// domestic currency, so the stored _DM values are copied back. Otherwise the stored _DM
        /// values are converted to the document currency with its rate and amount, rounded to 4
        /// places. A failing item does not stop the loop. It only makes the result false and leaves
        /// the last error in ErrorMessage.
        /// </summary>
        public bool RecalculatePrices()
        {
            OfferItem item;
            int index;

            bool result = false;
            bool domesticCurrency = string.IsNullOrEmpty(this.CurrentBaseDoklad.MenaKod);

            bool hasErrors = false;

            for (index = 0; index < MainGrid.GridView.RowCount; index++)
            {
                DataRow row = MainGrid.GridView.GetDataRow(index);
                item = (OfferItem)row[StringResources.GetString(-1775817779)];

                if (domesticCurrency)
                {
                    item.NakupniCenaBDPH = item.NakupniCenaBDPH_DM;
                    item.ProdejniCenaPredSlevou = item.ProdejniCenaPredSlevou_DM;
                    item.ProdejniCena = item.ProdejniCena_DM;
                }
                else
                {
                    item.NakupniCenaBDPH = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(item.NakupniCenaBDPH_DM, CurrentBaseDoklad.MenaKurz, CurrentBaseDoklad.MenaMnozstvi, 4);
                    item.ProdejniCenaPredSlevou = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(item.ProdejniCenaPredSlevou_DM, CurrentBaseDoklad.MenaKurz, CurrentBaseDoklad.MenaMnozstvi, 4);
                    item.ProdejniCena = SettingsContainer.DatabaseSettings.ConvertFromHomeCurrency(item.ProdejniCena_DM, CurrentBaseDoklad.MenaKurz, CurrentBaseDoklad.MenaMnozstvi, 4);
                }

                // Totals are derived again from the prices just set before the save; the row is
                // refreshed from the item whether or not the save worked.
                item.CalculatePrices();
                if (!item.Save())
                {
                    hasErrors = true;
                    this.ErrorMessage = this.CurrentBaseDoklad.ErrorMessage;
                }

                this.FillRowFromObject(item, row);
            }

            // The tab summary is refreshed once after the loop, not per item.
            this.RefreshEditDialog();

            if (!hasErrors)
                result = true;

            return result;
        }

        /// <summary>
        /// Switches every visible item's sale price type to BezDPH, recalculates and saves it, and
        /// refreshes its row. A failed save only makes the result false and keeps the last
        /// ErrorMessage; the loop goes on.
        /// </summary>
        public bool SetPricesWithoutVat()
        {
            OfferItem item;
            int index;

            bool result = false;

            bool hasErrors = false;

            for (index = 0; index < this.MainGrid.GridView.RowCount; index++)
            {
                DataRow row = this.MainGrid.GridView.GetDataRow(index);
                item = (OfferItem)row[StringResources.GetString(-1775817779)];

                item.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
                item.CalculatePrices();
                if (!item.Save())
                {
                    hasErrors = true;
                    this.ErrorMessage = this.CurrentBaseDoklad.ErrorMessage;
                }

                this.FillRowFromObject(item, row);
            }

            this.RefreshEditDialog();

            if (!hasErrors)
                result = true;

            return result;
        }
        #endregion Kurz
        /// <summary>
        /// Applies one kind of bulk change to the selected rows or, when selectedOnly is false, to
        /// every row of the data table, including rows the grid hides. Heading and text items are
        /// always skipped. Items that fail a check are logged and skipped; each changed item is
        /// saved, and its row is refreshed only when the save works. The method always returns
        /// true, so failures show only in hasErrors and log.
        /// </summary>
        public bool ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum changeType, object value, object option, bool selectedOnly, out bool hasErrors, out string log, bool includeLocked)
        {
            hasErrors = false;
            log = string.Empty;

            OfferItem item;
            SearchOptions otherData;

            // Logger
            StringBuilder logBuilder = new StringBuilder(StringResources.GetString(-1776047901));
            logBuilder.AppendLine();
            logBuilder.AppendLine();

            Guid priceLevelId;

            DataRow[] rows;
            if (selectedOnly)
                rows = MainGrid.SelectedDataRows;
            else
                rows = InnerObjectDataTable.Select();


            decimal purchasePrice = 0;
            decimal salePrice = 0;
            CenaTypeEnum priceType = CenaTypeEnum.BezDPH;
            ZaokrouhleniTypeEnum rounding = ZaokrouhleniTypeEnum.Zadne;
            priceLevelId = Guid.Empty;

            foreach (DataRow row in rows)
            {
                item = (OfferItem)row[StringResources.GetString(-1775817779)];

                if (item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Nadpisova || item.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Textova)
                    continue;

                // The lock toggle sets Locked on every item, locked or not, then falls through to
                // the save; for every other change type locked items are skipped unless
                // includeLocked is true.
                if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.NastaveniZruseniZamku)
                    item.Locked = (bool)value;

                else if (!includeLocked && item.Locked)
                    continue;

                // Currency recalculation and price-list update touch only catalog items with a
                // price-list id; the price comes from the loaded record in the document's
                // currency, amount and rate.
                if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.PrepocetCenZMeny || changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.AktualizaceCenikovychCen)
                {
                    if (item.TypPolozky != ObjRalsalioPopPolozkaTypeEnum.Cenikova)
                        continue;

                    if (item.Cenik_ID == Guid.Empty)
                    {
                        logBuilder.AppendLine(String.Format(StringResources.GetString(-1776047244), item.Popis));
                        hasErrors = true;
                        continue;
                    }

                    using (PriceListItem priceListItem = new PriceListItem(BaseApplication))
                    {
                        if (!priceListItem.LoadRecord(item.Cenik_ID))
                        {
                            logBuilder.AppendLine(String.Format(StringResources.GetString(-1776047121), item.Popis, priceListItem.ErrorMessage));
                            hasErrors = true;
                            continue;
                        }

                        // Recalculation uses the price level passed in value, while update keeps
                        // the item's own level; the level is passed by ref and may come back
                        // changed.
                        if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.PrepocetCenZMeny)
                            priceLevelId = (Guid)value;
                        else
                            priceLevelId = item.CenovaHladina_ID;

                        if (!priceListItem.ResolvePriceForCurrency(out purchasePrice, out salePrice, out priceType, out rounding, ref priceLevelId, CurrentBaseDoklad.MenaKod, CurrentBaseDoklad.MenaMnozstvi, CurrentBaseDoklad.MenaKurz))
                        {
                            logBuilder.AppendLine(String.Format(StringResources.GetString(-1776047121), item.Popis, priceListItem.ErrorMessage));
                            hasErrors = true;
                            continue;
                        }

                        if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.PrepocetCenZMeny)
                        {
                            // A requested level that resolves to none is logged, but the new price
                            // is still applied.
                            if ((Guid)value != Guid.Empty && priceLevelId == Guid.Empty)
                            {
                                logBuilder.AppendLine(String.Format(StringResources.GetString(-1776047232), item.Popis));
                                hasErrors = true;
                            }
                        }
                        else
                        {
                            // On update, a level that resolves differently from the item's own is
                            // logged and the item is left unchanged.
                            if (priceLevelId != item.CenovaHladina_ID)
                            {
                                logBuilder.AppendLine(String.Format(StringResources.GetString(-1776047439), item.Popis));
                                hasErrors = true;
                                continue;
                            }
                        }

                        item.CenovaHladina_ID = priceLevelId;
                        // The level abbreviation is cleared for an empty level and looked up by id
                        // otherwise.
                        item.CenovaHladina_Zkratka = item.CenovaHladina_ID.Equals(Guid.Empty) ? string.Empty : item.GetPriceLevelName(item.CenovaHladina_ID);

                        // Only the update overwrites the purchase price; both kinds set the sale
                        // price before discount, its type and the VAT rate from the record, then
                        // recalculate from the sale price before discount.
                        if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.AktualizaceCenikovychCen)
                            item.NakupniCenaBDPH = purchasePrice;

                        item.ProdejniCenaPredSlevou = salePrice;
                        item.ProdejniCenaTyp = priceType;

                        item.VatRate = priceListItem.SazbaDPHProdej;

                        item.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
                    }
                }

                // ZmenaObchPrirazky, ZmenaFinancniMarze, ZmenaSlevy
                if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky || changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze || changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy || changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH)
                {
                    // Fee items take only the VAT change.
                    if (item.Poplatek && changeType != ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH)
                        continue;

                    if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky || changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze)
                    {
                        // Markup and margin need a purchase price, so items at 0 are logged and
                        // skipped.
                        if (item.NakupniCenaBDPH == 0)
                        {
                            logBuilder.AppendLine(String.Format(StringResources.GetString(-1776046840), item.Popis));
                            hasErrors = true;
                            continue;
                        }
                    }

                    switch (changeType)
                    {
                        case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaObchPrirazky:
                            // option picks the mode: Set uses value, Added adds value to the
                            // current figure, Reset sets 0; any other option leaves the figure
                            // alone but still recalculates.
                            switch ((OptionsMassChangesObjRalsalioPopDokladTypeEnum)option)
                            {
                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Set:
                                    item.ObchPrirazka = (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Added:
                                    item.ObchPrirazka = item.ObchPrirazka + (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset:
                                    item.ObchPrirazka = 0;
                                    break;
                            }
                            // Each mode recalculates from the figure it changed: markup, margin,
                            // or for discounts the sale price before discount.
                            item.CalculatePrices(CalculatePolozkaSourceTypeEnum.ObchPrirazka);
                            break;
                        case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaFinMarze:
                            switch ((OptionsMassChangesObjRalsalioPopDokladTypeEnum)option)
                            {
                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Set:
                                    item.FinMarze = (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Added:
                                    item.FinMarze = item.FinMarze + (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset:
                                    item.FinMarze = 0;
                                    break;
                            }
                            item.CalculatePrices(CalculatePolozkaSourceTypeEnum.FinMarze);
                            break;
                        case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy:
                            switch ((OptionsMassChangesObjRalsalioPopDokladTypeEnum)option)
                            {
                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Set:
                                    item.Sleva = (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Added:
                                    item.Sleva = item.Sleva + (decimal)value;
                                    break;

                                case OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset:
                                    item.Sleva = 0;
                                    break;
                            }
                            item.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
                            break;
                        case ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSazbyDPH:
                            // A decimal option acts as a filter: with option 21 and value 12 only
                            // items now at 21 change to 12. This continue skips the whole item,
                            // including its save.
                            if (option != null && option is decimal && item.VatRate != (decimal)option)
                                continue;

                            item.VatRate = (decimal)value;
                            item.CalculatePrices();
                            break;
                    }

                }

                if (changeType == ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaJinychUdaju)
                {
                    // value must be a SearchOptions here; each Use flag copies one field onto the
                    // item, and unflagged fields keep their values.
                    otherData = (SearchOptions)value;

                    if (otherData.UsePopis) item.Popis = otherData.Popis;
                    if (otherData.UsePopis2) item.Popis2 = otherData.Popis2;
                    if (otherData.UsePopis3) item.Popis3 = otherData.Popis3;
                    if (otherData.UsePopis4) item.Popis4 = otherData.Popis4;

                    if (otherData.UseKatalog) item.Katalog = otherData.Katalog;
                    if (otherData.UseKatalog2) item.Katalog2 = otherData.Katalog2;
                    if (otherData.UseKatalog3) item.Katalog3 = otherData.Katalog3;
                    if (otherData.UseKatalog4) item.Katalog4 = otherData.Katalog4;

                    if (otherData.UsePLU) item.Plu = otherData.PriceLookupCode;
                    if (otherData.UseCarovyKod) item.CarovyKod = otherData.CarovyKod;
                    if (otherData.UseZkratka) item.Abbreviation = otherData.Abbreviation;
                    if (otherData.UseKodPolozky) item.KodPolozky = otherData.KodPolozky;
                    if (otherData.UseTextMJ) item.TextMJ = otherData.TextMJ;
                    if (otherData.UsePoznamka) item.Note = otherData.Note;

                    if (otherData.UseIdentifikatory) item.Identifikatory = otherData.Identifikatory;
                }

                // A failed save is logged with the item's message, and its row keeps the old
                // values.
                if (!item.Save())
                {
                    logBuilder.AppendLine(String.Format(StringResources.GetString(-1776046897), item.Popis, item.ErrorMessage));
                    hasErrors = true;
                }
                else
                {
                    this.FillRowFromObject(item, row);
                }
            }

            // log is filled only when there are errors, using the header and blank lines built at
            // the start.
            if (hasErrors)
            {
                log = logBuilder.ToString();
            }

            this.NotifyItemsChanged();
            return true;
        }


        /// <summary>
        /// Sets one discount on the discountable items so the document total reaches targetTotal.
        /// Discounts on the same rows are first reset to 0, then totals are summed with optional
        /// items left out: locked, fee and unselected items form the fixed part, the rest the
        /// discountable part. An error is logged when nothing is discountable or the target does
        /// not exceed the fixed part; the method always returns true.
        /// </summary>
        public bool ApplyDiscountToTotal(decimal targetTotal, CenaTypeEnum priceType, out bool hasErrors, out string log)
        {
            hasErrors = false;
            log = String.Empty;

            OfferItem item;

            // Logger
            StringBuilder logBuilder = new StringBuilder(StringResources.GetString(-1776047901));
            logBuilder.AppendLine();
            logBuilder.AppendLine();

            // If any row is selected, only selected rows are discounted; otherwise all rows are.
            bool selectedOnly = (MainGrid.SelectedCount > 0);

            bool massChangeErrors;
            string massChangeLog;

            // The reset runs with includeLocked false, as the later set does, which matches locked
            // items being counted as fixed; the discount change also skips fee items.
            this.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy, 0, OptionsMassChangesObjRalsalioPopDokladTypeEnum.Reset, selectedOnly, out massChangeErrors, out massChangeLog, false);

            decimal fixedTotal, discountableTotal;
            fixedTotal = 0;
            discountableTotal = 0;

            // Sums run over every row of the table, not only the rows the discount touches.
            DataRow[] rows = InnerObjectDataTable.Select();
            foreach (DataRow row in rows)
            {

                item = (OfferItem)row[StringResources.GetString(-1775817779)];

                if (!item.Volitelna)
                {
                    if (item.Locked || item.Poplatek || selectedOnly && !MainGrid.SelectedDataRows.Contains(row))
                    {
                        // priceType decides whether totals without or with VAT are compared to the
                        // target.
                        fixedTotal = fixedTotal + ((priceType == CenaTypeEnum.BezDPH) ? item.ProdejniCenaBDPHCelkem : item.ProdejniCenaSDPHCelkem);
                    }
                    else
                    {
                        discountableTotal = discountableTotal + ((priceType == CenaTypeEnum.BezDPH) ? item.ProdejniCenaBDPHCelkem : item.ProdejniCenaSDPHCelkem);
                    }
                }
            }

            if (discountableTotal == 0)
            {
                logBuilder.AppendLine(StringResources.GetString(-1776046388));

                hasErrors = true;
            }
            else
            {
                decimal remainingTotal = targetTotal - fixedTotal;
                if (remainingTotal <= 0)
                {
                    logBuilder.AppendLine(StringResources.GetString(-1776046230));
                    hasErrors = true;
                }
                else
                {
                    // Discount in percent: target 900, fixed 100 and discountable 1000 give
                    // remaining 800 and 100 - 800 / 10 = 20, and 1000 less 20% plus 100 is 900. A
                    // remaining total above the discountable one gives a negative discount: 1200
                    // gives -20.
                    decimal discount = (100.0m - (remainingTotal / (discountableTotal / 100.0m)));

                    this.ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.ZmenaSlevy, discount,
                        OptionsMassChangesObjRalsalioPopDokladTypeEnum.Set, selectedOnly, out massChangeErrors, out massChangeLog, false);
                }
            }

            if (hasErrors)
            {
                log = logBuilder.ToString();
            }

            this.NotifyItemsChanged();
            return true;

        }

        /// <summary>
        /// Selects or unselects a heading row together with the rows after it up to the next
        /// heading. The heading's current selection decides: a selected heading gets its group
        /// unselected, otherwise the group is selected. With H1, a, b, H2, c in order, toggling H1
        /// affects H1, a and b.
        /// </summary>
        public void ToggleGroupSelection(Guid headingId)
        {
            bool select = !this.MainGrid.GetSelectedRows().ContainsKey(headingId);

            bool inGroup = false;

            // Rows come from the table in the order of the sort expression, not the grid's current
            // order.
            DataRow[] rows = this.InnerObjectDataTable.Select(string.Empty, StringResources.GetString(-1775815423));
            foreach (DataRow row in rows)
            {
                if ((ObjRalsalioPopPolozkaTypeEnum)row[StringResources.GetString(-1776075294)] == ObjRalsalioPopPolozkaTypeEnum.Nadpisova)
                {
                    // The next heading after the group ends the walk.
                    if (inGroup)
                        break;

                    if (!((Guid)row[StringResources.GetString(-1775816048)]).Equals(headingId))
                        continue;

                    inGroup = true;
                }
                else
                {
                    if (!inGroup)
                        continue;
                }

                if (select)
                {
                    this.MainGrid.SelectRow((Guid)row[StringResources.GetString(-1775816048)], row);
                }
                else
                {
                    this.MainGrid.UnselectRow((Guid)row[StringResources.GetString(-1775816048)], row);
                }
            }

            this.RefreshEditDialog();
        }

        /// <summary>
        /// Selects each data-table row whose text column contains any of the given values and
        /// unselects the others, so an empty list clears the selection. string.Contains compares
        /// case-sensitively by ordinal.
        /// </summary>
        public void SelectItemsMatching(List<string> values)
        {
            DataRow row;
            bool matches = false;
            foreach (DataRow dataRow in this.InnerObjectDataTable.Rows)
            {
                matches = false;
                row = dataRow;

                foreach (string value in values)
                {
                    if (row[StringResources.GetString(-1775772172)].ToString().Contains(value))
                    {
                        matches = true;
                        break;
                    }
                }

                if (matches)
                {
                    this.MainGrid.SelectRow((Guid)row[StringResources.GetString(-1775816048)], row);
                }
                else
                {
                    this.MainGrid.UnselectRow((Guid)row[StringResources.GetString(-1775816048)], row);
                }
            }

            this.RefreshEditDialog();
        }

        #region New Version Form
        /// <summary>
        /// Does nothing before ShowEditDialog creates the tab or after dispose clears it.
        /// </summary>
        public void RefreshEditDialog()
        {
            if (this.editTab != null)
            {
                this.editTab.RefreshSummary();
            }
        }

        /// <summary>
        /// Expects ShowEditDialog to have created the tab; unlike RefreshEditDialog it has no null
        /// check.
        /// </summary>
        public void ActivateEditDialog()
        {
            this.editTab.UpdateExtendedCardVisibility();
        }
        #endregion New Version Form

        #region Protected Methods
        /// <summary>
        /// Registered in the constructor, so every raise of itemsChanged refreshes the edit tab
        /// summary.
        /// </summary>
        protected void HandleItemsChanged(object sender, EventArgs e)
        {
            this.RefreshEditDialog(); // NEW Version Form
        }
        #endregion Protected Methods

        #region Dispose
        protected override void ReleaseManagedResources(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and instance equals the subscribed one, so
                // Delegate.Remove finds and removes it.
                UnsubscribeItemsChanged(new EventHandler(HandleItemsChanged));

                if (this.editTab != null)
                {
                    this.editTab.Dispose();
                    // Clearing the reference makes later RefreshEditDialog and CloseEditDialog
                    // calls skip the disposed tab.
                    this.editTab = null;
                }
            }

            base.ReleaseManagedResources(disposing);
        }
        #endregion Dispose
    }
}
