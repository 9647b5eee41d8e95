/*
 * Keeps settings for an overview report and stores most of them per user through
 * BaseApplication.UserSettings, not only in the object's record. The settings key,
 * ObjectNameForUserSettings, is the object name followed by the integer value of EntityType, so
 * each entity type given to the constructor keeps its own values. LoadRecord loads the object and
 * then reads every setting, with a default for any missing key; Save stores the object and then
 * writes the same keys back. Edit, Create and EditInner load before showing ReportSettingsForm,
 * and ShowEditForm releases the lock once the dialog closes.
 */
using System;
using System.Xml;

namespace valdatra
{
    internal sealed class ReportSettings : BusinessObject
    {
        /// <summary>
        /// Set by the constructor. Its integer value is part of the user-settings key, so changing
        /// it later switches which stored values LoadRecord and Save use.
        /// </summary>
        private ProgramModuleEnum _entityType;
        private PrehledovaSestavaTypeEnum _sestavaType;
        /// <summary>
        /// Saved and read under its own key; the two dates are saved even when it is false.
        /// </summary>
        private bool _useDatumVystaveni;
        /// <summary>
        /// Kept in user settings as an XML date-time string; defaults to today's date at midnight.
        /// </summary>
        private DateTime _datumVystaveniOd;
        private DateTime _datumVystaveniDo;
        private bool _useZalohovaFaktura;
        private bool _useUhrazeno;
        private AdresaSeskupeniTypeEnum _adresaSeskupeniType;
        private bool _useMena;
        private string _mena;
        private bool _zobrazovatCiziMenu;
        public string ObjectNameForUserSettings
        {
            // Example: with ObjectName "_PrehledOdberatele" and an EntityType whose integer value
            // is 3, the key is "_PrehledOdberatele3".
            get { return (string.Format("{0}{1}", ObjectName, (int)EntityType)); }
        }
        public ProgramModuleEnum EntityType
        {
            get
            {
                return (_entityType);
            }
            set
            {
                _entityType = value;
            }
        }
        public PrehledovaSestavaTypeEnum SestavaType
        {
            get { return (_sestavaType); }
            set {_sestavaType = value;}
        }
        public bool UseDatumVystaveni
        {
            get {return (_useDatumVystaveni);}
            set {_useDatumVystaveni = value;}
        }
        public DateTime DatumVystaveniOd
        {
            get {return (_datumVystaveniOd);}
            set {_datumVystaveniOd = value;}
        }
        public DateTime DatumVystaveniDo
        {
            get {return (_datumVystaveniDo);}
            set {_datumVystaveniDo = value;}
        }
        public bool UseZalohovaFaktura
        {
            get {return (_useZalohovaFaktura);}
            set {_useZalohovaFaktura = value;}
        }
        public bool UseUhrazeno
        {
            get {return (_useUhrazeno);}
            set {_useUhrazeno = value;}
        }
        public AdresaSeskupeniTypeEnum AdresaSeskupeniType
        {
            get {return (_adresaSeskupeniType);}
            set {_adresaSeskupeniType = value;}
        }
        public bool UseMena
        {
            get { return (_useMena); }
            set { _useMena = value; }
        }
        public string Mena
        {
            get { return (_mena); }
            set { _mena = value; }
        }
        public bool ZobrazovatCiziMenu
        {
            get
            {
                return (_zobrazovatCiziMenu);
            }
            set
            {
                _zobrazovatCiziMenu = value;
            }
        }
        /// <summary>
        /// Fixed at 10; it has no setter and is not saved with the other settings.
        /// </summary>
        public int TOPCount
        {
            get { return (10); }
        }
        public string SortColumnName
        {
            get
            {
                // Returns "Tržba s DPH" for OdberateleObratBDPH and ZakazkyObratBDPH, and "Obrat s
                // DPH" for every other report type.
                if ((SestavaType == PrehledovaSestavaTypeEnum.OdberateleObratBDPH) ||
                    (SestavaType == PrehledovaSestavaTypeEnum.ZakazkyObratBDPH))
                    return ("Tržba s DPH");
                return ("Obrat s DPH");
            }
        }
        public ReportSettings(MainApplication cur, ProgramModuleEnum entityType)
        {
            BaseApplication = cur;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = "_PrehledOdberatele";
            ModuleCaption = "Přehled odběratele";
            HasAccessRights = false;
            // EntityType is assigned before Initialize(false), so the settings key is already
            // complete when initialization runs.
            EntityType = entityType;
            Initialize(false);
        }

        public override bool Edit()
        {
            const bool retValue = false;

            if (!base.Edit())
                return (retValue);

            return (ShowEditForm());
        }

        public override bool Edit(Guid objID)
        {
            const bool retValue = false;

            if (!base.Edit(objID))
                return (retValue);

            // A failed load shows ErrorMessage and returns false without opening the form.
            if (!LoadRecord(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return (ShowEditForm());
        }

        public override bool Create(Guid objID)
        {
            const bool retValue = false;

            if (!base.Create(objID))
                return (retValue);

            if (!LoadRecord(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            // The loaded record serves as a template: IsNew is set before Initialize(true), so the
            // form opens on an unsaved object.
            IsNew = true;
            Initialize(true);

            return (ShowEditForm());
        }

        public override bool LoadRecord(Guid objID)
        {
            const bool retValue = false;

            if (!base.LoadRecord(objID))
                return retValue;

            // Settings are read only after LoadObject succeeds; a failed load leaves the current
            // setting values as they were.
            if (!this.LoadObject(objID, this))
                return retValue;

            // Enum settings are stored as ints with default 0, so a missing key yields the enum
            // member whose value is 0.
            this.SestavaType = (PrehledovaSestavaTypeEnum)BaseApplication.UserSettings.ReadUserInt(this.ObjectNameForUserSettings, "SestavaType", 0, DBObjectLocationEnum.Agenda);
            this.UseDatumVystaveni = BaseApplication.UserSettings.ReadUserBool(this.ObjectNameForUserSettings, "UseDatumVystaveni", false, DBObjectLocationEnum.Agenda);
            // Dates round-trip as strings. The default is today's date formatted by XmlConvert in
            // Unspecified mode and parsed back in the same mode, so a missing key gives today at
            // midnight. A stored string that is not a valid XML date makes XmlConvert.ToDateTime
            // throw.
            this.DatumVystaveniOd = System.Xml.XmlConvert.ToDateTime(BaseApplication.UserSettings.ReadUserString(this.ObjectNameForUserSettings, "DatumVystaveniOd",
                XmlConvert.ToString(DateTime.Now.Date, XmlDateTimeSerializationMode.Unspecified), DBObjectLocationEnum.Agenda), XmlDateTimeSerializationMode.Unspecified);
            this.DatumVystaveniDo = System.Xml.XmlConvert.ToDateTime(BaseApplication.UserSettings.ReadUserString(this.ObjectNameForUserSettings, "DatumVystaveniDo",
                XmlConvert.ToString(DateTime.Now.Date, XmlDateTimeSerializationMode.Unspecified), DBObjectLocationEnum.Agenda), XmlDateTimeSerializationMode.Unspecified);
            this.UseZalohovaFaktura = BaseApplication.UserSettings.ReadUserBool(this.ObjectNameForUserSettings, "UseZalohovaFaktura", false, DBObjectLocationEnum.Agenda);
            this.UseUhrazeno = BaseApplication.UserSettings.ReadUserBool(this.ObjectNameForUserSettings, "UseUhrazeno", false, DBObjectLocationEnum.Agenda);
            this.AdresaSeskupeniType = (AdresaSeskupeniTypeEnum)BaseApplication.UserSettings.ReadUserInt(this.ObjectNameForUserSettings, "AdresaSeskupeniType", 0, DBObjectLocationEnum.Agenda);
            this.UseMena = BaseApplication.UserSettings.ReadUserBool(this.ObjectNameForUserSettings, "UseMena", false, DBObjectLocationEnum.Agenda);
            // Falls back to an empty string when no value is stored under Mena.
            this.Mena = BaseApplication.UserSettings.ReadUserString(this.ObjectNameForUserSettings, "Mena", string.Empty, DBObjectLocationEnum.Agenda);
            this.ZobrazovatCiziMenu = BaseApplication.UserSettings.ReadUserBool(this.ObjectNameForUserSettings, "ZobrazovatCiziMenu", false, DBObjectLocationEnum.Agenda);

            return (true);
        }

        public override bool Save()
        {
            const bool retValue = false;

            if (!base.Save())
                return (retValue);

            // Settings are written only after SaveObject succeeds, so a failed save writes none of
            // them.
            if (!SaveObject(this))
                return (retValue);

            // Each value is written under the same key it is read with in LoadRecord;
            // renaming a key here makes the stored value unreadable.
            BaseApplication.UserSettings.WriteUserInt(this.ObjectNameForUserSettings, "SestavaType",
                (int)SestavaType, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserBool(this.ObjectNameForUserSettings, "UseDatumVystaveni",
                UseDatumVystaveni, DBObjectLocationEnum.Agenda);
            // Written in the same Unspecified mode that LoadRecord parses with; changing the mode
            // on one side alone breaks the round trip.
            BaseApplication.UserSettings.WriteUserString(this.ObjectNameForUserSettings, "DatumVystaveniOd",
                XmlConvert.ToString(DatumVystaveniOd, XmlDateTimeSerializationMode.Unspecified), DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserString(this.ObjectNameForUserSettings, "DatumVystaveniDo",
                XmlConvert.ToString(DatumVystaveniDo, XmlDateTimeSerializationMode.Unspecified), DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserBool(this.ObjectNameForUserSettings, "UseZalohovaFaktura",
                 UseZalohovaFaktura, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserBool(this.ObjectNameForUserSettings, "UseUhrazeno",
                UseUhrazeno, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserInt(this.ObjectNameForUserSettings, "AdresaSeskupeniType",
                (int)AdresaSeskupeniType, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserBool(this.ObjectNameForUserSettings, "UseMena",
                UseMena, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserString(this.ObjectNameForUserSettings, "Mena",
                Mena, DBObjectLocationEnum.Agenda);
            BaseApplication.UserSettings.WriteUserBool(this.ObjectNameForUserSettings, "ZobrazovatCiziMenu",
                ZobrazovatCiziMenu, DBObjectLocationEnum.Agenda);
            
            return (true);
        }

        public override bool Delete(Guid objID, bool value)
        {
            const bool retValue = false;

            if (!base.Delete(objID, value))
                return (retValue);

            // Loading first also reads the record's user settings. Those settings are left in
            // place, since only DeleteObject runs afterwards.
            if (!LoadRecord(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return (DeleteObject(objID, this));
        }

        public override bool ShowEditForm()
        {
            var retValue = false;

            if (!base.ShowEditForm())
                return (retValue);

            // The using block disposes the form before the lock is released below.
            using (ReportSettingsForm form = new ReportSettingsForm())
            {
                form.BaseObject = this;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    retValue = true;
            }

            // Runs for every dialog result. It is skipped when base.ShowEditForm fails, because
            // that path returns first.
            ReleaseLock();
            return (retValue);
        }

        /// <summary>
        /// Shows the form for this object as an inner object. It first reloads the object by its
        /// own Id so the settings stored under the current EntityType key are read; a failed load
        /// shows ErrorMessage and returns false.
        /// </summary>
        public bool EditInner()
        {
            IsInnerObject = true;
            // CreateDataRow is called before LoadRecord, on the values this object holds before
            // the reload.
            InnerObjectDataRow = CreateDataRow(new[]{this});

            if (!LoadRecord(this.Id))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (false);
            }

            return (ShowEditForm());
        }
        protected override bool Initialize(bool value)
        {
            // The result of base.Initialize is ignored; this always returns true.
            base.Initialize(value);

            return (true);
        }
        protected override bool Validate()
        {
            const bool retValue = false;

            // Adds no checks of its own; the result follows base.Validate alone.
            if (!base.Validate())
                return (retValue);

            return (true);
        }
        /// <summary>
        /// Only defers to the base; every field here is a value type or string, with nothing of its
        /// own to release.
        /// </summary>
        protected override void ReleaseResources(bool disposing)
        {
            base.ReleaseResources(disposing);
        }
    }
}
