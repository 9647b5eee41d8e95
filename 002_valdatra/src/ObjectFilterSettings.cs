/*
 * Holds filter criteria for a list of objects, kept in the XML string given to the constructor,
 * and turns them into filter expressions. Each criterion is a Use flag paired with its value and,
 * for most, a negation flag. CanSave loads the XML, lets the user edit the criteria in a
 * FilterDialog and writes them back only on OK. OnSettingsChanged rebuilds ExpressionList from
 * scratch with one expression per enabled criterion, so six enabled flags give six expressions and
 * none leaves the list empty.
 */
using System;
using System.Windows.Forms;
using valdatra;

internal sealed class ObjectFilterSettings : SettingsBase
{
    /// <summary>
    /// Enables a criterion built only from the database minimum date, with no value field of its
    /// own.
    /// </summary>
    private bool useNevyrizene;
    private bool usePopis;
    private string popis;
    /// <summary>
    /// Passed to BuildComparison together with the negation flag when Popis is non-empty.
    /// </summary>
    private bool popisCast;
    private bool popisNegace;
    private bool useZakazka;
    /// <summary>
    /// Guid.Empty selects a separate expression that takes no id.
    /// </summary>
    private Guid zakazkaId;
    private bool zakazkaNegace;
    private bool useStav;
    private ObjRalsalioPopStavTypeEnum stav;
    private bool stavNegace;
    /// <summary>
    /// useUserLock enables the criterion; userLock chooses which of two strings is substituted into
    /// it.
    /// </summary>
    private bool useUserLock;
    private bool userLock;
    private bool useKomentarFlag;
    private int komentarFlag;
    private bool komentarFlagNegace;

    public ObjectFilterSettings(MainApplication application, string settingsXml)
    {
        BaseApplication = application;
        // Only stored here; CanSave parses it with LoadFromXml before the dialog opens.
        SettingsXMLString = settingsXml;
    }

    [PersistentAttribute2]
    public bool UseNevyrizene
    {
        get { return useNevyrizene; }
        set { useNevyrizene = value; }
    }

    [PersistentAttribute2]
    public bool UsePopis
    {
        get { return usePopis; }
        set { usePopis = value; }
    }

    [PersistentAttribute2]
    public string Popis
    {
        get { return popis; }
        set { popis = value; }
    }

    [PersistentAttribute2]
    public bool PopisCast
    {
        get { return popisCast; }
        set { popisCast = value; }
    }

    [PersistentAttribute2]
    public bool PopisNegace
    {
        get { return popisNegace; }
        set { popisNegace = value; }
    }

    [PersistentAttribute2]
    public bool UseZakazka
    {
        get { return useZakazka; }
        set { useZakazka = value; }
    }

    [PersistentAttribute2]
    public Guid ZakazkaId
    {
        get { return zakazkaId; }
        set { zakazkaId = value; }
    }

    [PersistentAttribute2]
    public bool ZakazkaNegace
    {
        get { return zakazkaNegace; }
        set { zakazkaNegace = value; }
    }

    [PersistentAttribute2]
    public bool UseStav
    {
        get { return useStav; }
        set { useStav = value; }
    }

    [PersistentAttribute2]
    public ObjRalsalioPopStavTypeEnum Stav
    {
        get { return stav; }
        set { stav = value; }
    }

    [PersistentAttribute2]
    public bool StavNegace
    {
        get { return stavNegace; }
        set { stavNegace = value; }
    }

    [PersistentAttribute2]
    public bool UseUserLock
    {
        get { return useUserLock; }
        set { useUserLock = value; }
    }

    [PersistentAttribute2]
    public bool UserLock
    {
        get { return userLock; }
        set { userLock = value; }
    }

    [PersistentAttribute2]
    public bool UseKomentarFlag
    {
        get { return useKomentarFlag; }
        set { useKomentarFlag = value; }
    }

    [PersistentAttribute2]
    public int KomentarFlag
    {
        get { return komentarFlag; }
        set { komentarFlag = value; }
    }

    [PersistentAttribute2]
    public bool KomentarFlagNegace
    {
        get { return komentarFlagNegace; }
        set { komentarFlagNegace = value; }
    }

    public override bool CanSave()
    {
        bool result = false;

        if (!base.CanSave())
            return result;

        if (!LoadFromXml())
            return result;

        using (FilterDialog frm = new FilterDialog())
        {
            frm.BaseObject = this;
            // Cancelling returns false without calling SaveToXml, so the stored XML stays as it
            // was.
            if (frm.ShowDialog() == DialogResult.OK)
                result = SaveToXml();
        }

        return result;
    }

    public override bool ResetProperties()
    {
        base.ResetProperties();
        // Stav is set after the base reset, so a reset always ends with Stav at Prijata whatever
        // the base left.
        Stav = ObjRalsalioPopStavTypeEnum.Prijata;
        return true;
    }

    protected override void OnSettingsChanged()
    {
        // Cleared first so repeated changes don't stack old expressions onto the new ones.
        ExpressionList.Clear();

        if (UseNevyrizene)
        {
            DateTime minDate = SettingsContainer.DatabaseSettings.MinDate;
            // The date is formatted with the format from the same database settings that supply
            // it.
            ExpressionList.Add(string.Format(StringResources.GetString(-1775964660), minDate.ToString(SettingsContainer.DatabaseSettings.GetDateFormat())));
        }

        if (UsePopis)
        {
            // An empty description gets BuildExpression with only the column and negation;
            // otherwise BuildComparison also gets the text and PopisCast.
            if (string.IsNullOrEmpty(Popis))
                ExpressionList.Add(BuildExpression(StringResources.GetString(-1775796994), PopisNegace));
            else
                ExpressionList.Add(BuildComparison(StringResources.GetString(-1775796994), Popis, PopisNegace, PopisCast));
        }

        if (UseZakazka)
        {
            if (ZakazkaId == Guid.Empty)
            {
                ExpressionList.Add(string.Format(StringResources.GetString(-1775964434), ZakazkaNegace ? StringResources.GetString(-1775791320) : string.Empty));
            }
            else
            {
                // ZakazkaNegace true picks the negated operator string and appends a suffix; false
                // gives the plain operator and an empty suffix. The same operator pair serves Stav
                // and KomentarFlag.
                string comparison = ZakazkaNegace ? StringResources.GetString(-1775820931) : StringResources.GetString(-1775820939);
                string suffix = ZakazkaNegace ? StringResources.GetString(-1775964498) : string.Empty;
                ExpressionList.Add(string.Format(StringResources.GetString(-1775964480), comparison, ZakazkaId.ToString(), suffix));
            }
        }

        if (UseStav)
        {
            // Stav enters the expression as its integer value.
            ExpressionList.Add(string.Format(StringResources.GetString(-1775964529), StavNegace ? StringResources.GetString(-1775820931) : StringResources.GetString(-1775820939), (int)Stav));
        }

        if (UseUserLock)
        {
            ExpressionList.Add(string.Format(StringResources.GetString(-1775971976), UserLock ? StringResources.GetString(-1775814339) : StringResources.GetString(-1775816315)));
        }

        if (UseKomentarFlag)
        {
            ExpressionList.Add(string.Format(StringResources.GetString(-1775821680), KomentarFlagNegace ? StringResources.GetString(-1775820931) : StringResources.GetString(-1775820939), KomentarFlag));
        }
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
