/*
 * Holds one product price record (a purchase price, a sale price with its price type and rounding
 * mode, and five level id/price pairs) and carries it through the BusinessObject load, edit, save
 * and delete cycle. Each override first calls its base version and returns false as soon as that
 * fails. Edit(id), Create and Delete call LoadRecord before acting, and ShowEditForm opens a modal
 * form bound to this object, then releases the lock. ComputeSalePrice, GetPriceByType and the
 * markup and margin methods derive prices through SettingsContainer.DatabaseSettings.
 * AppendXmlElement writes the record, and optionally its per-level prices, into an XmlDocument.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace valdatra
{
    internal sealed class ProductPrice : BusinessObject
    {
        #region Fields

        /// <summary>
        /// Id of the owning record, stored through Parent_ID.
        /// </summary>
        private System.Guid parentId;
        private string kodMeny;
        private decimal nakupniCenaBDPH;
        private decimal prodejniCena;
        /// <summary>
        /// Says whether ProdejniCena is held as BezDPH or SDPH; GetPriceByType converts from this
        /// stored type.
        /// </summary>
        private CenaTypeEnum prodejniCenaTyp;
        private ZaokrouhleniTypeEnum zaokrouhleni;
        /// <summary>
        /// The five CenHladinaN_ID / ProdejniCenaN pairs form fixed slots; FindLevelIndex returns
        /// the slot number whose id matches.
        /// </summary>
        private System.Guid cenHladina1Id;
        private decimal prodejniCena1;
        private System.Guid cenHladina2Id;
        private decimal prodejniCena2;
        private System.Guid cenHladina3Id;
        private decimal prodejniCena3;
        private System.Guid cenHladina4Id;
        private decimal prodejniCena4;
        private System.Guid cenHladina5Id;
        private decimal prodejniCena5;

        #endregion

        #region ThisProperties

        public ProductPrice(MainApplication baseApplication)
            : base()
        {
            // BaseApplication must be set before Initialize runs, because Initialize reads
            // CurrentFirma and CurrentGlobalniNastaveni from it.
            BaseApplication = baseApplication;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = StringResources.GetString(-1775776126);
            ModuleCaption = StringResources.GetString(-1775777419);
            HasAccessRights=false;

            // Called with false, which takes the branch in Initialize that sets ProdejniCenaTyp
            // from the firm and global settings.
            Initialize(false);
        }

        #endregion

        #region AutoItems

        [Persisted]
        public System.Guid Parent_ID
        {
            get
            {
                return this.parentId;
            }
            set
            {
                this.parentId = value;
            }
        }

        [Persisted]
        [LengthField(3)]
        public string KodMeny
        {
            get
            {
                return this.kodMeny;
            }
            set
            {
                this.kodMeny = value;
            }
        }

        [Persisted]
        public decimal NakupniCenaBDPH
        {
            get
            {
                return this.nakupniCenaBDPH;
            }
            set
            {
                this.nakupniCenaBDPH = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena
        {
            get
            {
                return this.prodejniCena;
            }
            set
            {
                this.prodejniCena = value;
            }
        }

        [Persisted]
        public CenaTypeEnum ProdejniCenaTyp
        {
            get
            {
                return this.prodejniCenaTyp;
            }
            set
            {
                this.prodejniCenaTyp = value;
            }
        }

        [Persisted]
        public ZaokrouhleniTypeEnum Zaokrouhleni
        {
            get
            {
                return this.zaokrouhleni;
            }
            set
            {
                this.zaokrouhleni = value;
            }
        }

        [Persisted]
        public System.Guid CenHladina1_ID
        {
            get
            {
                return this.cenHladina1Id;
            }
            set
            {
                this.cenHladina1Id = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena1
        {
            get
            {
                return this.prodejniCena1;
            }
            set
            {
                this.prodejniCena1 = value;
            }
        }

        [Persisted]
        public System.Guid CenHladina2_ID
        {
            get
            {
                return this.cenHladina2Id;
            }
            set
            {
                this.cenHladina2Id = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena2
        {
            get
            {
                return this.prodejniCena2;
            }
            set
            {
                this.prodejniCena2 = value;
            }
        }

        [Persisted]
        public System.Guid CenHladina3_ID
        {
            get
            {
                return this.cenHladina3Id;
            }
            set
            {
                this.cenHladina3Id = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena3
        {
            get
            {
                return this.prodejniCena3;
            }
            set
            {
                this.prodejniCena3 = value;
            }
        }

        [Persisted]
        public System.Guid CenHladina4_ID
        {
            get
            {
                return this.cenHladina4Id;
            }
            set
            {
                this.cenHladina4Id = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena4
        {
            get
            {
                return this.prodejniCena4;
            }
            set
            {
                this.prodejniCena4 = value;
            }
        }

        [Persisted]
        public System.Guid CenHladina5_ID
        {
            get
            {
                return this.cenHladina5Id;
            }
            set
            {
                this.cenHladina5Id = value;
            }
        }

        [Persisted]
        public decimal ProdejniCena5
        {
            get
            {
                return this.prodejniCena5;
            }
            set
            {
                this.prodejniCena5 = value;
            }
        }

        #endregion

        #region BasicOverrides

        public override bool Edit()
        {
            bool rt = false;

            if (!base.Edit())
            {
                return rt;
            }

            // No record is loaded here, so the form shows whatever the object already holds.
            rt = ShowEditForm();

            return rt;
        }

        public override bool Edit(System.Guid id_)
        {
            bool rt = false;

            if (!base.Edit(id_))
            {
                return rt;
            }

            // A failed load is reported to the user with ErrorMessage before returning false, so
            // callers need not show it again.
            if (!LoadRecord(id_))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);

                return rt;
            }

            rt = ShowEditForm();

            return rt;
        }

        public override bool Create(System.Guid parent_)
        {
            bool rt = false;

            if (!base.Create(parent_))
            {
                return rt;
            }

            // The record for parent_ is loaded first, and it is then flagged as new.
            // Initialize(true) leaves ProdejniCenaTyp as loaded, because its branch runs only when
            // isNew_ is false.
            if (!LoadRecord(parent_))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);

                return rt;
            }

            IsNew = true;

            Initialize(true);

            rt = ShowEditForm();

            return rt;
        }

        public override bool LoadRecord(System.Guid parent_)
        {
            bool rt = false;

            if (!base.LoadRecord(parent_))
            {
                return rt;
            }

            // LoadObject fills this instance's persisted properties from storage, keyed by
            // parent_.
            if (!LoadObject(parent_, this))
            {
                return rt;
            }

            #region if is not PlatceDPH, force cena without DPH

            // Overrides the loaded price type in memory only; the stored value changes only when
            // Save runs afterwards.
            if (!BaseApplication.CurrentFirma.PlatceDPH)
            {
                ProdejniCenaTyp = CenaTypeEnum.BezDPH;
            }

            #endregion

            rt = true;

            return rt;
        }

        public override bool Save()
        {
            bool rt = false;

            if (!base.Save())
            {
                return rt;
            }

            // SaveObject writes this instance's persisted properties; a false result is passed
            // straight back to the caller.
            if (!SaveObject(this))
            {
                return rt;
            }

            rt = true;

            return rt;
        }

        public override bool Delete(System.Guid parent_, bool checkNotification_)
        {
            bool rt = false;

            if (!base.Delete(parent_, checkNotification_))
            {
                return rt;
            }

            // The record is loaded before deleting, so a missing record shows ErrorMessage and
            // returns false without calling DeleteObject.
            if (!LoadRecord(parent_))
            {
                BaseApplication.ShowErrorMessage(this.ErrorMessage);

                return rt;
            }

            rt = DeleteObject(parent_, this);

            return rt;
        }

        public override bool ShowEditForm()
        {
            bool rt = false;

            if (!base.ShowEditForm())
            {
                return rt;
            }

            // The using block disposes the form whether it closes with OK or not.
            using (AboutForm zp_Cd = new AboutForm())
            {
                zp_Cd.BaseObject = this;

                // Only an OK result counts as success; any other dialog result leaves rt false.
                if (zp_Cd.ShowDialog() == DialogResult.OK)
                {
                    rt = true;
                }
            }

            // Runs after every dialog result, so the lock is released on cancel as well as on OK.
            ReleaseLock();

            return rt;
        }

        #endregion

        /// <summary>
        /// Recomputes ProdejniCena from NakupniCenaBDPH and changes nothing when bPrepocetDPH is
        /// false. NakSazbaDPH is used only on the CalculateWithRate path, ProdSazbaDPH only on the
        /// CalculateWithMargin path, and ProdejniSazbaDPH only when the stored type is not BezDPH.
        /// </summary>
        public void ComputeSalePrice(decimal ProdejniSazbaDPH, decimal NakSazbaDPH, decimal ProdSazbaDPH, bool bPrepocetDPH, AutoPrepocetCenikovaCenaTypeEnum autoPrepocetCenikovaCenaTypeEnum)
        {
            if (!bPrepocetDPH)
            {
                return;
            }

            decimal d = 0;

            // Chooses how the base amount d is built from the purchase price: the
            // NakladySkladovQPrirazkam mode uses CalculateWithRate with NakSazbaDPH, and every
            // other mode uses CalculateWithMargin with ProdSazbaDPH.
            if (autoPrepocetCenikovaCenaTypeEnum == AutoPrepocetCenikovaCenaTypeEnum.NakladySkladovQPrirazkam)
            {
                d = SettingsContainer.DatabaseSettings.CalculateWithRate(NakupniCenaBDPH, NakSazbaDPH, 4);
            }
            else
            {
                d = SettingsContainer.DatabaseSettings.CalculateWithMargin(NakupniCenaBDPH, ProdSazbaDPH, 4);
            }

            // For BezDPH, d is only rounded with Zaokrouhleni. For any other type, d is first
            // converted with ProdejniSazbaDPH and then rounded, so rounding always comes last.
            if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
            {
                ProdejniCena = SettingsContainer.DatabaseSettings.CalculatePrice(d, Zaokrouhleni);
            }
            else
            {
                ProdejniCena = SettingsContainer.DatabaseSettings.CalculatePrice(d, ProdejniSazbaDPH, 4, false);
                ProdejniCena = SettingsContainer.DatabaseSettings.CalculatePrice(ProdejniCena, Zaokrouhleni);
            }
        }

        /// <summary>
        /// The parameter ProdejniCenaTyp hides the property of the same name, so
        /// this.ProdejniCenaTyp refers to the stored type. When the requested type equals the
        /// stored type, ProdejniCena is returned unchanged; otherwise it is converted with
        /// ProdejniSazbaDPH.
        /// </summary>
        public decimal GetPriceByType(CenaTypeEnum ProdejniCenaTyp, decimal ProdejniSazbaDPH)
        {
            if (ProdejniCenaTyp == CenaTypeEnum.BezDPH)
            {
                if (this.ProdejniCenaTyp == CenaTypeEnum.BezDPH)
                {
                    return ProdejniCena;
                }

                // Requested BezDPH while the price is stored in another type: the result comes
                // from CalculateWithRate.
                return SettingsContainer.DatabaseSettings.CalculateWithRate(ProdejniCena, ProdejniSazbaDPH, 4, false);
            }
            else
            {
                if (this.ProdejniCenaTyp == CenaTypeEnum.SDPH)
                {
                    return ProdejniCena;
                }

                // Requested a non-BezDPH type while the price is not stored as SDPH: the result
                // comes from CalculatePrice.
                return SettingsContainer.DatabaseSettings.CalculatePrice(ProdejniCena, ProdejniSazbaDPH, 4, false);
            }
        }

        /// <summary>
        /// Markup over purchase price, using the BezDPH sale price. For example, a purchase price
        /// of 80 and a sale price of 100 give 100 / 80 * 100 - 100 = 25. A zero purchase price
        /// returns 0, which avoids division by zero.
        /// </summary>
        public decimal GetMarkupPercent(decimal ProdejniSazbaDPH)
        {
            if (NakupniCenaBDPH == 0)
            {
                return 0;
            }

            return (GetPriceByType(CenaTypeEnum.BezDPH, ProdejniSazbaDPH) / NakupniCenaBDPH * 100) - 100;
        }

        /// <summary>
        /// Margin as a share of the BezDPH sale price. For example, a purchase price of 80 and a
        /// sale price of 100 give 100 - (80 / 100 * 100) = 20. A zero sale price returns 0, which
        /// avoids division by zero.
        /// </summary>
        public decimal GetMarginPercent(decimal ProdejniSazbaDPH)
        {
            decimal ProdejniCenaBezDPH = GetPriceByType(CenaTypeEnum.BezDPH, ProdejniSazbaDPH);

            if (ProdejniCenaBezDPH == 0)
            {
                return 0;
            }

            return 100 - ((NakupniCenaBDPH / ProdejniCenaBezDPH) * 100);
        }

        /// <summary>
        /// Writes this price as an XML element; priceListItem provides the sale VAT rate and works out the
        /// level prices, and oDBLocation may be null, in which case no level list is written.
        /// </summary>
        public bool AppendXmlElement(XmlDocument xmlDocument_, out XmlNode xmlNode_, PriceGroup oDBLocation, PriceListItem priceListItem)
        {
            bool rt = false;

            // The node produced by the base export is replaced on the next line by a fresh
            // element; only the base method's success result is used.
            if (!base.ExportToXml(xmlDocument_, out xmlNode_))
            {
                return rt;
            }

            xmlNode_ = xmlDocument_.CreateElement(StringResources.GetString(-1775776126));

            XmlNode Detaily;

            Detaily = null;
            // The KodMeny element is written only when the value is non-empty.
            if (!string.IsNullOrEmpty(KodMeny))
            {
                Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775881871));
                Detaily.InnerText = KodMeny;
                xmlNode_.AppendChild(Detaily);
            }

            // The purchase price is exported only for users with AllowNakupniCena, so the output
            // differs between users.
            if (BaseApplication.CurrentUser.AllowNakupniCena)
            {
                Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775796493));
                Detaily.InnerText = System.Xml.XmlConvert.ToString(NakupniCenaBDPH);
                xmlNode_.AppendChild(Detaily);
            }

            Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775881907));
            // Enum values are written as their integer values, not their names.
            Detaily.InnerText = System.Xml.XmlConvert.ToString((int)ProdejniCenaTyp);
            xmlNode_.AppendChild(Detaily);

            Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775881885));
            Detaily.InnerText = System.Xml.XmlConvert.ToString((int)Zaokrouhleni);
            xmlNode_.AppendChild(Detaily);

            Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775881890));
            // The price is written in the record's own stored type, converted with the sale rate
            // from priceListItem, so priceListItem must not be null.
            Detaily.InnerText = System.Xml.XmlConvert.ToString(GetPriceByType(ProdejniCenaTyp, priceListItem.SazbaDPHProdej));
            xmlNode_.AppendChild(Detaily);

            if (oDBLocation != null)
            {
                XmlNode xmlChildNode = xmlDocument_.CreateElement(StringResources.GetString(-1775881945));
                xmlNode_.AppendChild(xmlChildNode);

                decimal mProdejniCenaSDPH;
                decimal mProdejniCenaBezDPH;

                // Each level gets an element with its Abbreviation. The price child is added only
                // when CalculatePriceLevel returns true, so a level can appear with no price.
                foreach (PriceLevelCard g in oDBLocation.CenoveHladiny)
                {
                    XmlNode p = xmlDocument_.CreateElement(StringResources.GetString(-1775816736));
                    xmlChildNode.AppendChild(p);

                    Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775816740));
                    Detaily.InnerText = g.Abbreviation;
                    p.AppendChild(Detaily);

                    if (priceListItem.CalculatePriceLevel(this, priceListItem.SazbaDPHProdej, g.CenHladina_ID, oDBLocation, out mProdejniCenaBezDPH, out mProdejniCenaSDPH))
                    {
                        Detaily = xmlDocument_.CreateElement(StringResources.GetString(-1775881890));
                        // The level price follows the record's stored type: the SDPH result for
                        // SDPH, otherwise the BezDPH result.
                        if (ProdejniCenaTyp == CenaTypeEnum.SDPH)
                        {
                            Detaily.InnerText = System.Xml.XmlConvert.ToString(mProdejniCenaSDPH);
                        }
                        else
                        {
                            Detaily.InnerText = System.Xml.XmlConvert.ToString(mProdejniCenaBezDPH);
                        }
                        p.AppendChild(Detaily);
                    }
                }
            }

            rt = true;

            return rt;
        }

        /// <summary>
        /// Returns the 1-based slot whose level id equals cenHladinaGuid, or 0 when no slot
        /// matches.
        /// </summary>
        public int FindLevelIndex(System.Guid cenHladinaGuid)
        {
            int pos;

            int rt = 0;//0 mean base

            string prop = string.Empty;
            for (pos = 1; pos <= PriceGroup.MaxPocetFixnichHladin; pos++)
            {
                // The property is found by a formatted name through reflection. The result is cast
                // to Guid, so the name must resolve to one of the Guid level id properties, and
                // renaming those properties changes what this finds.
                prop = string.Format(StringResources.GetString(-1775771808), pos.ToString());

                System.Reflection.PropertyInfo p = this.GetType().GetProperty(prop);

                object o = p.GetValue(this, null);

                // The loop stops at the first match, so when several slots hold the same id, the
                // lowest slot number is returned.
                if ((System.Guid)o == cenHladinaGuid)
                {
                    rt = pos;
                    break;
                }
            }

            return rt;
        }

        protected override bool Initialize(bool isNew_)
        {
            base.Initialize(isNew_);

            //if is not PlatceDPH, force cena without DPH
            if (!isNew_)
            {
                // The type is forced to BezDPH when the firm is not PlatceDPH; otherwise
                // VychoziCenaTyp from the global settings is used.
                ProdejniCenaTyp = (BaseApplication.CurrentFirma.PlatceDPH ? BaseApplication.CurrentGlobalniNastaveni.VychoziCenaTyp : CenaTypeEnum.BezDPH);
            }

            return true;
        }

        protected override bool Validate()
        {
            bool rt = false;
            // No checks of its own; the result is exactly the base validation result.
            if (!base.Validate())
            {
                return rt;
            }
            rt = true;

            return rt;
        }

        protected override void ReleaseResources(bool isNew_)
        {
            base.ReleaseResources(isNew_);
        }
    }
}
