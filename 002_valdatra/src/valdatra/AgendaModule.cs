/*
 * Sets up the list module for agenda records: the constructor names the list object and its
 * database location, sets Kontakt as the persistent type, and switches grouping, legend, filter
 * and details off while allowing global find and multiselect. Open runs the base Open first and
 * only then shows a ContactListForm through ShowObjectForm. It reports success only when that form
 * closes with OK. GetLookupId is a separate scalar lookup from signer id to organisation
 * registration id. Dispose releases the list form created by Open.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms.DataVisualization.Charting;
using valdatra;

namespace valdatra
{
    internal sealed class AgendaModule : ObjectListForm
    {
        public delegate void OpenModuleCallback(ProgramModuleEnum Kode);
        /// <summary>
        /// Callback that takes a ProgramModuleEnum code; it is only stored here and handed out
        /// through OpenModule.
        /// </summary>
        private OpenModuleCallback openModule;
        public OpenModuleCallback OpenModule { get { return openModule; } set { openModule = value; } }
        private bool canUseOpenModule; // Flag untuk menyatakan dapat menggunakan delegate OpenModule
        public bool CanUseOpenModule { get { return canUseOpenModule; } set { canUseOpenModule = value; } }

        public AgendaModule(MainApplication BaseApplication)
        {
            this.BaseApplication = BaseApplication;
            ListObjectName = "AgendaNegosiasi";
            ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
            PersistentObjectType = typeof(Kontakt);
            SupportGroupsAndSheets = false;
            AllowLegenda = false;
            AllowFilter = false;
            AllowGlobalFind = true;
            AllowMultiselect = true;
            ModuleCaption = "Kalendar Pengantar";
            HasAccessRights = true;
            // Access rights for this module are checked under the parent object name "Agenda".
            ParentAccessRightsObjectName = "Agenda";
            SupportDetails = false;
        }


        public bool ShowEditDialog()
        {
            return Open(null);
        }

        /// <summary>
        /// A false base Open stops before any form is created; each successful call stores a new
        /// ContactListForm in parentForm.
        /// </summary>
        public override bool Open(Control ParentControl)
        {
            if (!(base.Open(ParentControl))) return false;
            parentForm = new ContactListForm();
            return (ShowObjectForm(parentForm as ContactListForm, ParentControl, this) == DialogResult.OK);
        }

        /// <summary>
        /// Returns default(Guid) when the scalar query yields null, otherwise the single
        /// IDRegistrasiOrganisasi matching the signer id.
        /// </summary>
        public Guid GetLookupId(Guid idPenandatangan)
        {
            Guid result = default(Guid);
            object d = SettingsContainer.DatabaseSettings.ExecuteScalar(String.Format("SELECT IDRegistrasiOrganisasi FROM RegistrasiOrganisasi WHERE IDPenandatangan='{0}'",
                idPenandatangan.ToString()), GetActiveConnection(), null, new object[0]);
            if (d != null) result = (Guid)d;
            return result;
        }

        protected override void SetupPredefinedPreFilters()
        {
            base.SetupPredefinedPreFilters();
            // Empties the real-time filter list after the base setup, so whatever the base added
            // there is removed.
            RealTimeFilterExpressionList.Clear();
        }

        protected override void LoadGlobalFindFields()
        {
            base.LoadGlobalFindFields();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the list form; it is then set to null so a second
            // Dispose does not touch it again.
            if (disposing && parentForm != null)
            {
                parentForm.Dispose();
                parentForm = null;
            }
            base.Dispose(disposing);
        }
    }

}
