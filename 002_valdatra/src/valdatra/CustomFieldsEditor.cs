/*
 * Holds two editors built on the application's list and form bases. CustomFieldsEditor parses an
 * XML string into CustomFieldSettings objects when constructed, can show them in a
 * CustomFieldsListForm dialog, and writes them back to XML through TrySerialize.
 * TargetAddressEditor edits an AddressLinkObject taken from BaseObject. LoadFromObject fills a
 * target-address picker and binds the object's SourceAdresaDataTable to a grid; picker and button
 * events then add, remove, view or edit addresses through AddressListModule and AddressRecord.
 * SaveToObject asks for confirmation before writing the picked ID and saving the object, and both
 * classes release their dialogs, lists or handlers in their dispose overrides.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace valdatra
{
    #region class-nc_agenda_ucastnik
    // ****************************************************************** //
    //  INTERFACE TO OBJECT nc_agenda_ucastnik                             //
    // ****************************************************************** //
    internal sealed class CustomFieldsEditor : DataObjectList  
    {
        #region Constructor, Initialization
        // -------------------------------------------------------------- //
        //  CONSTRUCTOR AND INITIALIZATION                                //
        // -------------------------------------------------------------- //
        public CustomFieldsEditor(MainApplication application, string fieldsXml, int maxCount)
        {
            BaseApplication = application;                      // BaseApplication initialization
            ListObjectName = StringResources.Get(-1776096101);       // Object name initialization
            ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda; // Location of object in database         
            ShowInfoStatusStrip = true;                         // Initialization of information status strip

            // Must be set before InitializeFields below, which parses this string; a null or empty
            // string gives an empty field list.
            this.fieldsXml = fieldsXml;

            // Only stored here and exposed through UzivatelskePoleMaxCount.
            UzivatelskePoleMaxCount = maxCount;

            InitializeFields();                                 // Initialization of collection with object specific data
            // ToArray makes a new array holding the same CustomFieldSettings objects, so fields
            // later added to or removed from fieldList do not show up in InnerObject, while
            // changes made to a listed object do.
            InnerObject = fieldList.ToArray();                  // Initialization of inner object with reference to collection
        }
        #endregion

        #region Variable, Property, etc. definitions

        /// <summary>
        /// The dialog from the latest ShowFieldsDialog call; kept so CloseDialog can close it and
        /// ReleaseManagedResources can dispose it.
        /// </summary>
        private CustomFieldsListForm fieldsListForm;

        /// <summary>
        /// Assigned by InitializeFields, which always yields a list, possibly empty; set back to
        /// null only by ReleaseManagedResources, after which TrySerialize can no longer be used.
        /// </summary>
        private List<CustomFieldSettings> fieldList = null;
        /// <summary>
        /// Raw XML given to the constructor; read once by InitializeFields and not updated by
        /// TrySerialize.
        /// </summary>
        private string fieldsXml;
        private int maxFieldCount;

        /// <summary>
        /// Nothing in this class checks fieldList against this value.
        /// </summary>
        public int UzivatelskePoleMaxCount
        {
            get { return this.maxFieldCount; }
            set { this.maxFieldCount = value; }
        }

        /// <summary>
        /// Both row overrides only delegate to DataObjectList and add no field-specific data.
        /// </summary>
        public override DataRow CreateRowFromObject(object source)
        {
            DataRow row = base.CreateRowFromObject(source);

            return row;
        }

        public override void FillRowFromObject(object source, DataRow row)
        {
            base.FillRowFromObject(source, row);
        }

        /// <summary>
        /// Creates a new CustomFieldsListForm on every call and shows it as a child of owner with
        /// this list as its data; returns true only when the dialog ends with DialogResult.OK, so
        /// Cancel or any other result gives false.
        /// </summary>
        public bool ShowFieldsDialog(System.Windows.Forms.Control owner)
        {
            this.fieldsListForm = new CustomFieldsListForm();
            return this.ShowAsChildForm(this.fieldsListForm, owner, this) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Does nothing if ShowFieldsDialog was never called; otherwise closes the form from the
        /// latest call.
        /// </summary>
        public void CloseDialog()
        {
            if (this.fieldsListForm != null)
            {
                this.fieldsListForm.Close();
            }
        }

        /// <summary>
        /// The public entry point always runs the ListIds check before writing XML.
        /// </summary>
        public bool TrySerialize(out string xml)
        {
            return this.TrySerialize(out xml, true);
        }

        /// <summary>
        /// Returns false with xml left as an empty string when the check or any field export fails,
        /// copying the matching ErrorMessage. An empty field list succeeds with xml still empty, so
        /// callers get an empty string rather than a root with no children. Otherwise each field
        /// adds one child under a single root in list order; with three fields the result is one
        /// root holding three child nodes.
        /// </summary>
        private bool TrySerialize(out string xml, bool verify)
        {
            bool result = false;
            xml = string.Empty;

            if (verify && !this.ListIds(this.fieldList))
            {
                // Copies the message left by the failed ListIds check so callers read it from this
                // object.
                this.ErrorMessage = base.ErrorMessage;
                return result;
            }

            if (this.fieldList.Count < 1)
            {
                result = true;
                return result;
            }

            System.Xml.XmlDocument xmlDocPole = new XmlDocument();
            System.Xml.XmlNode rootNode = xmlDocPole.CreateElement(StringResources.Get(-1776102294));
            xmlDocPole.AppendChild(rootNode);

            foreach (CustomFieldSettings objPole in this.fieldList)
            {
                System.Xml.XmlNode nodePole;
                // Stops at the first field that cannot export; nodes already appended are dropped
                // with the document.
                if (!objPole.ExportToXml(xmlDocPole, out nodePole))
                {
                    this.ErrorMessage = objPole.ErrorMessage;
                    return result;
                }

                rootNode.AppendChild(nodePole);
            }

            // The document's InnerXml is the markup of its single root element with all field
            // nodes inside it.
            xml = xmlDocPole.InnerXml;
            result = true;
            return result;
        }

        /// <summary>
        /// Static, so it parses without an editor instance. Null or empty xml gives an empty list
        /// and true. Otherwise every node matched by the resource-supplied XPath becomes one
        /// CustomFieldSettings marked as an inner object; the first import failure returns false
        /// with that object's message, leaving fields with only the nodes read before it. Malformed
        /// XML is not caught here, so the XmlException from LoadXml reaches the caller.
        /// </summary>
        public static bool TryLoadFields(string xml, MainApplication application, out List<CustomFieldSettings> fields, out string errorMessage)
        {
            bool result = false;
            errorMessage = string.Empty;
            fields = new List<CustomFieldSettings>();

            if (!string.IsNullOrEmpty(xml))
            {
                System.Xml.XmlDocument xmlDocUcastnici = new XmlDocument();
                xmlDocUcastnici.LoadXml(xml);

                foreach (System.Xml.XmlNode elementUcastnik in xmlDocUcastnici.SelectNodes(StringResources.Get(-1776102336)))
                {
                    CustomFieldSettings objUcastnik = new CustomFieldSettings(application, null);
                    objUcastnik.IsInnerObject = true;
                    if (!objUcastnik.ImportFromXml(elementUcastnik))
                    {
                        errorMessage = objUcastnik.ErrorMessage;
                        return result;
                    }

                    fields.Add(objUcastnik);
                }
            }

            result = true;
            return result;
        }

        /// <summary>
        /// The success flag and error message from TryLoadFields are not used, so after an import
        /// failure fieldList holds the fields parsed before that node and construction continues.
        /// </summary>
        private void InitializeFields()
        {
            string errorMessage = null;
            TryLoadFields(fieldsXml, this.BaseApplication, out fieldList, out errorMessage);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void ReleaseManagedResources(bool disposing)
        {
            // Only a disposing call clears the list and disposes the dialog; the base release runs
            // in both cases.
            if (disposing == true)
            {
                if (fieldList != null)
                {
                    fieldList.Clear();
                    fieldList = null;
                }

                if (fieldsListForm != null)
                {
                    fieldsListForm.Dispose();
                    fieldsListForm = null;
                }
            }

            // Call dispose of ancestor
            base.ReleaseManagedResources(disposing);
        }

        #endregion
    }
    #endregion

    #region class-nv_agenda_ucastnik
    // ****************************************************************** //
    //  INTERFACE NV_AGENDA_UCASTNIK                                      //
    // ****************************************************************** //
    internal sealed partial class TargetAddressEditor : BaseEditForm
    {
        #region Variable, Property, etc. definitions

        /// <summary>
        /// Designer container; disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GuardedTabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Zakladni;

        private IconTextField groupBox_Adresa;
        private IconTextField groupBox_ZdrojTable;

        /// <summary>
        /// Holds the target address; its selected ID is what SaveToObject writes to
        /// TargetAdresa_ID.
        /// </summary>
        private EntityPicker textBox_Search;
        private System.Windows.Forms.Label label_Search;
        private System.Windows.Forms.TextBox textBox_Ulice;
        private System.Windows.Forms.Label label_Ulice;
        private System.Windows.Forms.Label label_Misto;
        private System.Windows.Forms.TextBox textBox_PSC;
        private System.Windows.Forms.Label label_PSC;
        private System.Windows.Forms.Label label_ICO;
        private System.Windows.Forms.TextBox textBox_Misto;
        private System.Windows.Forms.Label label_KodAdresy;

        /// <summary>
        /// Bound in LoadFromObject to SourceAdresaDataTable, so rows added to or removed from that
        /// table appear here directly.
        /// </summary>
        private AddressGrid gridView_Adresa;

        /// <summary>
        /// Add button, wired to textBox_Search_Zdroj; the remove button below is wired to
        /// textBox_Search_ZdrojOdebrat and enabled by UpdateControlStates.
        /// </summary>
        private System.Windows.Forms.Button button_ZdrojAdresyNahradit;
        private System.Windows.Forms.Button button_ZdrojAdresyOdebrat;

        /// <summary>
        /// Read-only boxes filled by LoadTargetAddress from the loaded AddressRecord and cleared
        /// for an empty ID.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_KodAdresy;
        private System.Windows.Forms.TextBox textBox_ICO;

        /// <summary>
        /// Its text comes from the form's resource file and may contain HTML markup, since
        /// AllowHtmlString is set.
        /// </summary>
        internal DevExpress.XtraEditors.LabelControl hintLabel;
        #endregion

        public TargetAddressEditor()
            : base()
        {
            // Call method to create a component of a designer
            this.InitializeComponent();
        }

        #region Allocation variables, Properties, etc. in child of dialog 
        /// <summary>
        /// Fills the dialog from BaseObject.
        /// </summary>
        protected override void LoadFromObject()
        {
            base.LoadFromObject();

            this.TitleLabel.Text = StringResources.Get(-1776107822);     // Settings for column header 

            //  Settings for search: textBox_Search 
            System.Guid guid_IDRow = ((AddressLinkObject)this.BaseObject).TargetAdresa_ID;
            // An empty ID clears the target fields instead of loading; a load failure shows the
            // error and leaves the fields as they were.
            this.LoadTargetAddress(guid_IDRow);
            
            //  Setting for grids:   none

            //  Settings for table:  gridView_Adresa
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775815155));          
            // These override the designer's true values for search and multi-select, so the grid
            // works with a single focused row.
            this.gridView_Adresa.AllowSearch = false;
            this.gridView_Adresa.AllowMultiSelect = false;
            // The first argument of each column must match a column name written by
            // AddSourceAddress; the widths run 150, 100, 50, 100, 100 and 100.
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775815170), StringResources.Get(-1775837121), true, 150);
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775819471), StringResources.Get(-1775819471), true, 100);
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775819483), StringResources.Get(-1775822402), true, 50);    
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775819477), StringResources.Get(-1775822561), true, 100);    
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775819518), StringResources.Get(-1775817275), true, 100);   
            this.gridView_Adresa.AddColumn(StringResources.Get(-1775819328), StringResources.Get(-1775817290), true, 100);   
            // Binds directly to the object's table, so AddSourceAddress and the remove handler
            // change only the table and the grid follows.
            this.gridView_Adresa.GridControl.DataSource = ((AddressLinkObject)this.BaseObject).SourceAdresaDataTable;
            // From here on, every change of focused row opens a read-only address dialog through
            // ShowSelectedSourceAddress.
            this.gridView_Adresa.AddFocusedRowChanged(new EventHandler(this.OnGridSelectionChanged));

            //  Control initialization
            this.RegisterControls(this.Controls);

            //  Close question question setting
            this.DoNotUseSaveQuestionDialogBeforeClose = true;
        }
        #endregion

        #region This is used for check and accept values before save
        /// <summary>
        /// This is used for check and accept values before save
        /// </summary>
        protected override bool SaveToObject()
        {
            // Returns true only when the base check passes, the user answers Yes and the object
            // saves; each earlier exit returns false.
            bool result = false;

            if (!base.SaveToObject()) return result;

            // Any answer other than Yes cancels before the target ID is touched.
            if (((AddressLinkObject)this.BaseObject).BaseApplication.ShowMessage(string.Format(StringResources.Get(-1776107825), Environment.NewLine), StringResources.Get(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return result;
            ((AddressLinkObject)this.BaseObject).TargetAdresa_ID = this.textBox_Search.SelectedId();

            // TargetAdresa_ID is already set on the object at this point, so a failed Save leaves
            // the new ID in memory while the error built from the object's ErrorMessage is shown.
            if (!((AddressLinkObject)this.BaseObject).Save())
            {
                ((AddressLinkObject)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.Get(-1775824133), ((AddressLinkObject)this.BaseObject).ErrorMessage));
                return result;
            }

            result = true;
            return result;
        }
        #endregion

        #region This is for refresh button state
        /// <summary>
        /// This is for refresh button state
        /// </summary>
        protected override void UpdateControlStates()
        {
            // With zero rows the remove button is disabled, so its handler is reached only while
            // the table has rows; the add button is not changed here.
            bool hasRows = this.gridView_Adresa.GridView.RowCount > 0;

            this.button_ZdrojAdresyOdebrat.Enabled = hasRows;
        }
        #endregion

        #region Events method: GridControl/GridView

        /// <summary>
        /// Registered in LoadFromObject and removed in Dispose.
        /// </summary>
        protected void OnGridSelectionChanged(object sender, EventArgs e)
        {
            this.ShowSelectedSourceAddress();
        }

        private void ShowSelectedSourceAddress()
        {
            // A null focused row, as with an empty grid, opens nothing; otherwise the row's
            // address is shown read-only.
            System.Data.DataRow dataRow_Current = this.gridView_Adresa.GetFocusedRow();
            if (dataRow_Current != null)
            {
                this.OpenAddressDialog((System.Guid)dataRow_Current[StringResources.Get(-1775816048)], true);
            }
        }
        #endregion

        #region Events method: Search
        /// <summary>
        /// Events method: Search
        /// </summary>
        private void textBox_Search_Vybrat(object sender, EventArgs e)
        {
            // Handler for the picker's selection request, wired in InitializeComponent.
            this.textBox_Search_Vybrat();
        }

        private void textBox_Search_Vybrat()
        {
            // The cursor is reset on the cancel path as well, because that early return skips the
            // reset after the finally block.
            this.Cursor = Cursors.WaitCursor;

            AddressListModule addressList = null;
            try
            {

                addressList = new AddressListModule(((AddressLinkObject)this.BaseObject).BaseApplication);
                addressList.AllowMultiselect = false;
                
                // False when the user closes the list without choosing; the current target then
                // stays unchanged.
                if (!addressList.OpenEditDialog())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                System.Guid selectedId = addressList.SelectedID;

                // Only fills the controls; the object's TargetAdresa_ID changes only in
                // SaveToObject.
                this.LoadTargetAddress(selectedId);

            }
            finally
            {
                // Runs on both the cancel return and the normal path, so the list module is always
                // disposed.
                if (addressList != null)
                {
                    addressList.Dispose();
                }
            }

            this.Cursor = Cursors.Default;
        }

        private void LoadTargetAddress(System.Guid addressId)
        {
            // Guid.Empty is the clear signal, sent by textBox_Search_Vymazat and also passed when
            // TargetAdresa_ID is unset.
            if (addressId == System.Guid.Empty)
            {
                this.textBox_Search.ClearValue();
                this.textBox_Ulice.Text = string.Empty;
                this.textBox_PSC.Text = string.Empty;
                this.textBox_Misto.Text = string.Empty;
                this.textBox_ICO.Text = string.Empty;
                this.textBox_KodAdresy.Text = string.Empty;
                return;
            }

            AddressRecord address = new AddressRecord(((AddressLinkObject)this.BaseObject).BaseApplication);
            try
            {
                if (!address.Load(addressId))
                {
                    // The cursor is reset so the error is not shown under a wait cursor; the
                    // controls keep their previous values.
                    this.Cursor = Cursors.Default;
                    ((AddressLinkObject)this.BaseObject).BaseApplication.ShowErrorMessage(address.ErrorMessage);
                    return;
                }

                // The picker stores the ID together with the display name, which is why SelectedId
                // later returns this address.
                textBox_Search.SetValue(address.Id, address.Nazev);
                textBox_Ulice.Text = address.Ulice;
                textBox_PSC.Text = address.PostalCode;
                textBox_Misto.Text = address.Misto;
                textBox_ICO.Text = address.ICO;
                textBox_KodAdresy.Text = address.KodAdresy;
            }
            finally
            {
                if (address != null)
                {
                    address.Dispose();
                }
            }
        }
        #endregion

        #region Event method: button_NewAdresa_Click
        /// <summary>
        /// Event method: button_NewAdresa_Click
        /// </summary>
        private void textBox_Search_Vymazat(object sender, EventArgs e)
        {
            // Wired to the picker's value-cleared event.
            this.textBox_Search_Vymazat();
        }

        private void textBox_Search_Vymazat()
        {
            this.LoadTargetAddress(System.Guid.Empty);
        }
        #endregion

        #region Event method: Adresa OpenEditDialog
        /// <summary>
        /// Event method: Adresa OpenEditDialog
        /// </summary>
        private void textBox_Search_Zobrazit(object sender, EventArgs e)
        {
            // Wired in InitializeComponent to the picker's clear-requested event.
            textBox_Search_Zobrazit();
        }

        private void textBox_Search_Zobrazit()
        {
            // Opens the selected target address for editing, then reloads it so changes made in
            // the dialog show in the read-only boxes.
            OpenAddressDialog(textBox_Search.SelectedId(), false);
            LoadTargetAddress(textBox_Search.SelectedId());                               // Refresh data for controls in groupBox_Adresa
        }

        /// <summary>
        /// readOnly is true when called from a grid focus change and false from the picker, so only
        /// the target address is opened for editing. The record is disposed even if Edit throws,
        /// but the cursor is reset only on a normal return.
        /// </summary>
        private void OpenAddressDialog(System.Guid addressId, bool readOnly)
        {
            this.Cursor = Cursors.WaitCursor;

            AddressRecord addressForm = new AddressRecord(((AddressLinkObject)this.BaseObject).BaseApplication);
            try
            {
                addressForm.IsReadOnly = readOnly;
                addressForm.Edit(addressId);
            }
            finally
            {
                addressForm.Dispose();
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Event method: Adresa NahraditZdroj
        /// <summary>
        /// Event method: Adresa NahraditZdroj
        /// </summary>
        private void textBox_Search_Zdroj(object sender, EventArgs e)
        {
            // Wired to the add button's Click event.
            textBox_Search_Zdroj();
        }

        private void textBox_Search_Zdroj()
        {
            this.Cursor = Cursors.WaitCursor;

            AddressListModule addressList = null;
            try
            {
                // Open Form for select object
                addressList = new AddressListModule(((AddressLinkObject)this.BaseObject).BaseApplication);
                addressList.AllowMultiselect = false;

                if (!addressList.OpenEditDialog())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                System.Guid selectedId = addressList.SelectedID;

                // AddSourceAddress may refuse the address as a duplicate or on a load error;
                // UpdateControlStates still runs so the remove button matches the current row
                // count.
                AddSourceAddress(selectedId);
                UpdateControlStates();
            }
            finally
            {
                if (addressList != null)
                {
                    addressList.Dispose();
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Duplicates are found with DataTable.Select using a resource-supplied filter formatted
        /// with the GUID text; if the same address is picked twice, the second pick only shows an
        /// info message and adds no row. A load failure also adds nothing.
        /// </summary>
        private void AddSourceAddress(System.Guid addressId)
        {
            // must be unique
            if (((AddressLinkObject)this.BaseObject).SourceAdresaDataTable.Select(string.Format(StringResources.Get(-1775791389), addressId.ToString())).Length > 0)
            {
                ((AddressLinkObject)this.BaseObject).BaseApplication.ShowInfoMessage(StringResources.Get(-1776115650));
                return;
            }

            AddressRecord address = new AddressRecord(((AddressLinkObject)this.BaseObject).BaseApplication);
            try
            {
                if (!address.Load(addressId))
                {
                    ((AddressLinkObject)this.BaseObject).BaseApplication.ShowErrorMessage(address.ErrorMessage);
                    return;
                }

                DataRow dataRrow_Adresa;
                // NewRow takes the table's schema; the row is not part of the table until Rows.Add
                // below, which is also what makes it appear in the bound grid.
                dataRrow_Adresa = ((AddressLinkObject)this.BaseObject).SourceAdresaDataTable.NewRow();

                // The column names must match those used by the grid columns in LoadFromObject and by
                // the ID lookup in ShowSelectedSourceAddress, or cells stay empty or the cast to
                // Guid fails.
                dataRrow_Adresa[StringResources.Get(-1775816048)] = address.Id;
                dataRrow_Adresa[StringResources.Get(-1775815170)] = address.Nazev;
                dataRrow_Adresa[StringResources.Get(-1775819471)] = address.Ulice;
                dataRrow_Adresa[StringResources.Get(-1775819483)] = address.PostalCode;
                dataRrow_Adresa[StringResources.Get(-1775819477)] = address.Misto;
                dataRrow_Adresa[StringResources.Get(-1775819518)] = address.ICO;
                dataRrow_Adresa[StringResources.Get(-1775819328)] = address.KodAdresy;

                ((AddressLinkObject)this.BaseObject).SourceAdresaDataTable.Rows.Add(dataRrow_Adresa);
            }
            finally
            {
                address.Dispose();
            }
        }
        #endregion

        #region Event method: Adresa OdebratZdroj
        /// <summary>
        /// Event method: Adresa OdebratZdroj
        /// </summary>
        private void textBox_Search_ZdrojOdebrat(object sender, EventArgs e)
        {
            textBox_Search_ZdrojOdebrat();
        }

        private void textBox_Search_ZdrojOdebrat()
        {
            // Rows.Remove takes the row out of the table entirely; the AcceptChanges after it
            // commits every pending change in the table, so rows added earlier through
            // AddSourceAddress are no longer marked as added.
            System.Data.DataRow dataRow_Current = this.gridView_Adresa.GetFocusedRow();

            ((AddressLinkObject)this.BaseObject).SourceAdresaDataTable.Rows.Remove(dataRow_Current);
            ((AddressLinkObject)this.BaseObject).SourceAdresaDataTable.AcceptChanges();

            // Disables the remove button once the last row is gone.
            this.UpdateControlStates();
        }
        #endregion

        #region Release variables, Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each handler attached in InitializeComponent or LoadFromObject is detached here with
            // a new delegate for the same method.
            if (disposing)
            {
                if (this.gridView_Adresa != null)
                    this.gridView_Adresa.RemoveFocusedRowChanged(new System.EventHandler(this.OnGridSelectionChanged));

                if (this.button_ZdrojAdresyNahradit != null)
                    this.button_ZdrojAdresyNahradit.Click -= new System.EventHandler(this.textBox_Search_Zdroj);

                if (this.button_ZdrojAdresyOdebrat != null)
                    this.button_ZdrojAdresyOdebrat.Click -= new System.EventHandler(this.textBox_Search_ZdrojOdebrat);

                if (this.textBox_Search != null)
                    this.textBox_Search.RemoveSelectionRequested(new System.EventHandler(this.textBox_Search_Vybrat));

                if (this.textBox_Search != null)
                    this.textBox_Search.RemoveClearRequested(new System.EventHandler(this.textBox_Search_Zobrazit));

                if (this.textBox_Search != null)
                    this.textBox_Search.RemoveValueCleared(new System.EventHandler(this.textBox_Search_Vymazat));
            }
            
            // Container disposal and the base call run after the handlers are detached, and the
            // base call runs whether or not disposing is true.
            if ((disposing) && (this.components != null)) this.components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(valdatra.TargetAddressEditor));
            this.tabControl = new GuardedTabControl();
            this.tabPage_Zakladni = new System.Windows.Forms.TabPage();
            this.button_ZdrojAdresyNahradit = new System.Windows.Forms.Button();
            this.button_ZdrojAdresyOdebrat = new System.Windows.Forms.Button();
            this.gridView_Adresa = new AddressGrid();
            this.textBox_KodAdresy = new System.Windows.Forms.TextBox();
            this.label_KodAdresy = new System.Windows.Forms.Label();
            this.textBox_ICO = new System.Windows.Forms.TextBox();
            this.label_ICO = new System.Windows.Forms.Label();
            this.label_PSC = new System.Windows.Forms.Label();
            this.textBox_Ulice = new System.Windows.Forms.TextBox();
            this.label_Misto = new System.Windows.Forms.Label();
            this.label_Ulice = new System.Windows.Forms.Label();
            this.textBox_PSC = new System.Windows.Forms.TextBox();
            this.textBox_Misto = new System.Windows.Forms.TextBox();
            this.label_Search = new System.Windows.Forms.Label();
            this.textBox_Search = new EntityPicker();
            this.groupBox_ZdrojTable = new IconTextField();
            this.groupBox_Adresa = new IconTextField();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.tabControl.SuspendLayout();
            this.tabPage_Zakladni.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Zakladni);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(74, 1);
            this.tabControl.Location = new System.Drawing.Point(0, 25);
            this.tabControl.Name = StringResources.Get(-1775813084);
            this.tabControl.SetSelectedIndex(0);
            this.tabControl.SetSelectionEnabled(false);
            this.tabControl.Size = new System.Drawing.Size(762, 386);
            this.tabControl.TabIndex = 9;
            // 
            // tabPage_Zakladni
            // 
            this.tabPage_Zakladni.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Zakladni.Controls.Add(this.hintLabel);
            this.tabPage_Zakladni.Controls.Add(this.button_ZdrojAdresyNahradit);
            this.tabPage_Zakladni.Controls.Add(this.button_ZdrojAdresyOdebrat);
            this.tabPage_Zakladni.Controls.Add(this.gridView_Adresa);
            this.tabPage_Zakladni.Controls.Add(this.textBox_KodAdresy);
            this.tabPage_Zakladni.Controls.Add(this.label_KodAdresy);
            this.tabPage_Zakladni.Controls.Add(this.textBox_ICO);
            this.tabPage_Zakladni.Controls.Add(this.label_ICO);
            this.tabPage_Zakladni.Controls.Add(this.label_PSC);
            this.tabPage_Zakladni.Controls.Add(this.textBox_Ulice);
            this.tabPage_Zakladni.Controls.Add(this.label_Misto);
            this.tabPage_Zakladni.Controls.Add(this.label_Ulice);
            this.tabPage_Zakladni.Controls.Add(this.textBox_PSC);
            this.tabPage_Zakladni.Controls.Add(this.textBox_Misto);
            this.tabPage_Zakladni.Controls.Add(this.label_Search);
            this.tabPage_Zakladni.Controls.Add(this.textBox_Search);
            this.tabPage_Zakladni.Controls.Add(this.groupBox_ZdrojTable);
            this.tabPage_Zakladni.Controls.Add(this.groupBox_Adresa);
            this.tabPage_Zakladni.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Zakladni.Name = StringResources.Get(-1775801459);
            this.tabPage_Zakladni.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Zakladni.Size = new System.Drawing.Size(754, 377);
            this.tabPage_Zakladni.TabIndex = 0;
            this.tabPage_Zakladni.Text = StringResources.Get(-1775801459);
            // 
            // button_ZdrojAdresyNahradit
            // 
            this.button_ZdrojAdresyNahradit.Location = new System.Drawing.Point(376, 209);
            this.button_ZdrojAdresyNahradit.Name = StringResources.Get(-1776115485);
            this.button_ZdrojAdresyNahradit.Size = new System.Drawing.Size(176, 27);
            this.button_ZdrojAdresyNahradit.TabIndex = 32;
            this.button_ZdrojAdresyNahradit.Text = StringResources.Get(-1776115491);
            this.button_ZdrojAdresyNahradit.UseVisualStyleBackColor = true;
            this.button_ZdrojAdresyNahradit.Click += new System.EventHandler(this.textBox_Search_Zdroj);
            // 
            // button_ZdrojAdresyOdebrat
            // 
            this.button_ZdrojAdresyOdebrat.Location = new System.Drawing.Point(559, 209);
            this.button_ZdrojAdresyOdebrat.Name = StringResources.Get(-1776115564);
            this.button_ZdrojAdresyOdebrat.Size = new System.Drawing.Size(176, 27);
            this.button_ZdrojAdresyOdebrat.TabIndex = 31;
            this.button_ZdrojAdresyOdebrat.Text = StringResources.Get(-1776115570);
            this.button_ZdrojAdresyOdebrat.UseVisualStyleBackColor = true;
            this.button_ZdrojAdresyOdebrat.Click += new System.EventHandler(this.textBox_Search_ZdrojOdebrat);
            // 
            // gridView_Adresa
            // 
            this.gridView_Adresa.AllowMultiSelect = true;
            this.gridView_Adresa.AllowSearch = true;
            this.gridView_Adresa.FullSearch = true;
            this.gridView_Adresa.Location = new System.Drawing.Point(14, 35);
            this.gridView_Adresa.Name = StringResources.Get(-1776114834);
            this.gridView_Adresa.SearchColumnTextWidth = 202;
            this.gridView_Adresa.SelectionBackColor = System.Drawing.Color.LightGray;
            this.gridView_Adresa.SelectionFocusedBackColor = System.Drawing.Color.Silver;
            this.gridView_Adresa.ServerMode = false;
            this.gridView_Adresa.Size = new System.Drawing.Size(721, 159);
            this.gridView_Adresa.TabIndex = 30;
            this.gridView_Adresa.VisibleSearchCloseText = true;
            this.gridView_Adresa.VisibleSearchColumnCaption = true;
            // 
            // textBox_KodAdresy
            // 
            this.textBox_KodAdresy.Location = new System.Drawing.Point(283, 336);
            this.textBox_KodAdresy.MaxLength = 10;
            this.textBox_KodAdresy.Name = StringResources.Get(-1776114873);
            this.textBox_KodAdresy.ReadOnly = true;
            this.textBox_KodAdresy.Size = new System.Drawing.Size(135, 23);
            this.textBox_KodAdresy.TabIndex = 29;
            // 
            // label_KodAdresy
            // 
            this.label_KodAdresy.AutoSize = true;
            this.label_KodAdresy.Location = new System.Drawing.Point(210, 339);
            this.label_KodAdresy.Name = StringResources.Get(-1776114881);
            this.label_KodAdresy.Size = new System.Drawing.Size(65, 15);
            this.label_KodAdresy.TabIndex = 28;
            this.label_KodAdresy.Text = StringResources.Get(-1775817290);
            // 
            // textBox_ICO
            // 
            this.textBox_ICO.Location = new System.Drawing.Point(71, 336);
            this.textBox_ICO.MaxLength = 10;
            this.textBox_ICO.Name = StringResources.Get(-1776114924);
            this.textBox_ICO.ReadOnly = true;
            this.textBox_ICO.Size = new System.Drawing.Size(135, 23);
            this.textBox_ICO.TabIndex = 27;
            // 
            // label_ICO
            // 
            this.label_ICO.AutoSize = true;
            this.label_ICO.Location = new System.Drawing.Point(38, 339);
            this.label_ICO.Name = StringResources.Get(-1776114942);
            this.label_ICO.Size = new System.Drawing.Size(27, 15);
            this.label_ICO.TabIndex = 26;
            this.label_ICO.Text = StringResources.Get(-1775817275);
            // 
            // label_PSC
            // 
            this.label_PSC.AutoSize = true;
            this.label_PSC.Location = new System.Drawing.Point(23, 273);
            this.label_PSC.Name = StringResources.Get(-1776114703);
            this.label_PSC.Size = new System.Drawing.Size(39, 15);
            this.label_PSC.TabIndex = 24;
            this.label_PSC.Text = StringResources.Get(-1775822378);
            // 
            // textBox_Ulice
            // 
            this.textBox_Ulice.Location = new System.Drawing.Point(71, 292);
            this.textBox_Ulice.MaxLength = 100;
            this.textBox_Ulice.Name = StringResources.Get(-1776114710);
            this.textBox_Ulice.ReadOnly = true;
            this.textBox_Ulice.Size = new System.Drawing.Size(347, 23);
            this.textBox_Ulice.TabIndex = 18;
            // 
            // label_Misto
            // 
            this.label_Misto.AutoSize = true;
            this.label_Misto.Location = new System.Drawing.Point(31, 295);
            this.label_Misto.Name = StringResources.Get(-1776114746);
            this.label_Misto.Size = new System.Drawing.Size(33, 15);
            this.label_Misto.TabIndex = 21;
            this.label_Misto.Text = StringResources.Get(-1775819471);
            // 
            // label_Ulice
            // 
            this.label_Ulice.AutoSize = true;
            this.label_Ulice.Location = new System.Drawing.Point(35, 317);
            this.label_Ulice.Name = StringResources.Get(-1776114765);
            this.label_Ulice.Size = new System.Drawing.Size(28, 15);
            this.label_Ulice.TabIndex = 22;
            this.label_Ulice.Text = StringResources.Get(-1775822402);
            // 
            // textBox_PSC
            // 
            this.textBox_PSC.Location = new System.Drawing.Point(71, 314);
            this.textBox_PSC.MaxLength = 10;
            this.textBox_PSC.Name = StringResources.Get(-1776114770);
            this.textBox_PSC.ReadOnly = true;
            this.textBox_PSC.Size = new System.Drawing.Size(58, 23);
            this.textBox_PSC.TabIndex = 19;
            // 
            // textBox_Misto
            // 
            this.textBox_Misto.Location = new System.Drawing.Point(176, 314);
            this.textBox_Misto.MaxLength = 100;
            this.textBox_Misto.Name = StringResources.Get(-1776114788);
            this.textBox_Misto.ReadOnly = true;
            this.textBox_Misto.Size = new System.Drawing.Size(242, 23);
            this.textBox_Misto.TabIndex = 20;
            // 
            // label_Search
            // 
            this.label_Search.AutoSize = true;
            this.label_Search.Location = new System.Drawing.Point(133, 317);
            this.label_Search.Name = StringResources.Get(-1776114808);
            this.label_Search.Size = new System.Drawing.Size(37, 15);
            this.label_Search.TabIndex = 23;
            this.label_Search.Text = StringResources.Get(-1775822561);
            // 
            // textBox_Search
            // 
            this.textBox_Search.AllowEdit(false);
            this.textBox_Search.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
            this.textBox_Search.Location = new System.Drawing.Point(71, 270);
            this.textBox_Search.MaximumSize = new System.Drawing.Size(2333, 23);
            this.textBox_Search.MaxLength(255);
            this.textBox_Search.Name = StringResources.Get(-1776115099);
            this.textBox_Search.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
            this.textBox_Search.Size = new System.Drawing.Size(348, 23);
            this.textBox_Search.TabIndex = 4;
            this.textBox_Search.EmptyTooltip(StringResources.Get(-1775925887));
            this.textBox_Search.SelectedTooltip(StringResources.Get(-1776088463));
            this.textBox_Search.ClearTooltip(StringResources.Get(-1775926205));
            this.textBox_Search.AddSelectionRequested(new System.EventHandler(this.textBox_Search_Vybrat));
            this.textBox_Search.AddClearRequested(new System.EventHandler(this.textBox_Search_Zobrazit));
            this.textBox_Search.AddValueCleared(new System.EventHandler(this.textBox_Search_Vymazat));
            // 
            // groupBox_ZdrojTable
            // 
            this.groupBox_ZdrojTable.SetText(StringResources.Get(-1776115106));
            this.groupBox_ZdrojTable.Location = new System.Drawing.Point(7, 242);
            this.groupBox_ZdrojTable.Name = StringResources.Get(-1776115147);
            this.groupBox_ZdrojTable.Size = new System.Drawing.Size(728, 21);
            this.groupBox_ZdrojTable.TabIndex = 3;
            // 
            // groupBox_Adresa
            // 
            this.groupBox_Adresa.SetText(StringResources.Get(-1776115153));
            this.groupBox_Adresa.Location = new System.Drawing.Point(7, 7);
            this.groupBox_Adresa.Name = StringResources.Get(-1776114952);
            this.groupBox_Adresa.Size = new System.Drawing.Size(728, 21);
            this.groupBox_Adresa.TabIndex = 2;
            // 
            // hintLabel
            // 
            this.hintLabel.AllowHtmlString = true;
            this.hintLabel.Appearance.Font = new System.Drawing.Font(StringResources.Get(-1775816343), 9F);
            this.hintLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.hintLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.hintLabel.Location = new System.Drawing.Point(426, 272);
            this.hintLabel.Name = StringResources.Get(-1776114990);
            this.hintLabel.Size = new System.Drawing.Size(309, 75);
            this.hintLabel.TabIndex = 203;
            this.hintLabel.Text = resources.GetString(StringResources.Get(-1776115008));
            // 
            // TargetAddressEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 411);
            this.Controls.Add(this.tabControl);
            this.Name = StringResources.Get(-1776115013);
            this.Text = StringResources.Get(-1776115013);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Zakladni.ResumeLayout(false);
            this.tabPage_Zakladni.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
    #endregion
}
