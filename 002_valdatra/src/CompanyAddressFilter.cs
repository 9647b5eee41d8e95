/// <summary>
/// Holds a set of address filter options, lets the user edit them in a dialog, and turns the active
/// ones into filter expressions. CanSave loads the stored state from XML, shows
/// AddressCriteriaEditor bound to this object, and writes the state back only when the dialog ends
/// with OK. OnSettingsChanged rebuilds ExpressionList from scratch out of the current property
/// values, adding one entry for each option whose use switch is set. The constructor hands the
/// application and the settings XML to the base class.
/// </summary>
internal sealed class CompanyAddressFilter : SettingsBase
{
    /// <summary>
    /// Options come in groups: a use switch that decides whether OnSettingsChanged emits anything
    /// for the option, the value itself, and for each of the six text options a Cast flag and a
    /// Negace flag that go to the expression builders.
    /// </summary>
    private bool useNazevFirmy;
    private string nazevFirmy;
    private bool nazevFirmyCast;
    private bool nazevFirmyNegace;
    private bool useUlice;
    private string ulice;
    private bool uliceCast;
    private bool uliceNegace;
    private bool usePSC;
    private string psc;
    private bool pscCast;
    private bool pscNegace;
    private bool useMisto;
    private string misto;
    private bool mistoCast;
    private bool mistoNegace;
    private bool useStat;
    private string stat;
    private bool statCast;
    private bool statNegace;
    private bool useKodAdresy;
    private string kodAdresy;
    private bool kodAdresyCast;
    private bool kodAdresyNegace;
    /// <summary>
    /// FyzickaOsoba is a plain yes/no option with no Cast or Negace flag, and KomentarFlag is a
    /// number whose Negace flag picks the text fed into its format string.
    /// </summary>
    private bool useFyzickaOsoba;
    private bool fyzickaOsoba;
    private bool useKomentarFlag;
    private int komentarFlag;
    private bool komentarFlagNegace;
    public CompanyAddressFilter(MainApplication application, string settingsXml)
    {
        BaseApplication = application;
        SettingsXMLString = settingsXml;
    }
    /// <summary>
    /// Every property below carries PersistentAttribute2 and only reads or writes its field.
    /// Nothing here loops over the properties, so a new option needs at least its field, an
    /// attributed property and its own branch in OnSettingsChanged.
    /// </summary>
    [PersistentAttribute2]
    public bool UseNazevFirmy { get => useNazevFirmy; set => useNazevFirmy = value; }
    [PersistentAttribute2]
    public string NazevFirmy { get => nazevFirmy; set => nazevFirmy = value; }
    [PersistentAttribute2]
    public bool NazevFirmyCast { get => nazevFirmyCast; set => nazevFirmyCast = value; }
    [PersistentAttribute2]
    public bool NazevFirmyNegace { get => nazevFirmyNegace; set => nazevFirmyNegace = value; }
    [PersistentAttribute2]
    public bool UseUlice { get => useUlice; set => useUlice = value; }
    [PersistentAttribute2]
    public string Ulice { get => ulice; set => ulice = value; }
    [PersistentAttribute2]
    public bool UliceCast { get => uliceCast; set => uliceCast = value; }
    [PersistentAttribute2]
    public bool UliceNegace { get => uliceNegace; set => uliceNegace = value; }
    [PersistentAttribute2]
    public bool UsePSC { get => usePSC; set => usePSC = value; }
    [PersistentAttribute2]
    public string PSC { get => psc; set => psc = value; }
    [PersistentAttribute2]
    public bool PSCCast { get => pscCast; set => pscCast = value; }
    [PersistentAttribute2]
    public bool PSCNegace { get => pscNegace; set => pscNegace = value; }
    [PersistentAttribute2]
    public bool UseMisto { get => useMisto; set => useMisto = value; }
    [PersistentAttribute2]
    public string Misto { get => misto; set => misto = value; }
    [PersistentAttribute2]
    public bool MistoCast { get => mistoCast; set => mistoCast = value; }
    [PersistentAttribute2]
    public bool MistoNegace { get => mistoNegace; set => mistoNegace = value; }
    [PersistentAttribute2]
    public bool UseStat { get => useStat; set => useStat = value; }
    [PersistentAttribute2]
    public string Stat { get => stat; set => stat = value; }
    [PersistentAttribute2]
    public bool StatCast { get => statCast; set => statCast = value; }
    [PersistentAttribute2]
    public bool StatNegace { get => statNegace; set => statNegace = value; }
    [PersistentAttribute2]
    public bool UseKodAdresy { get => useKodAdresy; set => useKodAdresy = value; }
    [PersistentAttribute2]
    public string KodAdresy { get => kodAdresy; set => kodAdresy = value; }
    [PersistentAttribute2]
    public bool KodAdresyCast { get => kodAdresyCast; set => kodAdresyCast = value; }
    [PersistentAttribute2]
    public bool KodAdresyNegace { get => kodAdresyNegace; set => kodAdresyNegace = value; }
    [PersistentAttribute2]
    public bool UseFyzickaOsoba { get => useFyzickaOsoba; set => useFyzickaOsoba = value; }
    [PersistentAttribute2]
    public bool FyzickaOsoba { get => fyzickaOsoba; set => fyzickaOsoba = value; }
    [PersistentAttribute2]
    public bool UseKomentarFlag { get => useKomentarFlag; set => useKomentarFlag = value; }
    [PersistentAttribute2]
    public int KomentarFlag { get => komentarFlag; set => komentarFlag = value; }
    [PersistentAttribute2]
    public bool KomentarFlagNegace { get => komentarFlagNegace; set => komentarFlagNegace = value; }
    public override bool CanSave()
    {
        // Result stays false unless every step passes: the base check, loading from XML, the user
        // confirming the editor with OK, and SaveToXml itself. Closing the dialog any other way
        // returns false without saving.
        bool result = false;
        if (base.CanSave())
        {
            if (this.LoadFromXml())
            {
                // The editor is bound to this object and is disposed when the using block ends,
                // whether or not it was confirmed.
                using (AddressCriteriaEditor editor = new AddressCriteriaEditor())
                {
                    editor.BaseObject = this;
                    if (editor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        result = SaveToXml();
                    }
                }
            }
        }
        return result;
    }
    public override bool ResetProperties()
    {
        base.ResetProperties();
        // Returns true whatever the base reset did.
        return true;
    }
    protected override void OnSettingsChanged()
    {
        // Clearing first keeps entries from piling up across repeated changes. Each enabled option
        // then adds exactly one entry, in the fixed order of the branches below.
        ExpressionList.Clear();
        if (UseNazevFirmy)
        {
            // A null or empty value goes to BuildExpression with just the field name and the
            // negation flag, so Cast is ignored. A non-empty value goes to BuildComparison with
            // the value, the negation flag and Cast. For example, UseNazevFirmy true with
            // NazevFirmy "" takes the first path, and NazevFirmy "abc" takes the second.
            if (string.IsNullOrEmpty(NazevFirmy))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775815170), NazevFirmyNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775815170), NazevFirmy, NazevFirmyNegace, NazevFirmyCast));
            }
        }
        // Ulice, PSC, Misto, Stat and KodAdresy repeat the same empty-or-compare pattern, each
        // under its own field name resource.
        if (UseUlice)
        {
            if (string.IsNullOrEmpty(Ulice))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775819471), UliceNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775819471), Ulice, UliceNegace, UliceCast));
            }
        }
        // With UseNazevFirmy and UsePSC set and every other use switch off, the list ends up with
        // two entries, the NazevFirmy one first.
        if (UsePSC)
        {
            if (string.IsNullOrEmpty(PSC))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775819483), PSCNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775819483), PSC, PSCNegace, PSCCast));
            }
        }
        if (UseMisto)
        {
            if (string.IsNullOrEmpty(Misto))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775819477), MistoNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775819477), Misto, MistoNegace, MistoCast));
            }
        }
        if (UseStat)
        {
            if (string.IsNullOrEmpty(Stat))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775819489), StatNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775819489), Stat, StatNegace, StatCast));
            }
        }
        if (UseKodAdresy)
        {
            if (string.IsNullOrEmpty(KodAdresy))
            {
                ExpressionList.Add(this.BuildExpression(StringResources.hic(-1775819328), KodAdresyNegace));
            }
            else
            {
                ExpressionList.Add(this.BuildComparison(StringResources.hic(-1775819328), KodAdresy, KodAdresyNegace, KodAdresyCast));
            }
        }
        if (UseFyzickaOsoba)
        {
            // There is no empty check here: the boolean always picks one of two resource strings,
            // and that string is the only argument given to the format.
            ExpressionList.Add(string.Format(StringResources.hic(-1775821618), FyzickaOsoba ? StringResources.hic(-1775821651) : StringResources.hic(-1775821657)));
        }
        if (UseKomentarFlag)
        {
            // The format gets two arguments: a resource string chosen by KomentarFlagNegace, then
            // the KomentarFlag number. A value of 0 therefore still produces an entry when the
            // switch is on.
            ExpressionList.Add(string.Format(StringResources.hic(-1775821680), KomentarFlagNegace ? StringResources.hic(-1775820931) : StringResources.hic(-1775820939), KomentarFlag));
        }
    }
    protected override void ReleaseResources(bool disposing)
    {
        // Passes the disposing flag straight to the base, since this class holds nothing
        // disposable of its own.
        base.ReleaseResources(disposing);
    }
}
