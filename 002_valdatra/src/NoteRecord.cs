/*
 * A note business object stored in the system location, holding a title, date, text, an agenda
 * link, a visibility flag, a done flag and a priority. Edit, Create and Delete each run their base
 * check first and then load the record by ID. Edit and Create end in ShowEditForm, which shows a
 * modal NoteEditForm and releases the lock once the dialog closes. Create starts from the source
 * record's values, marks the object as new, and re-initializes it as a copy. Validate fills in an
 * empty title or a minimum date instead of rejecting them.
 */
using System;
using System.Windows.Forms;

internal sealed class NoteRecord : BusinessObject
{
    public NoteRecord(MainApplication BaseApplication)
    {
        this.BaseApplication = BaseApplication;
        ObjectLocation = valdatra.DBObjectLocationEnum.System;
        ObjectName = "PoznamkaFirmy";
        ModuleCaption = "Poznámka k úkolu";
        HasAccessRights = true;
        Initialize(false);
    }

    string nadpis;
    [Persisted]
    [LengthField(100)]
    public string Nadpis
    {
        get { return nadpis; }
        set { nadpis = value; }
    }

    System.DateTime datum;
    [Persisted]
    public System.DateTime Datum
    {
        get { return datum; }
        set { datum = value; }
    }

    string textPoznamky;
    [Persisted]
    [LengthField(0)]
    public string TextPoznamky
    {
        get { return textPoznamky; }
        set { textPoznamky = value; }
    }

    /// <summary>
    /// New notes that are not copies get Guid.Empty here from Initialize, so they start with no
    /// agenda link.
    /// </summary>
    System.Guid agendaId;
    [Persisted]
    public System.Guid Agenda_ID
    {
        get { return agendaId; }
        set { agendaId = value; }
    }

    bool zobrazitOstatnim;
    [Persisted]
    public bool ZobrazitOstatnim
    {
        get { return zobrazitOstatnim; }
        set { zobrazitOstatnim = value; }
    }

    bool vyrizeno;
    [Persisted]
    public bool Vyrizeno
    {
        get { return vyrizeno; }
        set { vyrizeno = value; }
    }

    valdatra.PrioritaPoznamkyTypeEnum priorita;
    [Persisted]
    public valdatra.PrioritaPoznamkyTypeEnum Priorita
    {
        get { return priorita; }
        set { priorita = value; }
    }

    /// <summary>
    /// Opens the edit dialog only after the base check succeeds. Returns true only when the user
    /// confirms the dialog with OK.
    /// </summary>
    public override bool Edit()
    {
        bool returnValue = false;
        if (!base.Edit()) return returnValue;

        returnValue = ShowEditForm();
        return returnValue;
    }

    public override bool Edit(System.Guid recordId)
    {
        bool returnValue = false;
        if (!base.Edit(recordId)) return returnValue;

        // A failed load shows ErrorMessage and returns false without opening the dialog.
        if (!LoadRecord(recordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        returnValue = ShowEditForm();
        return returnValue;
    }

    public override bool Create(System.Guid copyRecordId)
    {
        bool returnValue = false;
        if (!base.Create(copyRecordId)) return returnValue;

        if (!LoadRecord(copyRecordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        // The object is marked new after the source values are loaded, so it holds the copied
        // content but is no longer the loaded record.
        IsNew = true;
        // With isCopy true, only Vyrizeno and Datum are reset; the title, text, priority,
        // visibility and agenda link stay as they were in the source.
        if (!Initialize(true))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        returnValue = ShowEditForm();
        return returnValue;
    }

    /// <summary>
    /// Metoda načte záznam s daným ID
    /// </summary>
    /// <param name="loadingID"></param>
    /// <returns>True = vše proběhlo v pořádku, false = nastala chyba</returns>
    public override bool LoadRecord(System.Guid loadingID)
    {
        if (!base.LoadRecord(loadingID)) return false;

        // The base check runs first, then LoadObject fills this instance's persisted properties
        // from the stored record.
        if (!LoadObject(loadingID, this))  return false;

        return true;
    }

    public override bool Save()
    {
        bool returnValue = false;
        if (!base.Save()) return returnValue;

        if (!SaveObject(this)) return returnValue;

        returnValue = true;
        return returnValue;
    }

    /// <summary>
    /// Loads the stored record under recordId and deletes it.
    /// </summary>
    public override bool Delete(System.Guid recordId, bool checkRights)
    {
        bool returnValue = false;
        if (!base.Delete(recordId, checkRights)) return returnValue;

        // The record is loaded before deletion so that DeleteObject receives an instance filled
        // with the stored values.
        if (!LoadRecord(recordId))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return returnValue;
        }
        returnValue = DeleteObject(recordId, this);
        return returnValue;
    }

    public override bool ShowEditForm()
    {
        bool returnValue = false;
        if (!base.ShowEditForm()) return returnValue;

        using (NoteEditForm form = new NoteEditForm())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == DialogResult.OK) returnValue = true;
        }

        // The lock is released after the dialog closes, whether the user chose OK or cancelled.
        ReleaseLock();
        return returnValue;
    }

    protected override bool Initialize(bool isCopy)
    {
        base.Initialize(isCopy);
        // A blank note gets Normal priority, is visible to others, and has no agenda link. A copy
        // keeps those values from its source but is set back to not done.
        if (!isCopy)
        {
            Priorita = valdatra.PrioritaPoznamkyTypeEnum.Normalni;
            ZobrazitOstatnim = true;
            Agenda_ID = System.Guid.Empty;
        }
        else
        {
            Vyrizeno = false;
        }
        // Datum is always reset to today's date without a time part, so a copy of an older note is
        // dated today.
        Datum = System.DateTime.Now.Date;
        return true;
    }

    protected override bool Validate()
    {
        bool returnValue = false;
        if (!base.Validate()) return returnValue;

        if (string.IsNullOrEmpty(Nadpis))
        {
            // An empty or null title is replaced with a default text from the string resources
            // rather than causing a validation failure.
            Nadpis = StringResources.hic(-1775802175);
        }

        // The database minimum date counts as "no date" and is replaced with today's date.
        if (Datum == SettingsContainer.DatabaseSettings.MinDate)
        {
            Datum = System.DateTime.Now.Date;
        }

        returnValue = true;
        return returnValue;
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
