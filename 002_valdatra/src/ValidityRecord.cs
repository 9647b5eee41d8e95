/*
 * A business object for one validity record: a code, a processing reason, a count, a from and to
 * date, a revoked date and a note. Edit(id), Create(id) and Delete first load a stored record into
 * this instance by id through LoadRecord. Both Edit overloads and Create then open
 * ValidityCardForm on it. Create uses the loaded record as a template for a new one. Validate
 * requires the code, the reason and a start date. When the record is an inner object and a sibling
 * table is present, Validate also rejects a code that the table's filter matches. ExportToXml
 * builds property lists that the base export then uses.
 */
using valdatra;
internal sealed class ValidityRecord : BusinessObject
{
    /// <summary>
    /// Rows of sibling records that Validate searches for a clashing Kod. When this is null, that
    /// check is skipped.
    /// </summary>
    private System.Data.DataTable innerObjectDataTable;

    private string duvodZpracovani;

    private string kod;

    private int platnostPocet;

    private System.DateTime platnostOd;

    private System.DateTime platnostDo;

    private System.DateTime odvolano;

    private string poznamka;



    public ValidityRecord(MainApplication application, System.Data.DataTable innerObjectDataTable)
        : base()
    {
        this.BaseApplication = application;
        this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString(-1775936675);
        this.ModuleCaption = StringResources.GetString(-1775936691);
        this.HasAccessRights = false;
        // The sibling table must be set before Initialize so validation can check codes against
        // it.
        this.InnerObjectDataTable = innerObjectDataTable;
        Initialize(false);
    }



    public System.Data.DataTable InnerObjectDataTable
    {
        get { return this.innerObjectDataTable; }
        set { this.innerObjectDataTable = value; }
    }



    [DisplayField]
    public string DuvodZpracovani
    {
        get { return this.duvodZpracovani; }
        set { this.duvodZpracovani = value; }
    }



    [DisplayField]
    public string Kod
    {
        get { return this.kod; }
        set { this.kod = value; }
    }



    [DisplayField]
    public int PlatnostPocet
    {
        get { return this.platnostPocet; }
        set { this.platnostPocet = value; }
    }



    [DisplayField]
    public System.DateTime PlatnostOd
    {
        get { return this.platnostOd; }
        set { this.platnostOd = value; }
    }



    [DisplayField]
    public System.DateTime PlatnostDo
    {
        get { return this.platnostDo; }
        set { this.platnostDo = value; }
    }



    [DisplayField]
    public System.DateTime Odvolano
    {
        get { return this.odvolano; }
        set { this.odvolano = value; }
    }



    [DisplayField]
    public string Poznamka
    {
        get { return this.poznamka; }
        set { this.poznamka = value; }
    }



    /// <summary>
    /// Opens the editor on the values already in memory and loads nothing. Returns true only when
    /// the dialog closes with OK.
    /// </summary>
    public override bool Edit()
    {
        var result = false;
        if(!base.Edit())
        {
            return result;
        }

        result = ShowEditForm();

        return result;
    }



    /// <summary>
    /// If loading fails, the error is shown and false is returned without opening the editor.
    /// </summary>
    public override bool Edit(System.Guid id)
    {
        var result = false;
        if(!base.Edit(id))
        {
            return result;
        }

        if(!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);

            return result;
        }

        result = ShowEditForm();

        return result;
    }



    public override bool Create(System.Guid id)
    {
        var result = false;
        if(!base.Create(id))
        {
            return result;
        }

        if(!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);

            return result;
        }

        // Marking the loaded copy as new before Initialize makes saving create a second record
        // instead of overwriting the source.
        IsNew = true;

        // With keepValues true, the copied fields, PlatnostOd among them, are kept instead of the
        // start date being reset to today.
        Initialize(true);

        result = ShowEditForm();

        return result;
    }



    /// <summary>
    /// Fills this same instance through LoadObject. It returns false when either the base check or
    /// the load fails.
    /// </summary>
    public override bool LoadRecord(System.Guid id)
    {
        var result = false;
        if(!base.LoadRecord(id))
        {
            return result;
        }

        if(!this.LoadObject(id, this))
        {
            return result;
        }

        result = true;

        return result;
    }



    /// <summary>
    /// Writes only after the base Save succeeds. SaveObject stores this instance as it stands.
    /// </summary>
    public override bool Save()
    {
        var result = false;
        if(!base.Save())
        {
            return result;
        }

        if(!SaveObject(this))
        {
            return result;
        }

        result = true;

        return result;
    }



    /// <summary>
    /// Loads the record first so this object holds its data, then deletes it by id. The flag is
    /// passed only to the base check.
    /// </summary>
    public override bool Delete(System.Guid id, bool flag)
    {
        var result = false;
        if(!base.Delete(id, flag))
        {
            return result;
        }

        if(!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);

            return result;
        }

        // Unlike Edit, this saves through EditObject without showing the editor.
        result = DeleteObject(id, this);

        return result;
    }



    /// <summary>
    /// ReleaseLock runs after the dialog closes, on OK and on cancel alike. It does not run when
    /// the base check fails and the method returns early.
    /// </summary>
    public override bool ShowEditForm()
    {
        var result = false;
        if(!base.ShowEditForm())
        {
            return result;
        }

        using(var form = new ValidityCardForm())
        {
            form.BaseObject = this;
            if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        ReleaseLock();
        return result;
    }



    /// <summary>
    /// Both property lists are filled before ExportObjectToXml runs, so the export sees the two
    /// excluded names and the seven listed ones.
    /// </summary>
    public override bool ExportToXml(System.Xml.XmlDocument document, out System.Xml.XmlNode node)
    {
        var result = false;
        if(!base.ExportToXml(document, out node))
        {
            return result;
        }

        XMLExportExcludePropertyList.Add(StringResources.GetString(-1775816048));
        XMLExportExcludePropertyList.Add(StringResources.GetString(-1775801966));

        XMLExportPropertyList.Add(StringResources.GetString(-1775936710));
        XMLExportPropertyList.Add(StringResources.GetString(-1775806987));
        XMLExportPropertyList.Add(StringResources.GetString(-1775936748));
        XMLExportPropertyList.Add(StringResources.GetString(-1775936768));
        XMLExportPropertyList.Add(StringResources.GetString(-1775936527));
        XMLExportPropertyList.Add(StringResources.GetString(-1775936530));
        XMLExportPropertyList.Add(StringResources.GetString(-1775797785));

        if(!this.ExportObjectToXml(this, document, out node))
        {
            return result;
        }

        result = true;

        return result;
    }



    public override bool ImportFromXml(System.Xml.XmlNode node)
    {
        var result = false;
        if(!base.ImportFromXml(node))
        {
            return result;
        }

        if(!this.ImportObjectFromXml(this, node))
        {
            return result;
        }

        result = true;

        return result;
    }



    /// <summary>
    /// Without keepValues, PlatnostOd starts at today's date with its time cut to midnight, so a
    /// record created at 14:30 gets 00:00 of that day. Returns true whatever the base returns.
    /// </summary>
    protected override bool Initialize(bool keepValues)
    {
        base.Initialize(keepValues);

        if(!(keepValues))
        {
            PlatnostOd = System.DateTime.Now.Date;
        }
        return true;
    }



    /// <summary>
    /// The checks run in order, and the first failure sets ErrorMessage and returns false, so only
    /// one problem is reported at a time.
    /// </summary>
    protected override bool Validate()
    {
        var result = false;
        if(!base.Validate())
        {
            return result;
        }

        if(string.IsNullOrEmpty(Kod))
        {
            ErrorMessage = StringResources.GetString(-1775936559);

            return result;
        }

        if(string.IsNullOrEmpty(DuvodZpracovani))
        {
            ErrorMessage = StringResources.GetString(-1775936918);

            return result;
        }

        // A start date equal to the database minimum date counts as not entered.
        if(PlatnostOd == SettingsContainer.DatabaseSettings.MinDate)
        {
            ErrorMessage = StringResources.GetString(-1775936995);

            return result;
        }

        // Single quotes in Kod are doubled so the code stays one literal in the DataTable.Select
        // expression: for example, O'B becomes O''B. The record's Id goes in as the second format
        // argument. Any matching row fails validation.
        if(IsInnerObject && InnerObjectDataTable != null)
        {
            var filter = string.Format(StringResources.GetString(-1775936806),
                Kod.Replace("'", "''"), Id.ToString());

            var rows = InnerObjectDataTable.Select(filter);

            if(rows.Length > 0)
            {
                ErrorMessage = string.Format(StringResources.GetString(-1775936860), Kod);

                return result;
            }
        }

        result = true;

        return result;
    }



    /// <summary>
    /// Adds nothing to the base cleanup; the saved flag is passed through unchanged.
    /// </summary>
    protected override void ReleaseResources(bool saved)
    {
        base.ReleaseResources(saved);
    }
}
