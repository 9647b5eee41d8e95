using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Represents the list of groups and sheets
    /// </summary>    
    internal sealed class GroupsSheetsList : ObjectListForm
    {
        private bool showNoRtfInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupsSheetsList"/> class.
        /// </summary>
        public GroupsSheetsList(MainApplication application)
        {
            BaseApplication = application;
            ListObjectName = VSR.ListObjectName_ACISDelivery;
            ListObjectLocation = DBObjectLocationEnum.Agenda;
            PersistentObjectType = typeof(FreeTextItem);
            SupportGroupsAndSheets = true;

            AllowLegenda = false;
            // Filter and legend are turned off while global find stays on, and only one row can be
            // selected at a time.
            AllowFilter = false;
            AllowGlobalFind = true;
            AllowMultiselect = false;

            ModuleCaption = VSR.ObjectCaption_OverUzavreneZPC;
            HasAccessRights = true;
        }

        /// <summary>
        /// Identify if we are showing info about no RTF templates
        /// </summary>
        public bool ShowNoRTFInfo
        {
            get { return showNoRtfInfo; }
            set { showNoRtfInfo = value; }
        }

        /// <summary>
        /// Opens the selection dialog
        /// </summary>
        public bool OpenSelectionDialog()
        {
            // Passing null means there is no invoking control.
            return Open(null);
        }

        /// <summary>
        /// Opens the groups and sheets page
        /// </summary>
        public override bool Open(Control buttonPressed)
        {
            if (!base.Open(buttonPressed)) return false;

            // A new page is created on every Load; an earlier one is disposed only in Dispose.
            parentForm = new SheetGroupPage();
            // Returns true only when the page closes with DialogResult.OK.
            return ShowObjectForm(this.parentForm as SheetGroupPage, buttonPressed, this) == DialogResult.OK ? true : false;
        }

        /// <summary>
        /// First initialization
        /// </summary>
        protected override void SetupPredefinedPreFilters()
        {
            base.SetupPredefinedPreFilters();
            // Real-time filter expressions are cleared after the base initialization, so this list
            // starts empty.
            RealTimeFilterExpressionList.Clear();
        }

        /// <summary>
        /// Loads the global find fields
        /// </summary>
        protected override void LoadGlobalFindFields()
        {
            base.LoadGlobalFindFields();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && parentForm != null)
            {
                parentForm.Dispose();
                parentForm = null;
            }

            base.Dispose(disposing);
        }
    }
}
