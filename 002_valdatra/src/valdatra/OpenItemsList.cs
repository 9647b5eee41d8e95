/*
 * Lists OpenItem records from the system location. Permanent pre-filters scope the list to the
 * current user and current agenda, and two optional flags add real-time conditions. Open shows the
 * list in a newly created ListFilterForm kept in parentForm, which Dispose releases when called
 * with closeForm true.
 */
using System.Windows.Forms;

namespace valdatra
{
    internal sealed class OpenItemsList : ObjectListForm
    {
        /// <summary>
        /// When true, SetupPredefinedPreFilters adds the condition [Vyrizeno] = False.
        /// </summary>
        private bool _pouzeNevyrizene;
        /// <summary>
        /// When true, SetupPredefinedPreFilters keeps only rows whose [SoastavateljID] matches the
        /// current user's ID.
        /// </summary>
        private bool _pouzeMoje;

        public bool PouzeNevyrizene
        {
            get
            {
                return (_pouzeNevyrizene);
            }
            set
            {
                _pouzeNevyrizene = value;
            }
        }
        public bool PouzeMoje
        {
            get
            {
                return (_pouzeMoje);
            }
            set
            {
                _pouzeMoje = value;
            }
        }
        public OpenItemsList(MainApplication cur)
        {
            BaseApplication = cur;
            ListObjectName = "_Subscriber";
            ListObjectLocation = DBObjectLocationEnum.System;
            PersistentObjectType = typeof(OpenItem);
            SupportGroupsAndSheets = false;
            AllowLegenda = true;
            AllowFilter = false;
            AllowGlobalFind = true;
            AllowMultiselect = true;
            ModuleCaption = "Odběry";
            HasAccessRights = true;
            SupportDetails = true;
            ForceShowDetailMode = true;
            // Both IDs are fixed into the expressions here, so the list stays scoped to the user
            // and agenda that were current at construction.
            PreFilterExpressionList.Add(string.Format("UserID=#GUID_{0}#", BaseApplication.CurrentUser.ID.ToString()));
            PreFilterExpressionList.Add(string.Format("AgendaID=#GUID_{0}#", BaseApplication.CurrentAgenda.ID.ToString()));
        }

        public bool ApplyFilterWithoutControl()
        {
            return Open(null);
        }

        public override bool Open(Control ctrl)
        {
            if (!base.Open(ctrl))
                return (false);

            parentForm = new ListFilterForm();
            // Returns true only when the dialog ends with DialogResult.OK.
            return ShowObjectForm(parentForm as ListFilterForm, ctrl, this) == DialogResult.OK;
        }

        protected override void SetupPredefinedPreFilters()
        {
            base.SetupPredefinedPreFilters();

            // Clearing first keeps repeated calls from stacking duplicate conditions; with both
            // flags false the list stays empty.
            RealTimeFilterExpressionList.Clear();
            if (PouzeNevyrizene)
                RealTimeFilterExpressionList.Add("[Vyrizeno] = False");
            if (PouzeMoje)
                RealTimeFilterExpressionList.Add(string.Format("[SoastavateljID] = #GUID_{0}#", BaseApplication.CurrentUser.ID.ToString())); 
        }

        protected override void LoadGlobalFindFields()
        {
            base.LoadGlobalFindFields();
        }

        protected override void Dispose(bool closeForm)
        {
            if (closeForm)
            {
                if (parentForm != null)
                {
                    parentForm.Dispose();
                    // Nulling the field keeps a second Dispose call from disposing the form again.
                    parentForm = null;
                }
            }

            base.Dispose(closeForm);
        }
    }
}
