/*
 * Holds a list of custom format styles built from XML text and shows it in
 * CustomFormatStyleListForm. The constructor parses the supplied text through the static ParseXml
 * into ColumnStyleObject items and hands a snapshot array of them to the base list as InnerObject.
 * ExportXml works the other way: it asks each style for its own XML node and joins the nodes under
 * a CustomFormatStyles root. Empty input text gives an empty list, and an empty list exports to an
 * empty string. The dialog instance is kept so CloseDialog can close it from outside and the
 * release method can dispose it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Třída reprezentující dialog pro editaci speciálních formátů vizuálních stylů.
    /// </summary>
    internal sealed class XmlItemCollection : DataObjectList
    {
        #region Members
        /// <summary>
        /// Holds the dialog from the latest ShowEditDialog call; each call replaces it.
        /// </summary>
        private CustomFormatStyleListForm _dialog = null;
        /// <summary>
        /// Set by the constructor through ParseXml, which always supplies a list, so it stays
        /// non-null until released with freeAllStaticMemebers true.
        /// </summary>
        private List<ColumnStyleObject> _formatStyles = null;
        /// <summary>
        /// Holds the XML text that LoadFormatStyles parses into _formatStyles.
        /// </summary>
        private string _defInfoText = string.Empty;
        private int _maxCount = 0;
        private ProgramModuleEnum _programModule;
        #endregion Members

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="applicationElement">Objekt aplikace.</param>
        /// <param name="defInfoText">Základní informace o formátech.</param>
        /// <param name="maxCount">Maximální počet formátů.</param>
        /// <param name="programModule">Programový modul v němž je dialog vyvolán.</param>
        public XmlItemCollection(MainApplication applicationElement, string defInfoText, int maxCount, ProgramModuleEnum programModule)
        {
            // ProgramModule and BaseApplication must be set before LoadFormatStyles, because
            // ParseXml passes both to every ColumnStyleObject it creates.
            this.BaseApplication = applicationElement;
            base.ListObjectName = "CustomFormatStyles";

            base.ListObjectLocation = DBObjectLocationEnum.Agenda;

            base.ShowInfoStatusStrip = true;
            
            this._defInfoText = defInfoText;
            this.CustomFormatStyleMaxCount = maxCount;
            this.ProgramModule = programModule;

            this.LoadFormatStyles();

            // ToArray copies the list, so styles added to or removed from _formatStyles later do
            // not change InnerObject.
            base.InnerObject = this._formatStyles.ToArray();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Nastavuje a vrací maximální počet speciálních formátů.
        /// </summary>
        public int CustomFormatStyleMaxCount
        {
            get { return this._maxCount; }
            set { this._maxCount = value; }
        }

        /// <summary>
        /// Nastavuje a vrací programový modul v němž je dialog vyvolán.
        /// </summary>
        public ProgramModuleEnum ProgramModule
        {
            get { return this._programModule; }
            set { this._programModule = value; }
        }
        #endregion Properties

        #region Metody

        #region Metody dialogu
        /// <summary>
        /// Adds nothing to the base row creation.
        /// </summary>
        public override DataRow CreateRowFromObject(object parentObject)
        {
            DataRow returnValue = base.CreateRowFromObject(parentObject);
            return returnValue;
        }

        public override void FillRowFromObject(object parentObject, DataRow value)
        {
            base.FillRowFromObject(parentObject, value);
        }

        /// <summary>
        /// Otevře dialog pro zadání speciálního formátu.
        /// </summary>
        /// <param name="ownerControl">Řídící prvek, jehož dědictvím je tento dialog.</param>
        public bool ShowEditDialog(Control ownerControl)
        {
            // A new form is created on every call. The result is true only when ShowAsChildForm
            // returns OK.
            this._dialog = new CustomFormatStyleListForm();
            return this.ShowAsChildForm(this._dialog, ownerControl, this) == DialogResult.OK;
        }

        public void CloseDialog()
        {
            // Does nothing when no dialog has been shown yet or after it was released.
            if (this._dialog != null)
            {
                this._dialog.Close();
            }
        }

        /// <summary>
        /// The public overload always runs the ListIds check before exporting.
        /// </summary>
        public bool ExportXml(out string formatString)
        {
            return this.ExportXml(out formatString, true);
        }

        private bool ExportXml(out string formatString, bool checkAvailabilityForeignKeyFields)
        {
            bool returnValue = false;
            
            formatString = string.Empty;

            if (checkAvailabilityForeignKeyFields)
            {
                // When ListIds fails, false is returned with formatString left empty.
                if (!this.ListIds(this._formatStyles))
                {
                    this.ErrorMessage = this.ErrorMessage;
                    return returnValue;
                }
            }

            // With no styles the export succeeds with an empty string, which ParseXml reads back
            // as an empty list.
            if (this._formatStyles.Count < 1)
            {
                returnValue = true;
                return returnValue;
            }

            XmlDocument xmlDocument = new XmlDocument();
            XmlNode xmlRootNode = xmlDocument.CreateElement("CustomFormatStyles");
            xmlDocument.AppendChild(xmlRootNode);

            foreach (ColumnStyleObject item in this._formatStyles)
            {
                XmlNode xmlItemNode;
                // Each style builds its own node in this document. The first failure copies that
                // style's ErrorMessage and returns false, leaving formatString empty.
                if (!item.ExportToXml(xmlDocument, out xmlItemNode))
                {
                    this.ErrorMessage = item.ErrorMessage;
                    return returnValue;
                }

                xmlRootNode.AppendChild(xmlItemNode);
            }

            // No XML declaration was added, so InnerXml holds only the root element and its
            // children.
            formatString = xmlDocument.InnerXml;

            returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// Static, so it can parse text without a collection. On every return path list is non-null
        /// and error is empty unless an item failed.
        /// </summary>
        public static bool ParseXml(string formatString, MainApplication applicationElement, out List<ColumnStyleObject> list, out string error, ProgramModuleEnum programModule)
        {
            bool returnValue = false;

            list = new List<ColumnStyleObject>();

            error = string.Empty;

            // Null or empty text succeeds with an empty list.
            if (!string.IsNullOrEmpty(formatString))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, the document does not fetch external entities or DTDs
                // while loading.
                doc.XmlResolver = null;
                doc.LoadXml(formatString);
                // The path starts at the document root, so text whose root is not
                // CustomFormatStyles yields no nodes and an empty, successful result.
                XmlNodeList xmlItemNodeList = doc.SelectNodes("CustomFormatStyles/CustomFormatStyle");
                foreach (XmlNode xmlItemNode in xmlItemNodeList)
                {
                    // Each node gets a new style created with a null second argument and marked as
                    // an inner object before it imports its values.
                    ColumnStyleObject formatStyle = new ColumnStyleObject(applicationElement, null, programModule);
                    formatStyle.IsInnerObject = true;

                    // On failure the styles parsed before this node stay in list while false is
                    // returned.
                    if (!formatStyle.ImportFromXml(xmlItemNode))
                    {
                        error = formatStyle.ErrorMessage;
                        return returnValue;
                    }

                    list.Add(formatStyle);
                }
            }

            returnValue = true;

            return returnValue;
        }
        #endregion Metody dialogu

        #region Soukromé metody
        /// <summary>
        /// Načte seznam dostupných speciálních formátů.
        /// </summary>
        private void LoadFormatStyles()
        {
            string error = null;
            // The error text is discarded, so the constructor continues with whatever styles
            // parsed before a failure.
            ParseXml(this._defInfoText, this.BaseApplication, out this._formatStyles, out error, this.ProgramModule);
        }

        /// <summary>
        /// Uvolňuje používané prostředky.
        /// </summary>
        /// <param name="freeAllStaticMemebers">Logická hodnota, která určuje, zdali mají být uvolněny statické členské proměnné třídy.</param>
        protected override void ReleaseManagedResources(bool freeAllStaticMemebers)
        {
            // Nothing here is cleared unless freeAllStaticMemebers is true; the base release runs
            // in both cases.
            if (freeAllStaticMemebers)
            {
                if (this._formatStyles != null)
                {
                    this._formatStyles.Clear();
                    this._formatStyles = null;
                }
                if (this._dialog != null)
                {
                    this._dialog.Dispose();
                    this._dialog = null;
                }
            }
            base.ReleaseManagedResources(freeAllStaticMemebers);
        }
        #endregion Soukromé metody
        #endregion Metody
    }
}
