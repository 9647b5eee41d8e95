/*
 * Configures the list of agendas in the system database, shown as Agenda2 records without groups,
 * legend, filter or multiselect but with global find. A user with a non-empty AccessibleAgendaIDs
 * gets a prefilter built from StringResources.ath, which limits the list to those agendas. Open
 * creates a new AgendaListForm3 on each call and reports success only when that form closes with
 * OK.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;

namespace valdatra {
    internal sealed class AgendaListModule : ObjectListForm {
        private bool showInfoMessageAfterAddNewAgenda = false;

        public AgendaListModule(MainApplication application) {
            BaseApplication = application;
            ListObjectName = StringResources.atg;
            ListObjectLocation = DBObjectLocationEnum.System;
            this.PersistentObjectType = typeof(Agenda2);
            this.SupportGroupsAndSheets = !true;
            this.AllowLegenda = false;
            this.AllowFilter = false;
            this.AllowGlobalFind = true;
            this.AllowMultiselect = false;
            this.ModuleCaption = StringResources.atf;
            this.HasAccessRights = true;

            //pokud uživatel nemá volně všechny agendy
            if (!string.IsNullOrEmpty(BaseApplication.CurrentUser.AccessibleAgendaIDs)) {
                // A null or empty AccessibleAgendaIDs adds no prefilter, so every agenda is
                // listed.
                PreFilterExpressionList.Add(string.Format(StringResources.ath, BaseApplication.CurrentUser.AccessibleAgendaIDs));
            }
        }

        public bool ShowInfoMessageAfterAddNewAgenda {
            get {
                {
                    var withBlock = this;
                    return withBlock.showInfoMessageAfterAddNewAgenda;
                }
            }
            set {
                showInfoMessageAfterAddNewAgenda = value;
            }
        }

        /// <summary>
        /// Adding an agenda is just opening the list with no parent control; the result is the list
        /// form's OK result.
        /// </summary>
        public bool AddNewAgenda() {
            {
                var withBlock = this;
                return withBlock.Open(null);
            }
        }

        public override bool Open(System.Windows.Forms.Control parent) {
            if (!base.Open(parent))
                return false;

            parentForm = new AgendaListForm3();
            return ShowObjectForm(parentForm as AgendaListForm3,  parent,  this) == System.Windows.Forms.DialogResult.OK;
        }

        protected override void SetupPredefinedPreFilters() {
            base.SetupPredefinedPreFilters();
            // Any real-time filters left after the base setup are removed.
            RealTimeFilterExpressionList.Clear();
        }

        protected override void LoadGlobalFindFields() {
            base.LoadGlobalFindFields();
        }

        protected override void Dispose(bool disposing) {
            // Disposes the form created by the last Open before the base disposal runs.
            if (disposing && parentForm != null) {
                parentForm.Dispose();
                parentForm = null;
            }

            base.Dispose(disposing);
        }
    }
}
