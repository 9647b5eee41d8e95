/*
 * Holds one block of XML text for the agenda location and lets the user edit it in an
 * XmlDataEditor dialog. The constructor sets the captions, turns off access rights and stores the
 * given XML, then calls Initialize(false), which supplies a default text only when the XML is
 * empty. Edit, Create and Delete run the base check first, then load the record where needed, then
 * act. Loading and deleting failures are reported through ErrorMessage. Every dialog path goes
 * through ShowEditForm, which releases the lock once the dialog closes.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using valdatra;

internal sealed class AgendaXmlObject : BusinessObject 
{
    /// <summary>
    /// The constructor fills XMLData before Initialize, so a non-empty xmlData is kept as
    /// given and only a null or empty one is replaced by the encrypted default.
    /// </summary>
    public AgendaXmlObject(MainApplication baseApplication, string xmlData)
    {
        this.BaseApplication = baseApplication;
        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetCaptionFromResources(-1776106770);
        this.ModuleCaption = StringResources.GetCaptionFromResources(-1775811463);

        this.HasAccessRights = false;

        this.XMLData = xmlData;

        this.Initialize(false);
    }

    #region Vlastnosti

    private string _xmlData;
    public string XMLData
    {
        get
        {
            return _xmlData;
        }
        set
        {
            _xmlData = value;
        }
    }

    private string _helpForXmlData;
    public string HelpForXMLData
    {
        get
        {
            return _helpForXmlData;
        }
        set
        {
            _helpForXmlData = value;
        }
    }

    #endregion

    #region Standardni metody

    /// <summary>
    /// Nothing is loaded here, so the dialog works on whatever XMLData the object already holds.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;

        if (!base.Edit())
        {
            return result;
        }

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// The record is loaded into this object before the dialog opens. If loading fails,
    /// ErrorMessage is shown and the method returns false without showing the dialog.
    /// </summary>
    public override bool Edit(Guid id)
    {
        bool result = false;

        if(!base.Edit(id)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }

        result = ShowEditForm();

        return result ;
    }

    /// <summary>
    /// The loaded record becomes new, and Initialize(true) runs after LoadRecord so that the
    /// copy keeps the loaded XML unless that XML is empty.
    /// </summary>
    public override bool Create(Guid parID)
    {
        bool result = false;

        if (!base.Create(parID))
            return result;

        if (!LoadRecord(parID))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        IsNew = true;
        this.Initialize(true);

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Returns true only when both the base check and LoadObject, which is given this object as its
    /// target, succeed.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {
        bool result = false;

        if(!base.LoadRecord(id)) return result;

        if (!this.LoadObject(id, this))
        {
            return result;
        }

        result = true;

        return result;
    }

    /// <summary>
    /// False if either the base check or SaveObject fails. Nothing else is done here.
    /// </summary>
    public override bool Save()
    {
        bool result = false;

        if(!base.Save()) return result;

        if (!SaveObject(this)) return result;

        result = true;

        return result;
    }

    /// <summary>
    /// The record is loaded before DeleteObject, so an id that cannot be loaded is reported through
    /// ErrorMessage and the delete is never attempted.
    /// </summary>
    public override bool Delete(Guid id, bool allowExistingData)
    {
        bool result = false;

        if(!base.Delete(id, allowExistingData)) return result;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return result;
        }
        result = DeleteObject(id, this);

        return result;
    }

    /// <summary>
    /// The dialog reaches this object through BaseObject. ReleaseLock runs after the dialog closes
    /// whether the user confirmed or cancelled. It does not run when the base check returns early.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;

        if(!base.ShowEditForm()) return result;

        using (XmlDataEditor dialog = new XmlDataEditor())
        {
            dialog.BaseObject = this;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                result = true;
            }
        }

        ReleaseLock();

        return result;
    }

    /// <summary>
    /// Marks the object as inner and wraps it in a row from CreateDataRow. It then shows the same
    /// dialog as Edit, skipping the base Edit check.
    /// </summary>
    public bool EditAsInnerObject()
    {
        this.IsInnerObject = true;
        this.InnerObjectDataRow = this.CreateDataRow(new object[] { this });

        bool result = ShowEditForm();

        return result;
    }

    #endregion

    #region TechMetody

    /// <summary>
    /// Only an empty or null XMLData gets a default. Five resource strings are joined, each ended
    /// by a newline, run through IniFile.EncryptString, and replaced by GetResultString. The base
    /// result is not checked, and the method always returns true.
    /// </summary>
    protected override bool Initialize(bool applyDefaultValues)
    {
        base.Initialize(applyDefaultValues);

        if (string.IsNullOrEmpty(this.XMLData))
        {
            StringBuilder builder = new StringBuilder(StringResources.GetCaptionFromResources(-1776106816));
            builder.AppendLine();
            builder.AppendLine(StringResources.GetCaptionFromResources(-1776106844));
            builder.AppendLine(StringResources.GetCaptionFromResources(-1776106859));
            builder.AppendLine(StringResources.GetCaptionFromResources(-1776106876));
            builder.AppendLine(StringResources.GetCaptionFromResources(-1776106124));

            XMLData = builder.ToString();

            IniFile crypto = new IniFile(XMLData, false);
            crypto.EncryptString();
            XMLData = crypto.GetResultString();
            crypto.Dispose();
            crypto = null;
        }

        return true;
    }

    protected override bool Validate()
    {
        bool result = false;

        if(!base.Validate()) return result;

        result = true;

        return result;
    }

    protected override void ReleaseResources(bool result)
    {
        base.ReleaseResources(result);
    }

    #endregion
}
