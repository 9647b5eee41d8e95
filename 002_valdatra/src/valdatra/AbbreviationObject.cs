/*
 * Represents one keyword record and handles loading, creating, editing, saving and deleting it
 * through the BusinessObject base class. Each public operation asks the base implementation first
 * and stops with false when the base refuses. Operations that take an id then load the record into
 * this same instance before the edit dialog opens or the delete runs. ShowEditForm hands this
 * object to AbbreviationEditForm, which edits it in place, and releases the record lock once the
 * dialog closes.
 */
using System;

using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// Třída reprezentující databázovou tabulku Klíčová slova.
    /// </summary>
    internal sealed class AbbreviationObject : BusinessObject
    {
        #region Members
        /// <summary>
        /// Backing field for Zkratka; it starts as null, and Initialize here does not assign it.
        /// </summary>
        private string _abbreviation;
        #endregion Members

        #region Constructors
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="applicationElement">Objekt aplikace.</param>
        public AbbreviationObject(MainApplication applicationElement)
        {
            // The base metadata is assigned before Initialize(false) runs at the end of
            // construction; Create later uses Initialize(true) instead.
            this.BaseApplication = applicationElement;

            base.ObjectLocation = DBObjectLocationEnum.Agenda;
            base.ObjectName = "KeyWord";
            base.ModuleCaption = "Klíčové slovo";
            base.HasAccessRights = false;

            this.Initialize(false);
        }
        #endregion Constructors

        #region Properties
        public string Zkratka
        {
            get { return this._abbreviation; }
            set { this._abbreviation = value; }
        }
        #endregion Properties
        
        #region Methods
        #region Database methods
        /// <summary>
        /// Opens the dialog on the values already held in memory, with no load. The result is false
        /// when the base refuses, otherwise it is the dialog result.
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
        /// If the load fails, the base ErrorMessage is shown and false is returned without opening
        /// the dialog.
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
        /// The record for id is loaded first, then IsNew and Initialize(true) switch it to
        /// new-record state before the dialog opens, so a failed load stops creation.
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

            this.IsNew = true;
            this.Initialize(true);
            returnValue = this.ShowEditForm();

            return returnValue;
        }

        /// <summary>
        /// Both the base check and LoadObject must succeed; LoadObject fills this instance rather
        /// than returning a new one.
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
        /// The result is true only when the base accepts and SaveObject persists this instance.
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
        /// refreshDataChecked goes only to the base check. The record is loaded before DeleteObject
        /// so this instance holds the row being deleted.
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
        /// Returns true only for DialogResult.OK. The form receives this object through BaseObject
        /// and changes its properties directly.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool returnValue = false;

            if (!base.ShowEditForm())
            {
                return returnValue;
            }

            using (AbbreviationEditForm dialog = new AbbreviationEditForm())
            {
                dialog.BaseObject = this;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    returnValue = true;
                }
            }

            // The lock is released after the dialog closes on both OK and cancel, but not when the
            // base check returned early.
            this.ReleaseLock();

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
            // Adds nothing to the base initialization and returns true whatever the base reports.
            base.Initialize(refreshData);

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
        #endregion Private methods

        #region Overridden methods
        protected override void ReleaseResources(bool freeAllStaticMemebers)
        {
            base.ReleaseResources(freeAllStaticMemebers);
        }
        #endregion Overridden methods
        #endregion Methods
    }
}
