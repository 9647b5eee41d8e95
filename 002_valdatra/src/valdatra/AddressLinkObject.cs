/*
 * Holds the state for merging duplicate addresses into one target address: a target id and an
 * in-memory table of source addresses. Edit with an id, Create and Delete each run the matching
 * base check, then load the record through LoadRecord. After that they either show
 * TargetAddressEditor or call DeleteObject. Validate fails unless there is at least one source
 * row, a non-empty target, and no source row equal to the target. The source table is built in the
 * constructor and disposed in ReleaseResources.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Represents the business object for merging duplicate addresses
    /// </summary>
    internal sealed class AddressLinkObject : BusinessObject
    {
        /// <summary>
        /// Id of the address the sources are merged into; Guid.Empty counts as unset and makes
        /// Validate fail.
        /// </summary>
        private Guid targetAddressId;
        /// <summary>
        /// One row per source address, with the fixed columns from CreateScrDataTable; it is null
        /// after ReleaseResources disposes it.
        /// </summary>
        private DataTable sourceAddressTable;

        public AddressLinkObject(MainApplication application, Guid targetId)
        {
            BaseApplication = application;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = VSR.ObjectName_DuplicityAdresMergerX_PO;
            ModuleCaption = VSR.ObjectName_DuplicityAdresMergerX_PO;
            HasAccessRights = false;

            TargetAdresa_ID = targetId;

            // The source table must exist before Initialize runs, because Validate reads its
            // rows.
            CreateScrDataTable();

            // Called with false at construction; Create calls Initialize(true) later, after the
            // record has loaded.
            Initialize(false);
        }

        public Guid TargetAdresa_ID
        {
            get { return targetAddressId; }
            set { targetAddressId = value; }
        }

        public DataTable SourceAdresaDataTable
        {
            get { return sourceAddressTable; }
            set { sourceAddressTable = value; }
        }

        public override bool Edit()
        {
            bool result = false;

            if (!base.Edit()) return result;

            result = ShowEditForm();

            return result;
        }

        public override bool Edit(Guid sourceId)
        {
            bool result = false;

            if (!base.Edit(sourceId)) return result;

            // The dialog opens only if the record loads; otherwise the current ErrorMessage is
            // shown and false is returned.
            if (!LoadRecord(sourceId))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return result;
            }

            result = ShowEditForm();

            return result;
        }

        public override bool Create(Guid newId)
        {
            bool result = false;

            if (!base.Create(newId)) return result;

            if (!LoadRecord(newId))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return result;
            }

            // Initialize(true) runs after LoadRecord, so whatever it sets is applied on top of the
            // loaded state.
            IsNew = true;

            Initialize(true);

            result = ShowEditForm();

            return result;
        }

        public override bool LoadRecord(Guid sourceId)
        {
            bool result = false;

            if (!base.LoadRecord(sourceId))
            {
                return result;
            }

            if (!LoadObject(sourceId, this))
            {
                return result;
            }

            result = true;

            return result;
        }

        public override bool Save()
        {
            bool result = false;

            if (!base.Save())
            {
                return result;
            }

            if (!SaveObject(this))
            {
                return result;
            }

            result = true;

            return result;
        }

        public override bool Delete(Guid sourceId, bool check)
        {
            bool result = false;

            if (!base.Delete(sourceId, check)) return result;

            if (!LoadRecord(sourceId))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return result;
            }

            // Unlike Edit, this path stores the loaded business objects directly and does not
            // show the merge dialog.
            result = DeleteObject(sourceId, this);

            return result;
        }

        public override bool ShowEditForm()
        {
            bool result = false;

            if (!base.ShowEditForm()) return result;

            using (TargetAddressEditor frm = new TargetAddressEditor())
            {
                frm.BaseObject = this;

                // Only OK yields true; any other dialog result leaves false.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // load of data from form to business object
                    result = true;
                }
            }

            // ReleaseLock runs after the dialog whatever its result, but not when
            // base.ShowEditForm fails, because that path returns earlier.
            ReleaseLock();

            return result;
        }

        protected override bool Initialize(bool setDefaultValues)
        {
            // The base result is ignored; this override always reports success.
            base.Initialize(setDefaultValues);

            return true;
        }

        protected override bool Validate()
        {
            bool result = false;

            // The checks stop at the first failure, and each sets its own ErrorMessage;
            // base.Validate runs only after all three pass.
            if (SourceAdresaDataTable.Rows.Count == 0)
            {
                ErrorMessage = VSR.DuplicityAdres_SourceEmpty;
                return result;
            }

            if (TargetAdresa_ID == Guid.Empty)
            {
                ErrorMessage = VSR.DuplicityAdres_TargetEmpty;
                return result;
            }

            foreach (DataRow row in SourceAdresaDataTable.Rows)
            {
                // The unboxing cast requires every row's AdresaId to hold a Guid. Example: with
                // target G and source rows A and G, the check fails at row G with the
                // not-duplicate message.
                if ((Guid)row["AdresaId"] == TargetAdresa_ID)
                {
                    ErrorMessage = VSR.DuplicityAdres_NotDuplicity;
                    return result;
                }
            }

            if (!base.Validate())
            {
                return result;
            }

            result = true;
            return result;
        }

        private void CreateScrDataTable()
        {
            SourceAdresaDataTable = new DataTable();
            // AdresaId is the only Guid column and the one Validate compares with the target; the
            // other six are text.
            SourceAdresaDataTable.Columns.Add("AdresaId", typeof(Guid));
            SourceAdresaDataTable.Columns.Add("Key", typeof(string));
            SourceAdresaDataTable.Columns.Add("AdresaRef", typeof(string));
            SourceAdresaDataTable.Columns.Add("AdresaName", typeof(string));
            SourceAdresaDataTable.Columns.Add("AdresaPrimaryEmail", typeof(string));
            SourceAdresaDataTable.Columns.Add("AdresaPrimaryPhoneFax", typeof(string));
            SourceAdresaDataTable.Columns.Add("AdresaCity", typeof(string));
        }

        protected override void ReleaseResources(bool disposing)
        {
            if (disposing)
            {
                // The table is cleared, disposed and set to null, so a second call skips it.
                if (SourceAdresaDataTable != null)
                {
                    SourceAdresaDataTable.Clear();
                    SourceAdresaDataTable.Dispose();
                    SourceAdresaDataTable = null;
                }
            }

            base.ReleaseResources(disposing);
        }
    }
}
