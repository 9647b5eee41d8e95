/*
 * Keeps filter settings as persistent properties, lets the user edit them in SettingsFilterEditor,
 * and turns them into filter expressions. CanSave loads the properties from the stored XML, shows
 * the dialog, and writes them back with SaveToXml only on OK. OnSettingsChanged rebuilds
 * ExpressionList from the current property values.
 */
using System;
using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Represents the filter settings by name and comment flag
    /// </summary>
    internal sealed class NameCommentFilter : SettingsBase
    {
        /// <summary>
        /// Each field backs a PersistentAttribute2 property; in OnSettingsChanged the Use* flags
        /// decide whether each part of the filter is added at all.
        /// </summary>
        private bool useNeuzavrene;
        private bool useNazev;
        private string nazev;
        private bool nazevCast;
        private bool nazevNegace;
        private bool useKomentarFlag;
        private int komentarFlag;
        private bool komentarFlagNegace;

        /// <summary>
        /// Initializes a new instance of the <see cref="NameCommentFilter"/> class.
        /// </summary>
        public NameCommentFilter(MainApplication application, string settingsXml)
            : base()
        {
            BaseApplication = application;
            // The XML is only stored here; CanSave fills the properties from it through
            // LoadFromXml.
            SettingsXMLString = settingsXml;
        }

        [PersistentAttribute2]
        public bool UseNeuzavrene
        {
            get { return useNeuzavrene; }
            set { useNeuzavrene = value; }
        }

        [PersistentAttribute2]
        public bool UseNazev
        {
            get { return useNazev; }
            set { useNazev = value; }
        }

        [PersistentAttribute2]
        public string Nazev
        {
            get { return nazev; }
            set { nazev = value; }
        }

        [PersistentAttribute2]
        public bool NazevCast
        {
            get { return nazevCast; }
            set { nazevCast = value; }
        }

        [PersistentAttribute2]
        public bool NazevNegace
        {
            get { return nazevNegace; }
            set { nazevNegace = value; }
        }

        [PersistentAttribute2]
        public bool UseKomentarFlag
        {
            get { return useKomentarFlag; }
            set { useKomentarFlag = value; }
        }

        [PersistentAttribute2]
        public int KomentarFlag
        {
            get { return komentarFlag; }
            set { komentarFlag = value; }
        }

        [PersistentAttribute2]
        public bool KomentarFlagNegace
        {
            get { return komentarFlagNegace; }
            set { komentarFlagNegace = value; }
        }

        /// <summary>
        /// This method loads the filter dialog
        /// </summary>
        public override bool CanSave()
        {
            bool returnValue = false;

            if (!base.CanSave()) return returnValue;

            // If loading from XML fails, the dialog is not shown and false is returned.
            if (!LoadFromXml()) return returnValue;

            using (SettingsFilterEditor frmFilter = new SettingsFilterEditor())
            {
                frmFilter.BaseObject = this;
                // Any result other than OK returns false without calling SaveToXml.
                if (frmFilter.ShowDialog() == DialogResult.OK)
                {
                    //load data from form to business object
                    returnValue = SaveToXml();
                }
            }

            return returnValue;
        }

        public override bool ResetProperties()
        {
            base.ResetProperties();

            // Reports success regardless of the base call.
            return true;
        }

        /// <summary>
        /// Creates the standard filter expression.
        /// </summary>
        protected override void OnSettingsChanged()
        {
            // The list is rebuilt from scratch on each change, so entries from earlier settings do
            // not remain.
            ExpressionList.Clear();

            if (UseNeuzavrene)
            {
                ExpressionList.Add(VSR.ActiveFilter_Post_Neuzavrene);
            }
            if (UseNazev)
            {
                // Example: with UseNazev true and Nazev "", BuildExpression gets only the caption
                // and NazevNegace. With Nazev "abc", BuildComparison gets "abc", NazevNegace and
                // NazevCast.
                if (String.IsNullOrEmpty(Nazev))
                {
                    ExpressionList.Add(BuildExpression(VSR.Commons_Nazev, NazevNegace));
                }
                else
                {
                    ExpressionList.Add(BuildComparison(VSR.Commons_Nazev, Nazev, NazevNegace, NazevCast));
                }
            }
            if (UseKomentarFlag)
            {
                // KomentarFlagNegace chooses which of two texts fills the first format slot; the
                // number KomentarFlag fills the second.
                ExpressionList.Add(String.Format(VSR.AdresarFD_PrizMezVetviInfo_1, KomentarFlagNegace == true ? VSR.AdresarFD_FlagNegate : VSR.AdresarFD_FlagPositive, KomentarFlag));
            }
        }

        protected override void ReleaseResources(bool disposing)
        {
            base.ReleaseResources(disposing);
        }
    }
}
