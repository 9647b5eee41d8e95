/*
 * Represents one exchange-index recipient record, edited through a data-exchange settings dialog
 * instead of a plain edit form. Load, save, create and delete follow the same pattern: the base
 * check runs first, then a record is loaded into this instance by id. ShowEditForm shows
 * DataExchangeSettingsForm with this object bound to it. After the dialog closes, the MakeAction
 * flag and the DataExchangeType value decide whether an ExportImportForm run starts. Initialize
 * clears MakeAction, so a newly built or newly created object has no run pending.
 */
using System;

using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Třída reprezentující databázovou tabulku Příjemce indexu výměny.
    /// </summary>
    internal sealed class AgendaExchangeObject : BusinessObject
    {
        #region Members
        /// <summary>
        /// Selects which run ShowEditForm starts when MakeAction is set; only the Client value is
        /// acted on there.
        /// </summary>
        private DataExchangeTypeEnum _dataExchangeType;
        /// <summary>
        /// Stays false until the settings dialog sets it; ShowEditForm reads it after the dialog
        /// closes to decide whether to start a run.
        /// </summary>
        private bool _makeAction = false;
        #endregion Members

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="applicationElement">Objekt aplikace.</param>
        public AgendaExchangeObject(MainApplication applicationElement)
        {
            // The base metadata is assigned before Initialize(false), and that call also clears
            // MakeAction.
            this.BaseApplication = applicationElement;

            base.ObjectLocation = DBObjectLocationEnum.Agenda;
            base.ObjectName = "Recipient";
            base.ModuleCaption = "Příjemce indexu výměny";
            base.HasAccessRights = false;

            this.Initialize(false);
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Nastavuje a vrací typ typ exportu dat.
        /// </summary>
        public DataExchangeTypeEnum DataExchangeType
        {
            get { return this._dataExchangeType; }
            set { this._dataExchangeType = value; }
        }

        /// <summary>
        /// Nastavuje a vrací zda volba Provést akci dialogu je povolena
        /// </summary>
        public bool MakeAction
        {
            get { return this._makeAction; }
            set { this._makeAction = value; }
        }
        #endregion Properties

        #region Methods

        #region Database methods
        /// <summary>
        /// Shows the settings dialog on the values already in memory, with no load.
        /// </summary>
        public override bool Edit()
        {
            bool returnValue = false;

            if (!base.Edit())
            {
                return returnValue;
            }

            returnValue = this.ShowEditForm();

            return returnValue;
        }

        /// <summary>
        /// A load failure shows the base ErrorMessage and stops before the dialog.
        /// </summary>
        public override bool Edit(Guid id)
        {
            bool returnValue = false;

            if (!base.Edit(id))
            {
                return returnValue;
            }

            if (!this.LoadRecord(id))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return returnValue;
            }

            returnValue = this.ShowEditForm();

            return returnValue;
        }

        /// <summary>
        /// A failed load stops creation before any reset or dialog.
        /// </summary>
        public override bool Create(Guid id)
        {
            bool returnValue = false;

            if (!base.Create(id))
            {
                return returnValue;
            }

            if (!this.LoadRecord(id))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return returnValue;
            }
            
            // IsNew and the refreshed initialization are applied after LoadRecord, so values read
            // for the given id are reset to new-record defaults before editing.
            this.IsNew = true;
            this.Initialize(true);
            returnValue = this.ShowEditForm();

            return returnValue;
        }

        /// <summary>
        /// Succeeds only when the base check and LoadObject into this instance both succeed.
        /// </summary>
        public override bool LoadRecord(Guid id)
        {
            bool returnValue = false;

            if (!base.LoadRecord(id))
            {
                return returnValue;
            }

            if (!this.LoadObject(id, this))
            {
                return returnValue;
            }

            returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// True only when the base accepts and SaveObject persists this instance.
        /// </summary>
        public override bool Save()
        {
            bool returnValue = false;

            if (!base.Save())
            {
                return returnValue;
            }

            if (!this.SaveObject(this))
            {
                return returnValue;
            }

            returnValue = true;

            return returnValue;
        }

        /// <summary>
        /// The record is loaded into this instance before DeleteObject runs; refreshDataChecked
        /// reaches only the base check.
        /// </summary>
        public override bool Delete(Guid id, bool refreshDataChecked)
        {
            bool returnValue = false;

            if (!base.Delete(id, refreshDataChecked))
            {
                return returnValue;
            }

            if (!this.LoadRecord(id))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return returnValue;
            }

            returnValue = this.DeleteObject(id, this);
            
            return returnValue;
        }
        #endregion Database methods

        #region Actions
        /// <summary>
        /// The result reflects only whether the settings dialog closed with OK. A run started
        /// afterwards does not change it.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool returnValue = false;

            if (!base.ShowEditForm())
            {
                return returnValue;
            }

            using (DataExchangeSettingsForm dialog = new DataExchangeSettingsForm())
            {
                dialog.BaseObject = this;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    returnValue = true;
                }
            }

            // The record lock is released before any export or import run, so that run opens with
            // this record already unlocked.
            this.ReleaseLock();

            // MakeAction is read whatever the dialog result was, so a value set inside the dialog
            // takes effect even when it is cancelled.
            if (this.MakeAction)
            {
                switch (this.DataExchangeType)
                {
                    // Only Client starts a run; every other DataExchangeType value leaves the
                    // switch without action.
                    case DataExchangeTypeEnum.Client:

                        // The form is disposed as soon as its Edit call returns.
                        using (ExportImportForm server = new ExportImportForm(BaseApplication))
                        {
                            server.IsInnerObject = true;
                            // A one-element array holding the form itself is passed to
                            // CreateInnerDataRow, and the resulting row becomes its
                            // InnerObjectDataRow before Edit is called.
                            ExportImportForm[] temp = new ExportImportForm[] { server };
                            ExportImportForm[] values = temp;
                            server.InnerObjectDataRow = server.CreateInnerDataRow(values);

                            // The form is edited under its own Id.
                            server.Edit(server.Id);
                        }
                        break;
                }
            }

            return returnValue;
        }
        #endregion Actions

        #region Private methods
        /// <summary>
        /// Nastaví hodnoty členských proměnných. Pokud jsou jednotlivé proměnné nastaveny na Null, je nastavena defaultní hodnota proměnné. 
        /// </summary>
        /// <param name="refreshData">Logická hodnota, která určuje, zdali mají vazební vlastnosti objektu aktualizovat svá data v připojené databázi.</param>
        protected override bool Initialize(bool refreshData)
        {
            // Only MakeAction is reset here; DataExchangeType keeps whatever value it had.
            base.Initialize(refreshData);

            this.MakeAction = false;

            return true;
        }

        /// <summary>
        /// No checks beyond the base validation.
        /// </summary>
        protected override bool Validate()
        {
            bool returnValue = false;

            if (!base.Validate())
            {
                return returnValue;
            }

            returnValue = true;

            return returnValue;
        }
        #endregion

        #region Overridden methods
        protected override void ReleaseResources(bool freeAllStaticMemebers)
        {
            base.ReleaseResources(freeAllStaticMemebers);
        }
        #endregion Overridden methods
        #endregion Methods
    }
}
