/*
 * Defines a persisted card with a name, code, heading, link ID, two rounding settings and two text
 * fields. The card is stored through the BusinessObject base and edited in a modal
 * DocumentSettingsEditor. Each public action (Edit, Create, Save, Delete) calls the base version
 * first and stops as soon as a step returns false. Edit, Create and Delete reload the record
 * through LoadRecord, which also forces DissolutionRounding to NulovaSazba when
 * CurrentFirma.PlatceDPH is false. Create copies an existing record into a new one. Validate
 * requires a name and a code that is non-empty and not already in the code table.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;

namespace valdatra
{
    #region RoundingCard
    /// <summary>
    /// Class RoundingCard
    /// </summary>
    internal sealed class RoundingCard : BusinessObject
    {
        #region Constructor, destructor

        /// <summary>
        /// Sets the identity the base class works with: ObjectName "Y" is also the key passed to
        /// GetNextCode, and the module caption is built from it.
        /// </summary>
        public RoundingCard(MainApplication baseApplication)
        {
            this.BaseApplication = baseApplication;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;
            this.ObjectName = "Y";
            this.ModuleCaption = ObjectName + " čísla řady";
            this.HasAccessRights = false;
            // Passing false makes Initialize set the default heading "Doklad {CC}". The code is
            // assigned for every call.
            Initialize(false);
        }


        #endregion
        #region Custom member variables

        private string sNazev;
        private string sKod;
        private Guid guidCisloDokladuRada_ID;
        private string sNadpis;
        private ZaokrouhleniTypeEnum eZaokrouhleni;
        private RozpusteniZaokrouhleniTypeEnum eRozpZaokrouhleni;
        /// <summary>
        /// Unlike the other persisted fields, the two text fields are marked ExcludedField with a
        /// length of 0 on their properties.
        /// </summary>
        private string sTextPred;
        private string sTextZa; 

        #endregion
        #region Custom properties

        /// <summary>
        ///  Gets or sets Nazev
        /// </summary>
        [LengthField(50), Persisted]
        public string Nazev
        {
            get { return sNazev; }
            set { sNazev = value; }
        }

        /// <summary>
        ///  Gets or sets Code
        /// </summary>
        [Persisted, LengthField(10)]
        public string Code
        {
            get { return sKod; }
            set { sKod = value; }
        }

        /// <summary>
        ///  Gets or sets CisloDokladuRada
        /// </summary>
        [Persisted]
        public Guid CisloDokladuRada_ID
        {
            // ID of a linked record; the card only stores and returns it and never checks it here.
            get { return guidCisloDokladuRada_ID; }
            set { guidCisloDokladuRada_ID = value; }
        }

        /// <summary>
        ///  Gets or sets Nadpis
        /// </summary>
        [Persisted, LengthField(50)]
        public string Nadpis
        {
            get { return sNadpis; }
            set { sNadpis = value; }
        }

        /// <summary>
        ///  Gets or sets Rounding
        /// </summary>
        [Persisted]
        public ZaokrouhleniTypeEnum Rounding
        {
            get { return eZaokrouhleni; }
            set { eZaokrouhleni = value; }
        }

        /// <summary>
        ///  Gets or sets DissolutionRounding
        /// </summary>
        [Persisted]
        public RozpusteniZaokrouhleniTypeEnum DissolutionRounding
        {
            get { return eRozpZaokrouhleni; }
            set { eRozpZaokrouhleni = value; }
        }

        /// <summary>
        ///  Gets or sets TextPred
        /// </summary>
        [Persisted, LengthField(0), ExcludedField]
        public string TextPred
        {
            get { return sTextPred; }
            set { sTextPred = value; }
        }

        /// <summary>
        ///  Gets or sets TextZa
        /// </summary>
        [Persisted, ExcludedField, LengthField(0)]
        public string TextZa
        {
            get { return sTextZa; }
            set { sTextZa = value; }
        }
        #endregion

        #region Other overriden methods
        /// <summary>
        /// Opens the dialog on the object's current state without loading anything; the result is
        /// true only when the user confirms.
        /// </summary>
        public override bool Edit()
        {
            if (!base.Edit())
            {
                return false;
            }
            return ShowEditForm();
        }
        public override bool Edit(Guid recordOid)
        {
            if (!base.Edit(recordOid))
            {
                return false;
            }
            // Loading can fail after the base Edit has succeeded, so the error text left in
            // ErrorMessage is shown before returning false.
            if (!LoadRecord(recordOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return false;
            }
            return ShowEditForm();
        }
        public override bool Create(Guid recordOid)
        {
            if (!base.Create(recordOid))
            {
                return false;
            }
            // Create starts from an existing record: its values become the starting values of the
            // new card, including Nadpis, which Initialize(true) leaves unchanged.
            if (!LoadRecord(recordOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return false;
            }
            // The loaded record is turned into a new one, then Initialize(true) assigns a fresh
            // code, so the copy does not keep the source code and fail the uniqueness check.
            IsNew = true;
            Initialize(true);
            return ShowEditForm();
        }
        /// <summary>
        /// Base checks run first, then LoadObject fills this instance's persisted properties from
        /// the stored row.
        /// </summary>
        public override bool LoadRecord(Guid recordOid)
        {
            if (!base.LoadRecord(recordOid))
            {
                return false;
            }
            if (!this.LoadObject(recordOid, this))
            {
                return false;
            }
            // Applied after every load, so for a firm with PlatceDPH false the stored value is
            // overridden and saving the card writes NulovaSazba back.
            if (!BaseApplication.CurrentFirma.PlatceDPH)
            {
                DissolutionRounding = RozpusteniZaokrouhleniTypeEnum.NulovaSazba;
            }
            return true;
        }
        public override bool Save()
        {
            if (!base.Save())
            {
                return false;
            }
            // SaveObject writes this instance only after the base Save passes, and the base Save
            // is where Validate is expected to run.
            if (!SaveObject(this))
            {
                return false;
            }
            return true;
        }
        public override bool Delete(Guid recordOid, bool lockRecord)
        {
            if (!base.Delete(recordOid, lockRecord))
            {
                return false;
            }
            // The record is loaded before DeleteObject, so a missing or unreadable record stops
            // the delete and shows ErrorMessage.
            if (!LoadRecord(recordOid))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return false;
            }
            return DeleteObject(recordOid, this);
        }
        /// <summary>
        /// provede se pred zobrazenim formu
        /// ve formu se zadava, kde se i opoustiDialog
        /// </summary>
        /// <returns></returns>
        public override bool ShowEditForm()
        {
            if (!base.ShowEditForm())
            {
                return false;
            }
            bool bRetval = false;
            // The editor gets this object as BaseObject and works on its properties directly; the
            // using block disposes the form even when the dialog throws.
            using (DocumentSettingsEditor frm = new DocumentSettingsEditor())
            {
                frm.BaseObject = this;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bRetval = true;
                }
            }
            // Called whether the dialog ended with OK or not, so the lock taken for editing is
            // released on both paths.
            ReleaseLock();
            return bRetval;
        }
        /// <summary>
        /// nastaveni defaultnich parametru pri zalozeni zaznamu
        /// </summary>
        /// <returns></returns>
        protected override bool Initialize(bool isNewRecord)
        {
            // The base defaults are set first, so the heading and code set below replace any
            // values it assigns.
            base.Initialize(isNewRecord);
            if (!isNewRecord)
            {
                Nadpis = "Doklad {CC}";
            }
            // A fresh code is drawn on every call, from the constructor and from Create, so a
            // copied record never keeps its source's code.
            Code = this.GetNextCode(ObjectName, "Číselník kódů denní účetnosti");
            return true;
        }

        #endregion
        #region Validity checking methods

        /// <summary>
        /// provede se pri kontrole formu
        /// </summary>
        /// <returns></returns>
        protected override bool Validate()
        {
            if (!base.Validate())
            {
                return false;
            }

            //kontrola povinnych poli
            if (string.IsNullOrEmpty(Nazev))
            {
                // The message is left in ErrorMessage for the caller to show; Validate itself
                // shows nothing.
                ErrorMessage = "Název nesmí být prázdný";
                return false;
            }
            // The last argument is true whenever CardActionWithForm is anything but None, and it
            // is passed the same way to the duplicate check.
            if (!this.CheckEmptyValue("Kod", Code, RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
            {
                return false;
            }
            // Looks up Code in the code table under the same table name that Initialize uses to
            // draw new codes, and a duplicate fails validation.
            if (!this.CheckDuplicateValue("Číselník kódů denní účetnosti", "Kod", Code, "Číselník kódů", RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Record methods
        /// <summary>
        /// Adds nothing to the base cleanup; applyProperties is passed on unchanged.
        /// </summary>
        protected override void ReleaseResources(bool applyProperties)
        {
            base.ReleaseResources(applyProperties);
        }

        #endregion
    }

    #endregion
}
