using System;

namespace valdatra
{
    /// <summary>
    /// Generátor obsahu WHERE části dotazu SQL2
    /// </summary>
    internal sealed class DocumentFilter : SettingsBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// The XML string is only stored here. Properties are filled later by the persistence
        /// logic, not in the constructor.
        /// </summary>
        public DocumentFilter (MainApplication baseapp, string objString)
        {
            BaseApplication = baseapp;
            SettingsXMLString = objString;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Vyskytuje se v seznamu pouze nevyřízené objednávky
        /// </summary>
        [PersistentAttribute2]
        public bool UseNevyrizene { get; set; }

        /// <summary>
        /// Chceme popis od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UsePopis { get; set; }

        /// <summary>
        /// veritel obsahuje
        /// </summary>
        [PersistentAttribute2]
        public string  Popis { get; set; }

        /// <summary>
        /// podmínka veritel obsahuje obsahující se
        /// </summary>
        [PersistentAttribute2]
        public bool  PopisCast { get; set; }

        /// <summary>
        /// podmínka veritel obsahuje Neguje
        /// </summary>
        [PersistentAttribute2]
        public bool  PopisNegace { get; set; }

        /// <summary>
        /// Chceme zakazka od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UseZakazka { get; set; }

        /// <summary>
        /// zakazka konkretni
        /// </summary>
        [PersistentAttribute2]
        public Guid Zakazka_ID { get; set; }

        /// <summary>
        /// podmínka zakazka konkretni Negace
        /// </summary>
        [PersistentAttribute2]
        public bool ZakazkaNegace { get; set; }

        /// <summary>
        /// Chceme platba od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UsePlatba { get; set; }

        /// <summary>
        /// Vrací 1 pro nezaplacene zálohy a 2 pro zaplacené zálohy
        /// </summary>
        [PersistentAttribute2]
        public int  Platba { get; set; }

        /// <summary>
        /// Chceme kategorii dokladu zálohová faktura
        /// </summary>
        [PersistentAttribute2]
        public bool  UseTypDokladu { get; set; }

        /// <summary>
        /// Kategorie dokladu je zálohová faktura
        /// </summary>
        [PersistentAttribute2]
        public bool ZalohovaFaktura { get; set; }

        /// <summary>
        /// Chceme stav od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UseStav { get; set; }

        /// <summary>
        /// stav objednávky
        /// </summary>
        [PersistentAttribute2]
        public ObjRalsalioPopStavTypeEnum Stav { get; set; }

        /// <summary>
        /// podmínka stav Negace
        /// </summary>
        [PersistentAttribute2]
        public bool StavNegace { get; set; }

        /// <summary>
        /// Chceme příznak uzamčeno od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UseUserLock { get; set; }

        /// <summary>
        /// příznak uzamčeno
        /// </summary>
        [PersistentAttribute2]
        public bool  UserLock { get; set; }

        /// <summary>
        /// Chceme komentář od 4.2.102
        /// </summary>
        [PersistentAttribute2]
        public bool UseKomentarFlag { get; set; }

        /// <summary>
        /// příznak komentáře
        /// </summary>
        [PersistentAttribute2]
        public int  KomentarFlag { get; set; }

        /// <summary>
        /// podmínka příznak komentáře Negace
        /// </summary>
        [PersistentAttribute2]
        public bool KomentarFlagNegace { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Zobrazeni parametricke obrazovky
        /// <remarks>Volat v parametricke obrazovce</remarks>
        /// </summary>
        /// <returns>True pokud uzivatel potvrdil volbu</returns>
        public override bool CanSave ()
        {
            // Returns false unless the base check, the reload of the stored XML and the dialog
            // all succeed. The result then comes from SaveToXml.
            var ret = false;
            if (!base.CanSave())
            {
                return ret;
            }

            if (!this.LoadFromXml())
            {
                return ret;
            }


            // The dialog is disposed when the block exits, whatever the dialog result.
            using (var frm = new DocumentSettingsEditor2())
            {
                // The editor works on this instance directly through BaseObject.
                frm.BaseObject = this;

                // Only OK persists the settings. Any other dialog result leaves the return value
                // false.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ret = this.SaveToXml();
                }
            }

            return ret;
        }

        public override bool ResetProperties ()
        {
            // The base reset runs first, then Stav gets its non-default starting value Prijata.
            base.ResetProperties();

            this.Stav = ObjRalsalioPopStavTypeEnum.Prijata;

            return true;
        }

        /// <summary>
        /// Rebuilds ExpressionList from scratch on every call, so repeated loads never duplicate
        /// conditions. Each enabled Use* flag adds exactly one condition, in the fixed order open
        /// orders, description, job, payment, document type, status, lock, comment.
        /// </summary>
        protected override void OnSettingsChanged ()
        {
            // Without this clear, each load would append another copy of every active condition.
            ExpressionList.Clear();

            if (this.UseNevyrizene)
            {
                ExpressionList.Add(string.Format(LangStr.obj_convert__CRM_MinDate, SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetDateFormat())));
            }

            if (this.UsePopis)
            {
                // An empty or null Popis produces a value-less expression that keeps only the
                // negation. A non-empty one becomes a comparison where PopisCast selects partial
                // matching.
                if (string.IsNullOrEmpty(Popis))
                {
                    ExpressionList.Add(this.BuildExpression(@"ID", PopisNegace));
                }
                else
                {
                    ExpressionList.Add(this.BuildComparison(@"ID", Popis, PopisNegace, PopisCast));
                }
            }

            if (this.UseZakazka)
            {
                // Guid.Empty means "no job assigned", giving a null test. ZakazkaNegace then
                // prefixes NE rather than switching to NOT.
                if (Zakazka_ID == Guid.Empty)
                {
                    ExpressionList.Add(string.Format(LangStr.parametry__ZAKAZKA_X_NULL, ZakazkaNegace ? LangStr.parametry__NE : string.Empty));
                }
                else
                {
                    // Negation changes both the operator (NOT vs IS) and the trailing fragment,
                    // which is empty when not negated.
                    ExpressionList.Add(
                        string.Format(
                            LangStr.parametry__ZAKAZKA_IS_X_VALUE_Y_X1,
                            ZakazkaNegace ? LangStr.parametry__NOT: LangStr.parametry__IS,
                            Zakazka_ID.ToString(),
                            ZakazkaNegace ? LangStr.parametry__ddd8047fe2d04b73af891f7ec93719ee : string.Empty));
                }
            }

            if (this.UsePlatba)
            {
                // Platba is the index of DocumentSettingsEditor2's two-item payment combo, so 0
                // yields "all" and 1 yields "ano".
                ExpressionList.Add(
                    string.Format(
                        LangStr.parametry_objnabavk__VALUE_X,
                        Platba == 0 ? LangStr.parametry__all : LangStr.parametry__ano));
            }

            if (this.UseTypDokladu)
            {
                // When UseTypDokladu is on, the category is always either ZF or FR. There is no
                // "any" choice.
                ExpressionList.Add(string.Format(LangStr.parametry__KATEGORIE_DOKLADU_X, ZalohovaFaktura ? LangStr.parametry__ZF : LangStr.parametry__FR));
            }

            if (this.UseStav)
            {
                ExpressionList.Add(
                    string.Format(
                        LangStr.parametry_objnabavk__STAV_X_VALUE_X ,
                        StavNegace ? LangStr.parametry__NOT : LangStr.parametry__IS , 
                        (int)Stav));
            }

            if (this.UseUserLock)
            {
                // UserLock false filters for unlocked orders rather than dropping the condition.
                // Only UseUserLock removes it.
                ExpressionList.Add(string.Format(LangStr.parametry_objnabavk__ZAMCENO_X, UserLock ? LangStr.parametry__ANO : LangStr.parametry__NE));
            }

            if (this.UseKomentarFlag)
            {
                // KomentarFlag is formatted as a raw integer with no range check.
                ExpressionList.Add(string.Format(LangStr.parametry__KOMENTAR_IS_X_VALUE_X, KomentarFlagNegace ? LangStr.parametry__NOT : LangStr.parametry__IS, KomentarFlag));
            }
        }

        protected override void ReleaseResources (bool enabled)
        {
            base.ReleaseResources(enabled);
        }

        #endregion

    }
}
