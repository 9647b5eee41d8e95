/*
 * Series record with a required abbreviation and a required name. Edit(id), Create and Delete each
 * load the record through LoadRecord first and show ErrorMessage when loading fails; the edit
 * paths end in ShowEditForm with the shared object card. Validate rewrites Abbreviation in place
 * before its duplicate check, and FormatAbbreviation adds or strips the markers at both ends of an
 * abbreviation.
 */
using System;
using DevExpress.Xpo;
using valdatra;

/// <summary>
/// Series record in the agenda database; the constructor runs Initialize(false) so a fresh instance
/// starts in its default state before any load, edit or copy.
/// </summary>
internal sealed class SeriesObject : BusinessObject
{
    private string abbreviation;
    private string nazev;
    private bool nepouzivatProRozpis;

    public SeriesObject(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = StringResources.hic(-1775881189);
        ModuleCaption = StringResources.hic(-1776011573);
        HasAccessRights = true;
        Initialize(false);
    }

    /// <summary>
    /// After Validate has run, this holds the uppercased and marked form, because Validate rewrites
    /// it before the duplicate check.
    /// </summary>
    [Persisted]
    [LengthField(12)]
    public string Abbreviation
    {
        get { return abbreviation; }
        set { abbreviation = value; }
    }

    [Persisted]
    [LengthField(50)]
    public string Nazev
    {
        get { return nazev; }
        set { nazev = value; }
    }

    [Persisted]
    public bool NepouzivatProRozpis
    {
        get { return nepouzivatProRozpis; }
        set { nepouzivatProRozpis = value; }
    }

    /// <summary>
    /// Opens the card on the current state without loading a record.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;
        if (!base.Edit()) return result;
        result = ShowEditForm();
        return result;
    }

    public override bool Edit(Guid id)
    {
        bool result = false;
        if (!base.Edit(id)) return result;
        // A loading failure shows ErrorMessage and returns false without opening the card.
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = ShowEditForm();
        return result;
    }

    /// <summary>
    /// Copying reads the source record, then sets IsNew before Initialize(true), so the copy is saved
    /// as a new record and does not overwrite the source.
    /// </summary>
    public override bool Create(Guid id)
    {
        bool result = false;
        if (!base.Create(id)) return result;
        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        IsNew = true;
        if (!Initialize(true))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = ShowEditForm();
        return result;
    }

    /// <summary>
    /// Returns false without showing a message; callers such as Edit, Create and Delete display
    /// ErrorMessage themselves.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {
        bool result = false;
        if (!base.LoadRecord(id)) return result;

        if (!LoadObject(id, this))
        {
            return result;
        }

        result = true;
        return result;
    }

    public override bool Save()
    {
        bool result = false;
        if (!base.Save()) return result;

        if (!SaveObject(this)) return result;
        result = true;
        return result;
    }

    /// <summary>
    /// Detail-card mode loads the record but returns the result of DeleteObject instead of opening the modal
    /// card.
    /// </summary>
    public override bool Delete(Guid id, bool detailCardMode)
    {
        bool result = false;
        if (!base.Delete(id, detailCardMode)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(id, this);
        return result;
    }

    /// <summary>
    /// The result reports only whether the dialog closed with OK; ReleaseLock still runs after the form is
    /// disposed, whatever the outcome.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;
        if (!base.ShowEditForm()) return result;

        using (ObjectCardForm form = new ObjectCardForm())
        {
            form.BaseObject = this;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        ReleaseLock();
        return result;
    }

    /// <summary>
    /// Null or empty values are returned as given. With withSquareBrackets true, a value missing
    /// the marker at either end is wrapped by the format resource. With false, a value marked at
    /// both ends loses its first and last character, so a five-character marked value becomes three
    /// characters. A value marked at only one end counts as unmarked.
    /// </summary>
    public string FormatAbbreviation(string value, bool withSquareBrackets)
    {
        string result = value;
        if (string.IsNullOrEmpty(result)) return result;
        bool squareBracketsIsPresent = result.StartsWith(StringResources.hic(-1775777981)) && result.EndsWith(StringResources.hic(-1775791611));
        if (withSquareBrackets)
        {
            if (!squareBracketsIsPresent)
            {
                result = string.Format(StringResources.hic(-1775862636), result);
            }
        }
        else
        {
            if (squareBracketsIsPresent)
            {
                result = result.Substring(1, result.Length - 2);
            }
        }

        return result;
    }

    /// <summary>
    /// The base result is ignored, and true is always returned.
    /// </summary>
    protected override bool Initialize(bool internalNewMode)
    {
        base.Initialize(internalNewMode);
        return true;
    }

    protected override bool Validate()
    {
        bool result = false;
        if (!base.Validate()) return result;

        // Abbreviation is required and is rewritten in place. It is uppercased first, so the
        // character check sees the uppercase form, then marked, so the duplicate check compares
        // the stored form. A failure after these steps leaves the property already changed.
        if (string.IsNullOrEmpty(Abbreviation))
        {
            ErrorMessage = StringResources.hic(-1776011602);
            return result;
        }

        Abbreviation = Abbreviation.ToUpper();
        if (!SettingsContainer.DatabaseSettings.ContainsOnly(Abbreviation, StringResources.hic(-1775852413)))
        {
            ErrorMessage = StringResources.hic(-1775851690);
            return result;
        }

        Abbreviation = FormatAbbreviation(Abbreviation, true);
        // Duplicates are rejected; the last argument is true only when the card was opened with a
        // form action.
        if (!this.CheckDuplicateValue(StringResources.hic(-1775816740), StringResources.hic(-1775816740), Abbreviation, StringResources.hic(-1775815170),
            RecordCheckTypeEnum.DoNotAllow, CardActionWithForm != CardActionWithFormEnum.None)) return result;

        // Nazev is checked only after the abbreviation passes, so ErrorMessage reports the first
        // field that fails.
        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = StringResources.hic(-1776010913);
            return result;
        }

        result = true;
        return result;
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
