/*
 * Carries a flat set of decimal figures: three rates, per-rate amounts in the BDPH, DPH and SDPH
 * groups with their Celkem totals, a second block with the _DM suffix, and VyseZaokrouhleni. It
 * also holds a MenaKod string, two enum settings, a caption string and a preview flag. Every
 * property simply stores and returns its field, and nothing here computes, rounds or cross-checks
 * values, so whatever fills the object must keep the totals consistent. The lifecycle methods each
 * ask the base first, load by id when given one, and open VatRateEditorForm on this same instance.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace valdatra
{
    internal sealed class VatRateSettings : BusinessObject
    {
        /// <summary>
        /// Starts false, and this class's Initialize does not set it.
        /// </summary>
        private bool _domaciMenaPreview = false;
        /// <summary>
        /// Nothing in this class assigns either enum, so both start at the enum's zero value.
        /// </summary>
        private ZaokrouhleniTypeEnum _zaokrouhleniType;
        private RozpusteniZaokrouhleniTypeEnum _rozpZaokrouhleniType;
        private string _zaokrouhleniCaption;

        /// <summary>
        /// Sets the identity properties and turns access rights off before Initialize(false) runs,
        /// so they are already in place during that call.
        /// </summary>
        public VatRateSettings(MainApplication ba)
        {
            this.BaseApplication = ba;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;

            this.ObjectName = "DPHRozpiska";
            this.ModuleCaption = "DPH Rozpiska";

            this.HasAccessRights = false;

            this.Initialize(false);
        }

        public bool DomaciMenaPreview
        {
            get { return this._domaciMenaPreview; }
            set { this._domaciMenaPreview = value; }
        }

        public ZaokrouhleniTypeEnum ZaokrouhleniType
        {
            get { return this._zaokrouhleniType; }
            set { this._zaokrouhleniType = value; }
        }

        public RozpusteniZaokrouhleniTypeEnum RozpZaokrouhleniType
        {
            get { return this._rozpZaokrouhleniType; }
            set { this._rozpZaokrouhleniType = value; }
        }

        /// <summary>
        /// A plain string that nothing in this class sets, so it starts null.
        /// </summary>
        public string ZaokrouhleniCaption
        {
            get { return this._zaokrouhleniCaption; }
            set { this._zaokrouhleniCaption = value; }
        }

        /// <summary>
        /// Three rate values. The groups below repeat the Snizena, Zakladni and Dalsi1 names, and
        /// BDPH adds a Nulova entry that has no matching rate field here.
        /// </summary>
        private decimal _sSazba;
        private decimal _zSazba;
        private decimal _dSazba;

        /// <summary>
        /// BDPH has four entries, against three each for DPH and SDPH, so code that walks the
        /// groups side by side must allow for the extra Nulova value.
        /// </summary>
        private decimal _bDPH_nSazba;
        private decimal _bDPH_sSazba;
        private decimal _bDPH_zSazba;
        private decimal _bDPH_dSazba;

        private decimal _dPH_sSazba;
        private decimal _dPH_zSazba;
        private decimal _dPH_dSazba;

        private decimal _sDPH_sSazba;
        private decimal _sDPH_zSazba;
        private decimal _sDPH_dSazba;

        /// <summary>
        /// These totals are stored, not derived: changing a per-rate value does not update them.
        /// </summary>
        private decimal _bDPH_celkem;
        private decimal _dPH_celkem;
        private decimal _sDPH_celkem;

        /// <summary>
        /// The _DM block mirrors the thirteen fields above one for one and is kept separately. No
        /// setter copies or converts between the two blocks.
        /// </summary>
        private decimal _bDPH_nSazba_dm;
        private decimal _bDPH_sSazba_dm;
        private decimal _bDPH_zSazba_dm;
        private decimal _bDPH_dSazba_dm;

        private decimal _dPH_sSazba_dm;
        private decimal _dPH_zSazba_dm;
        private decimal _dPH_dSazba_dm;

        private decimal _sDPH_sSazba_dm;
        private decimal _sDPH_zSazba_dm;
        private decimal _sDPH_dSazba_dm;

        private decimal _bDPH_celkem_dm;
        private decimal _dPH_celkem_dm;
        private decimal _sDPH_celkem_dm;

        /// <summary>
        /// Stored as given, like every amount here; this class applies no rounding.
        /// </summary>
        private decimal _vyseZaokrouhleni;

        /// <summary>
        /// Setters across the block assign straight through with no range check, so zero or
        /// negative rates are kept as given.
        /// </summary>
        public decimal SnizenaSazba
        {
            get { return _sSazba; }
            set
            {
                _sSazba = value;
            }
        }

        public decimal ZakladniSazba
        {
            get { return _zSazba; }
            set
            {
                _zSazba = value;
            }
        }

        public decimal Dalsi1Sazba
        {
            get { return _dSazba; }
            set
            {
                _dSazba = value;
            }
        }

        public decimal BDPH_NulovaSazba
        {
            get { return _bDPH_nSazba; }
            set
            {
                _bDPH_nSazba = value;
            }
        }

        public decimal BDPH_SnizenaSazba
        {
            get { return _bDPH_sSazba; }
            set
            {
                _bDPH_sSazba = value;
            }
        }

        public decimal BDPH_ZakladniSazba
        {
            get { return _bDPH_zSazba; }
            set
            {
                _bDPH_zSazba = value;
            }
        }

        public decimal BDPH_Dalsi1Sazba
        {
            get { return _bDPH_dSazba; }
            set
            {
                _bDPH_dSazba = value;
            }
        }

        public decimal DPH_SnizenaSazba
        {
            get { return _dPH_sSazba; }
            set
            {
                _dPH_sSazba = value;
            }
        }

        public decimal DPH_ZakladniSazba
        {
            get { return _dPH_zSazba; }
            set
            {
                _dPH_zSazba = value;
            }
        }

        public decimal DPH_Dalsi1Sazba
        {
            get { return _dPH_dSazba; }
            set
            {
                _dPH_dSazba = value;
            }
        }

        public decimal SDPH_SnizenaSazba
        {
            get { return _sDPH_sSazba; }
            set
            {
                _sDPH_sSazba = value;
            }
        }

        public decimal SDPH_ZakladniSazba
        {
            get { return _sDPH_zSazba; }
            set
            {
                _sDPH_zSazba = value;
            }
        }

        public decimal SDPH_Dalsi1Sazba
        {
            get { return _sDPH_dSazba; }
            set
            {
                _sDPH_dSazba = value;
            }
        }

        /// <summary>
        /// A writable total. For example, after setting BDPH_SnizenaSazba to 100 and
        /// BDPH_ZakladniSazba to 200, BDPHCelkem still reads 0 until it is set itself.
        /// </summary>
        public decimal BDPHCelkem
        {
            get { return _bDPH_celkem; }
            set
            {
                _bDPH_celkem = value;
            }
        }

        public decimal DPHCelkem
        {
            get { return _dPH_celkem; }
            set
            {
                _dPH_celkem = value;
            }
        }

        public decimal SDPHCelkem
        {
            get { return _sDPH_celkem; }
            set
            {
                _sDPH_celkem = value;
            }
        }

        /// <summary>
        /// Setting BDPH_NulovaSazba leaves this value unchanged, because the two blocks are
        /// independent.
        /// </summary>
        public decimal BDPH_NulovaSazba_DM
        {
            get { return _bDPH_nSazba_dm; }
            set
            {
                _bDPH_nSazba_dm = value;
            }
        }

        public decimal BDPH_SnizenaSazba_DM
        {
            get { return _bDPH_sSazba_dm; }
            set
            {
                _bDPH_sSazba_dm = value;
            }
        }

        public decimal BDPH_ZakladniSazba_DM
        {
            get { return _bDPH_zSazba_dm; }
            set
            {
                _bDPH_zSazba_dm = value;
            }
        }

        public decimal BDPH_Dalsi1Sazba_DM
        {
            get { return _bDPH_dSazba_dm; }
            set
            {
                _bDPH_dSazba_dm = value;
            }
        }

        public decimal DPH_SnizenaSazba_DM
        {
            get { return _dPH_sSazba_dm; }
            set
            {
                _dPH_sSazba_dm = value;
            }
        }

        public decimal DPH_ZakladniSazba_DM
        {
            get { return _dPH_zSazba_dm; }
            set
            {
                _dPH_zSazba_dm = value;
            }
        }

        public decimal DPH_Dalsi1Sazba_DM
        {
            get { return _dPH_dSazba_dm; }
            set
            {
                _dPH_dSazba_dm = value;
            }
        }

        public decimal SDPH_SnizenaSazba_DM
        {
            get { return _sDPH_sSazba_dm; }
            set
            {
                _sDPH_sSazba_dm = value;
            }
        }

        public decimal SDPH_ZakladniSazba_DM
        {
            get { return _sDPH_zSazba_dm; }
            set
            {
                _sDPH_zSazba_dm = value;
            }
        }

        public decimal SDPH_Dalsi1Sazba_DM
        {
            get { return _sDPH_dSazba_dm; }
            set
            {
                _sDPH_dSazba_dm = value;
            }
        }

        public decimal BDPHCelkem_DM
        {
            get { return _bDPH_celkem_dm; }
            set
            {
                _bDPH_celkem_dm = value;
            }
        }

        public decimal DPHCelkem_DM
        {
            get { return _dPH_celkem_dm; }
            set
            {
                _dPH_celkem_dm = value;
            }
        }

        public decimal SDPHCelkem_DM
        {
            get { return _sDPH_celkem_dm; }
            set
            {
                _sDPH_celkem_dm = value;
            }
        }

        public decimal VyseZaokrouhleni
        {
            get { return _vyseZaokrouhleni; }
            set
            {
                _vyseZaokrouhleni = value;
            }
        }

        /// <summary>
        /// Starts null, since no code in this class assigns it.
        /// </summary>
        private string _menaKod;

        public string MenaKod
        {
            get
            {
                return _menaKod;
            }
            set
            {
                _menaKod = value;
            }
        }

        /// <summary>
        /// Opens the dialog on the values already in memory, without loading. Returns false if the
        /// base refuses or the dialog ends without OK.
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
        /// The order matters: the base check runs first, then the load, then the dialog. A
        /// failed load shows ErrorMessage and never opens the dialog.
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
        /// IsNew is set before Initialize(true), so the reset state and the dialog both see a
        /// new record. If the user cancels, IsNew stays true on this instance.
        /// </summary>
        public override bool Create(System.Guid SourceObjectId)
        {
            bool bOK = false;
            if (!base.Create(SourceObjectId))
            {
                return bOK;
            }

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
        /// The base load has to succeed before the object is reloaded from the database. When it
        /// fails, the fields keep their old values.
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
        /// Saves the record; no dialog opens.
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

            // Because the record is loaded first, a failed load shows ErrorMessage and
            // DeleteObject is never reached.
            if (!LoadRecord(SourceObjectId))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return bOK;
            }

            bOK = DeleteObject(SourceObjectId, this);

            return bOK;
        }

        /// <summary>
        /// VatRateEditorForm receives this instance as BaseObject and is disposed by the using
        /// block when it closes. Only DialogResult.OK yields true.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool bOK = false;
            if (!base.ShowEditForm())
            {
                return bOK;
            }

            using (VatRateEditorForm OEdit = new VatRateEditorForm())
            {
                OEdit.BaseObject = this;
                if (OEdit.ShowDialog() == DialogResult.OK)
                {
                    bOK = true;

                }
            }
            // Runs after every dialog result, but not when the base refuses, since that path
            // returns before the dialog.
            ReleaseLock();

            return bOK;
        }

        /// <summary>
        /// Adds no defaults of its own. When Create loads a source record and then calls
        /// Initialize(true), the loaded figures stay unless the base reset changes them. The method
        /// always returns true.
        /// </summary>
        protected override bool Initialize(bool SuppressUpdate)
        {
            base.Initialize(SuppressUpdate);


            return true;
        }

        /// <summary>
        /// Adds no field rule, so any combination of rates, totals and settings passes whenever the
        /// base check does.
        /// </summary>
        protected override bool Validate()
        {
            bool bOK = false;
            if (!base.Validate())
            {
                return bOK;
            }

            bOK = true;

            return bOK;
        }

        /// <summary>
        /// Only forwards to the base, since the fields here are plain values and strings.
        /// </summary>
        protected override void ReleaseResources(bool IsNew)
        {
            base.ReleaseResources(IsNew);
        }
    }
}
