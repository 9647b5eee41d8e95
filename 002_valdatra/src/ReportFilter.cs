/*
 * Holds the settings of a report filter and turns them into filter expressions. Each condition is
 * switched on by its own Use flag, with value and negation properties beside it. CanSave reloads
 * the values from the XML string, lets the user edit them in FilterSettingsEditor and writes them
 * back on OK. OnSettingsChanged rebuilds ExpressionList from the enabled conditions.
 */
using System;
using valdatra;

internal sealed class ReportFilter : SettingsBase
{
    private bool fUseNevyrizene;
    private bool fUsePopis;
    private String fPopis;
    private bool fPopisCast;
    private bool fPopisNegace;
    private bool fUseZakazka;
    private Guid fZakazka_ID;
    private bool fZakazkaNegace;
    private bool fUseStav;
    private ObjRalsalioPopStavTypeEnum fStav;
    private bool fStavNegace;
    private bool fUseUserLock;
    private bool fUserLock;
    private bool fUseKomentarFlag;
    private int fKomentarFlag;
    private bool fKomentarFlagNegace;

    /// <summary>
    /// Keeps the application and the XML text; CanSave later reads the values from it through
    /// LoadFromXml.
    /// </summary>
    public ReportFilter(MainApplication ABaseApplication, string ASettingsXMLString)
    {
        this.BaseApplication = ABaseApplication;
        this.SettingsXMLString = ASettingsXMLString;
    }


    /// <summary>
    /// Pouzit nevyrizene
    /// </summary>
    [PersistentAttribute2]
    public bool UseNevyrizene
    {
        get
        {
            return this.fUseNevyrizene;
        }
        set
        {
            this.fUseNevyrizene = value;
        }
    }


    /// <summary>
    /// Pouzit popis
    /// </summary>
    [PersistentAttribute2]
    public bool UsePopis
    {
        get
        {
            return this.fUsePopis;
        }
        set
        {
            this.fUsePopis = value;
        }
    }


    /// <summary>
    /// Used only when UsePopis is set. A null or empty value makes OnSettingsChanged call
    /// BuildExpression on the field instead of building a comparison, so PopisCast has no effect
    /// then.
    /// </summary>
    [PersistentAttribute2]
    public String Popis
    {
        get
        {
            return this.fPopis;
        }
        set
        {
            this.fPopis = value;
        }
    }


    /// <summary>
    /// Pouze cast popisu
    /// </summary>
    [PersistentAttribute2]
    public bool PopisCast
    {
        get
        {
            return this.fPopisCast;
        }
        set
        {
            this.fPopisCast = value;
        }
    }


    /// <summary>
    /// Negace popisu
    /// </summary>
    [PersistentAttribute2]
    public bool PopisNegace
    {
        get
        {
            return this.fPopisNegace;
        }
        set
        {
            this.fPopisNegace = value;
        }
    }


    /// <summary>
    /// Pouzit zakazku
    /// </summary>
    [PersistentAttribute2]
    public bool UseZakazka
    {
        get
        {
            return this.fUseZakazka;
        }
        set
        {
            this.fUseZakazka = value;
        }
    }


    /// <summary>
    /// Backs the Zakazka_ID condition; Guid.Empty selects the comparison against the empty GUID
    /// text.
    /// </summary>
    [PersistentAttribute2]
    public Guid OrderId
    {
        get
        {
            return this.fZakazka_ID;
        }
        set
        {
            this.fZakazka_ID = value;
        }
    }


    /// <summary>
    /// Negace zakazky
    /// </summary>
    [PersistentAttribute2]
    public bool ZakazkaNegace
    {
        get
        {
            return this.fZakazkaNegace;
        }
        set
        {
            this.fZakazkaNegace = value;
        }
    }


    /// <summary>
    /// Pouzit stav
    /// </summary>
    [PersistentAttribute2]
    public bool UseStav
    {
        get
        {
            return this.fUseStav;
        }
        set
        {
            this.fUseStav = value;
        }
    }


    /// <summary>
    /// Written into the expression as its integer value; ResetProperties sets it to Rozpracovana.
    /// </summary>
    [PersistentAttribute2]
    public ObjRalsalioPopStavTypeEnum Stav
    {
        get
        {
            return this.fStav;
        }
        set
        {
            this.fStav = value;
        }
    }


    /// <summary>
    /// Negace stavu
    /// </summary>
    [PersistentAttribute2]
    public bool StavNegace
    {
        get
        {
            return this.fStavNegace;
        }
        set
        {
            this.fStavNegace = value;
        }
    }


    [PersistentAttribute2]
    public bool UseUserLock
    {
        get
        {
            return this.fUseUserLock;
        }
        set
        {
            this.fUseUserLock = value;
        }
    }


    /// <summary>
    /// With UseUserLock set, true matches LockUser = 1 and false matches LockUser = 0.
    /// </summary>
    [PersistentAttribute2]
    public bool UserLock
    {
        get
        {
            return this.fUserLock;
        }
        set
        {
            this.fUserLock = value;
        }
    }


    [PersistentAttribute2]
    public bool UseKomentarFlag
    {
        get
        {
            return this.fUseKomentarFlag;
        }
        set
        {
            this.fUseKomentarFlag = value;
        }
    }


    /// <summary>
    /// Searched for as the text FLAG:n inside Komentar; for example, 4 builds LIKE '%FLAG:4%'.
    /// </summary>
    [PersistentAttribute2]
    public int KomentarFlag
    {
        get
        {
            return this.fKomentarFlag;
        }
        set
        {
            this.fKomentarFlag = value;
        }
    }


    [PersistentAttribute2]
    public bool KomentarFlagNegace
    {
        get
        {
            return this.fKomentarFlagNegace;
        }
        set
        {
            this.fKomentarFlagNegace = value;
        }
    }


    /// <summary>
    /// Returns true only when the base allows saving, the XML loads, the editor closes with OK and
    /// SaveToXml succeeds. The empty branches leave the result false, and cancelling saves nothing.
    /// </summary>
    public override bool CanSave()
    {
        bool result = false;

        if (!base.CanSave())
        {
        }
        else if (!this.LoadFromXml())
        {
        }
        else
        {
            using (FilterSettingsEditor f = new FilterSettingsEditor())
            {
                f.BaseObject = this;

                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    bool flg = this.SaveToXml();
                    if (flg)
                    {
                        result = true;
                    }
                }
            }
        }

        return result;
    }


    /// <summary>
    /// Resets through the base first, then sets the Stav default; always returns true.
    /// </summary>
    public override bool ResetProperties()
    {
        base.ResetProperties();

        this.Stav = ObjRalsalioPopStavTypeEnum.Rozpracovana;

        return true;
    }


    protected override void OnSettingsChanged()
    {
        // Cleared first so that a rebuild keeps no conditions from earlier settings; each enabled
        // condition then adds exactly one entry.
        this.ExpressionList.Clear();


        if (this.UseNevyrizene)
        {
            // Matches rows whose Started is later than the database minimum date, formatted in the
            // database date format, and that are either not finished or paused.
            this.ExpressionList.Add(string.Format("((`Started` > '{0}') AND ((`Finished` = 0) OR (`Paused` = 1)))", SettingsContainer.DatabaseSettings.MinDate.ToString(SettingsContainer.DatabaseSettings.GetDateFormat())));
        }

        if (this.UsePopis)
        {
            if (String.IsNullOrEmpty(this.Popis))
            {
                this.ExpressionList.Add(this.BuildExpression("popis", this.PopisNegace));
            }
            else
            {
                this.ExpressionList.Add(this.BuildComparison("popis", this.Popis, this.PopisNegace, this.PopisCast));
            }
        }

        if (this.UseZakazka)
        {
            if (this.OrderId == Guid.Empty)
            {
                // With no order chosen, the field is compared with the empty GUID text; negation
                // turns = into <>.
                this.ExpressionList.Add(string.Format("upper(`Zakazka_ID`) {0} upper('{1}')", this.ZakazkaNegace ? "<>" : "=", Guid.Empty.ToString()));
            }
            else
            {
                // Both sides are wrapped in upper, so letter case does not matter. When negated,
                // rows whose Zakazka_ID is NULL are added through OR, because <> alone does not
                // match NULL.
                this.ExpressionList.Add(string.Format("upper(`Zakazka_ID`) {0} upper('{1}') {2}", this.ZakazkaNegace ? "<>" : "=", this.OrderId.ToString(), this.ZakazkaNegace ? "OR (`Zakazka_ID` IS NULL)" : string.Empty));
            }
        }

        if (this.UseStav)
        {
            // For example, with negation on and a Stav member whose value is 2, this gives `Stav`
            // <> 2.
            this.ExpressionList.Add(string.Format("`Stav` {0} {1}", this.StavNegace ? "<>" : "=", (int)this.Stav));
        }

        if (this.UseUserLock)
        {
            this.ExpressionList.Add(string.Format("`LockUser` = {0}", this.UserLock ? "1" : "0"));
        }

        if (this.UseKomentarFlag)
        {
            // Negation puts NOT before LIKE: flag 4 negated gives `Komentar` NOT LIKE '%FLAG:4%'.
            this.ExpressionList.Add(string.Format("`Komentar` {0}LIKE '%FLAG:{1}%'", this.KomentarFlagNegace ? "NOT " : string.Empty, this.KomentarFlag));
        }
    }


    /// <summary>
    /// Adds nothing to the base cleanup.
    /// </summary>
    protected override void ReleaseResources(bool AShowIndexInfo)
    {
        base.ReleaseResources(AShowIndexInfo);
    }

}
