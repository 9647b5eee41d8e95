using System;
using System.Windows.Forms;

using valdatra;

/// <summary>Provádí operace pro číselné řady dokladů.</summary>
internal sealed class DocumentNumberSeriesCard : BusinessObject
{
    /// <summary>Konstruktor.</summary>
    public DocumentNumberSeriesCard(MainApplication application)
    {
        this.BaseApplication = application;

        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        // Unlike the e-mail card, this card keeps record locking on, since DoNotLockRecord is not
        // set.
        this.ObjectName = StringResources.Get(-1775901856);
        this.ModuleCaption = StringResources.Get(-1776134047);

        this.HasAccessRights = false;

        this.Initialize(false); // Doplní proměnné v objektu.
    }


    /// <summary>Název.</summary>
    [Persisted]
    [LengthField(50)]
    public string Nazev { get; set; }


    /// <summary>Kód.</summary>
    [LengthField(10)]
    [Persisted]
    public string Code { get; set; }


    /// <summary>ID číselné řady dokladu.</summary>
    [Persisted]
    public Guid CisloDokladuRada_ID { get; set; }


    /// <summary>Nadpis.</summary>
    [Persisted]
    [LengthField(50)]
    public string Nadpis { get; set; }


    /// <summary>Způsob zaokrouhlení.</summary>
    [Persisted]
    public ZaokrouhleniTypeEnum RoundingType { get; set; }


    /// <summary>Způsob rozpuštění zaokrouhlení.</summary>
    [Persisted]
    public RozpusteniZaokrouhleniTypeEnum RoundingDistributionType { get; set; }


    /// <summary>Text před.</summary>
    [Persisted]
    [ExcludedField]
    [LengthField(0)]
    public string TextPred { get; set; }


    /// <summary>Text za.</summary>
    [LengthField(0)]
    [ExcludedField]
    [Persisted]
    public string TextZa { get; set; }


    #region ===== Vlastení implementace interfaců =====

    /// <summary>Metoda otevře okno pro editaci.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Edit()
    {
        bool functionReturnValue = false;
        if (!base.Edit()) return functionReturnValue;

        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte záznam a otevře okno pro editaci.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Edit(Guid id)
    {
        bool functionReturnValue = false;
        if (!base.Edit(id)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte záznam jako předlohu nového záznamu a otevře okno pro editaci.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Create(Guid id)
    {
        bool functionReturnValue = false;
        if (!base.Create(id)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        this.IsNew = true;
        this.Initialize(true);
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte data z DB do objektu.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool LoadRecord(Guid id)
    {
        bool functionReturnValue = false;
        if (!base.LoadRecord(id)) return functionReturnValue;

        if (!this.LoadObject(id, this)) return functionReturnValue;

        // For a company that is not a VAT payer, the rounding distribution loaded from the
        // database is always replaced by NulovaSazba.
        if (!this.BaseApplication.CurrentFirma.PlatceDPH)
        {
            this.RoundingDistributionType = RozpusteniZaokrouhleniTypeEnum.NulovaSazba;
        }

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda zapíše data z proměnných do DB.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (!base.Save()) return functionReturnValue;

        // The record is saved only through SaveObject; unlike the e-mail card, no user settings
        // are written.
        if (!this.SaveObject(this)) return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda smaže záznam z databáze.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <param name="checkRecord">true = kontrolovat integritu záznamu; false = nekontrolovat integritu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Delete(Guid id, bool checkRecord)
    {
        bool functionReturnValue = false;
        if (!base.Delete(id, checkRecord)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        // Despite its name, this override loads the record and then deletes it, with checkRecord
        // passed to the base call.
        functionReturnValue = this.DeleteObject(id, this);
        return functionReturnValue;
    }


    /// <summary>Metoda zobrazí okno pro editaci záznamu.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool ShowEditForm()
    {
        bool functionReturnValue = false;
        if (!base.ShowEditForm()) return functionReturnValue;

        using (DocumentTypeEditor editor = new DocumentTypeEditor())
        {
            editor.BaseObject = this;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                functionReturnValue = true;
            }
        }

        this.ReleaseLock();

        return functionReturnValue;
    }


    /// <summary>Metoda doplní výchozí hodnoty proměnných.</summary>
    /// <param name="isNew">true = nový záznam; false = edituje se existující.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);

        // The default heading is applied only when isNew is false; a copied record keeps the
        // heading loaded from its source.
        if (!isNew)
        {
            this.Nadpis = StringResources.Get(-1775845438);
        }

        // A new code is generated on every initialisation, so a copy gets its own code rather than
        // the source's.
        this.Code = this.GetNextCode(this.ObjectName, StringResources.Get(-1775806987));
        return true;
    }


    /// <summary>Metoda zkontroluje data před uložením.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool Validate()
    {
        bool functionReturnValue = false;
        if (!base.Validate()) return functionReturnValue;

        // A null or empty name fails validation before any uniqueness query is run.
        if (string.IsNullOrEmpty(this.Nazev))
        {
            this.ErrorMessage = StringResources.Get(-1776128314);
            return functionReturnValue;
        }

        // The code is checked for uniqueness twice: first within this object, then against a
        // second table through the overload with extra names.
        if (!this.CheckEmptyValue(StringResources.Get(-1775833561), this.Code, RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None)) return functionReturnValue;

        if (!this.CheckDuplicateValue(StringResources.Get(-1775806987), StringResources.Get(-1775833561), this.Code, StringResources.Get(-1775815170), RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None)) return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda uloží nebo načte konfiguraci.</summary>
    /// <param name="store">true = 'store'; false = 'restore'.</param>
    protected override void ReleaseResources(bool store)
    {
        base.ReleaseResources(store);
    }

    #endregion ----- Vlastení implementace interfaců -----
}
