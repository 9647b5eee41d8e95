/*
 * Holds one named entry made of a condition expression, a colour and a strike-out flag for a given
 * program module, and runs it through the shared business-object lifecycle of load, edit dialog,
 * save, delete and XML transfer. Each public operation first asks the base class and returns false
 * when it refuses. Where an id is given, it then loads the record into this same instance and
 * opens ColumnStyleEditorForm on it. Initialize resets the style fields according to the module.
 * Validate requires a name and, for inner objects, rejects a condition that another row in the
 * supplied DataTable already has. The colour travels to and from XML by hand as separate R, G and
 * B values rather than through the generic property export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Xml;

namespace valdatra
{
    internal sealed class ColumnStyleObject : BusinessObject
    {
        /// <summary>
        /// Rows that Validate searches for a clashing Expression1. It may be null, and then the
        /// duplicate check is skipped.
        /// </summary>
        private DataTable _innerObjectDataTable;
        private string _nazev;
        private Color _color1;
        private string _expression1;
        /// <summary>
        /// Starts false here, and Initialize sets it false again, so a fresh or reset entry never
        /// uses strike-out.
        /// </summary>
        private bool _useStrikeoutFont1 = false;
        /// <summary>
        /// Chooses which reset rule Initialize applies and which duplicate filter Validate builds.
        /// Only ProgramModuleEnum.Zakazky has a branch in either method.
        /// </summary>
        private ProgramModuleEnum _program_module;

        public ColumnStyleObject(MainApplication ba, DataTable dataTable, ProgramModuleEnum programModule)
        {
            this.BaseApplication = ba;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;

            this.ObjectName = "MenaRozpiska";
            this.ModuleCaption = "Měna Rozpiska";

            this.HasAccessRights = false;

            this.InnerObjectDataTable = dataTable;
            this.ProgramModule = programModule;

            // ProgramModule is assigned before Initialize, because the reset branches on it.
            // Reversing these two lines would reset the defaults for the wrong module.
            this.Initialize(false);
        }

        public DataTable InnerObjectDataTable
        {
            get { return this._innerObjectDataTable; }
            set { this._innerObjectDataTable = value; }
        }

        [DisplayField]
        public string Nazev
        {
            get { return this._nazev; }
            set { this._nazev = value; }
        }

        [DisplayField]
        public Color Color1
        {
            get { return this._color1; }
            set { this._color1 = value; }
        }

        [DisplayField]
        public string Expression1
        {
            get { return this._expression1; }
            set { this._expression1 = value; }
        }

        [DisplayField]
        public bool UseStrikeoutFont1
        {
            get { return this._useStrikeoutFont1; }
            set { this._useStrikeoutFont1 = value; }
        }

        [DisplayField]
        public ProgramModuleEnum ProgramModule
        {
            get { return this._program_module; }
            set { this._program_module = value; }
        }

        /// <summary>
        /// Opens the dialog on whatever state the instance already holds, with no load. Returns
        /// false if the base refuses or the dialog does not end with OK.
        /// </summary>
        public override bool Edit()
        {
            bool bOK = false;
            if (!base.Edit())
            {
                return bOK;
            }

            bOK = ShowEditForm();

            return bOK;
        }

        /// <summary>
        /// Loads the record by id before the dialog opens. A failed load shows ErrorMessage and
        /// returns false without opening any dialog.
        /// </summary>
        public override bool Edit(System.Guid ObjectParentID)
        {
            bool bOK = false;
            if (!base.Edit(ObjectParentID))
            {
                return bOK;
            }

            if (!LoadRecord(ObjectParentID))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return bOK;
            }
            bOK = ShowEditForm();

            return bOK;
        }

        /// <summary>
        /// IsNew is set before Initialize(true), so the new record opens in the dialog with
        /// default colour and no strike-out.
        /// </summary>
        public override bool Create(System.Guid SourceObjectId)
        {
            bool bOK = false;
            if (!base.Create(SourceObjectId))
            {
                return bOK;
            }

            // The source record is loaded first, so the new record starts from its values.
            // Initialize(true) then overwrites the style fields, but this override never touches
            // Nazev, so the loaded name carries over.
            if (!LoadRecord(SourceObjectId))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return bOK;
            }

            this.IsNew = true;
            Initialize(true);
            bOK = ShowEditForm();

            return bOK;
        }

        /// <summary>
        /// Returns true only when both the base check and LoadObject succeed. LoadObject fills this
        /// instance's properties from the stored record.
        /// </summary>
        public override bool LoadRecord(System.Guid SourceObjectId)
        {
            bool bOK = false;
            if (!base.LoadRecord(SourceObjectId))
            {
                return bOK;
            }

            if (!base.LoadObject(SourceObjectId, this))
            {
                return bOK;
            }
            bOK = true;

            return bOK;
        }

        /// <summary>
        /// Persists this instance through SaveObject only after the base Save agrees. A failure at
        /// either step returns false.
        /// </summary>
        public override bool Save()
        {
            bool bOK = false;
            if (!base.Save())
            {
                return bOK;
            }

            if (!SaveObject(this))
            {
                return bOK;
            }

            bOK = true;

            return bOK;
        }

        /// <summary>
        /// Loads the record and deletes it; no dialog opens.
        /// </summary>
        public override bool Delete(System.Guid SourceObjectId, bool EditFlag)
        {
            bool bOK = false;
            if (!base.Delete(SourceObjectId, EditFlag))
            {
                return bOK;
            }

            if (!LoadRecord(SourceObjectId))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return bOK;
            }

            bOK = DeleteObject(SourceObjectId, this);

            return bOK;
        }

        /// <summary>
        /// The form receives this instance as BaseObject and is disposed by the using block. Only
        /// DialogResult.OK yields true.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool bOK = false;
            if (!base.ShowEditForm())
            {
                return bOK;
            }

            using (ColumnStyleEditorForm OEdit = new ColumnStyleEditorForm())
            {
                OEdit.BaseObject = this;
                if (OEdit.ShowDialog() == DialogResult.OK)
                {
                    bOK = true;

                }
            }
            // Runs after the dialog closes with any result. It is not reached when the base
            // ShowEditForm refuses, because that path returns earlier.
            ReleaseLock();

            return bOK;
        }

        public override bool ExportToXml(XmlDocument XMLDoc, out XmlNode TargetNode)
        {
            bool bOK = false;
            if (!base.ExportToXml(XMLDoc, out TargetNode))
            {
                return bOK;
            }

            // Color1 is kept out of the generic export and written by hand below. The added names
            // are read by ExportObjectToXml, so they must be in the lists before that call.
            this.XMLExportExcludePropertyList.Add("Color1");
            this.XMLExportPropertyList.Add("ColorFontR");
            this.XMLExportPropertyList.Add("Expression1");
            this.XMLExportPropertyList.Add("Expression1Xml");

            if (!base.ExportObjectToXml(this, XMLDoc, out TargetNode))
            {
                return bOK;
            }

            // Writes R, G and B with the invariant culture and drops alpha. For Color.Black the
            // element holds <R>0</R><G>0</G><B>0</B>.
            XmlNode xmlNodeChild = XMLDoc.CreateElement("Color1");
            xmlNodeChild.InnerXml = String.Format("<R>{0}</R><G>{1}</G><B>{2}</B>", Convert.ToString(Color1.R, System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(Color1.G, System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(Color1.B, System.Globalization.CultureInfo.InvariantCulture));
            TargetNode.AppendChild(xmlNodeChild);

            bOK = true;
            return bOK;
        }

        public override bool ImportFromXml(XmlNode XMLNode)
        {
            bool bOK = false;
            if (!base.ImportFromXml(XMLNode))
            {
                return bOK;
            }

            // ColorFontR is taken off the exclude list so the generic import reads it. Color1 is
            // put on the list so the generic import leaves it to the parsing below.
            this.XMLImportExcludePropertyList.Remove("ColorFontR");
            this.XMLImportExcludePropertyList.Add("Color1");

            if (!base.ImportObjectFromXml(this, XMLNode))
            {
                return bOK;
            }

            // Without a Color1 element, the current colour stays. Two layouts are read: R, G and B
            // child elements, which are joined into "R;G;B", or plain text already in that form.
            // For example, "255;0;0" becomes red with alpha 255.
            XmlNode xmlNode1 = XMLNode.SelectSingleNode("Color1");
            if (xmlNode1 != null)
            {
                String strValue1 = xmlNode1.InnerText;
                XmlNode xmlNodeR = xmlNode1.SelectSingleNode("R");
                if (xmlNodeR != null)
                {
                    strValue1 = xmlNodeR.InnerText + ";" + xmlNode1.SelectSingleNode("G").InnerText + ";" + xmlNode1.SelectSingleNode("B").InnerText;
                }
                String[] strArray = strValue1.Split(new char[] { ';' });
                Color1 = Color.FromArgb(Convert.ToInt32(strArray[0], System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(strArray[1], System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(strArray[2], System.Globalization.CultureInfo.InvariantCulture));
            }
            bOK = true;

            return bOK;
        }

        /// <summary>
        /// Resets after the base reset. Expression1 is cleared only for Zakazky, and other modules
        /// keep theirs. Every module gets Color1 Black and no strike-out, and the method always
        /// returns true.
        /// </summary>
        protected override bool Initialize(bool SuppressUpdate)
        {
            base.Initialize(SuppressUpdate);

            ProgramModuleEnum pmEnum = this.ProgramModule;
            switch (pmEnum)
            {
                case ProgramModuleEnum.Zakazky:
                    this.Expression1 = "";
                    break;
            }

            this.Color1 = Color.Black;
            this.UseStrikeoutFont1 = false;

            return true;
        }

        protected override bool Validate()
        {
            bool bOK = false;
            if (!base.Validate())
            {
                return bOK;
            }

            // Fails on a null or empty Nazev before any duplicate search runs, leaving a message
            // in ErrorMessage.
            if (String.IsNullOrEmpty(this.Nazev))
            {
                this.ErrorMessage = "<zadejte název>";
                return bOK;
            }

            // The duplicate check needs both an inner object and a table; otherwise only the name
            // rule applies.
            if (this.IsInnerObject && this.InnerObjectDataTable != null)
            {
                String strFilter = "";
                switch (this.ProgramModule)
                {
                    case ProgramModuleEnum.Zakazky:
                        // Single quotes are doubled for DataTable filter syntax, so a'b is
                        // searched as 'a''b'. A null Expression1 counts as empty. ID<>Id stops a
                        // record from clashing with its own row.
                        strFilter = String.Format("Expression1='{0}' AND ID<>'{1}'", (this.Expression1 ?? "").Replace("'", "''"), this.Id);
                        break;
                }
                // Modules without a filter get an empty result and pass, so only Zakazky enforces
                // a unique expression.
                DataRow[] drs = strFilter.Length > 0 ? this.InnerObjectDataTable.Select(strFilter) : new DataRow[0];
                if (drs.Length > 0)
                {
                    this.ErrorMessage = String.Format("Podmínka [{0}] již existuje !", this.Expression1);
                    return bOK;
                }
            }

            bOK = true;

            return bOK;
        }

        protected override void ReleaseResources(bool IsNew)
        {
            base.ReleaseResources(IsNew);
        }
    }
}
