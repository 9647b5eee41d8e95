/*
 * ContactPerson is a persisted contact record: surname, given name, titles, address, phone, email,
 * role, a primary-contact flag and a reason set stored as XML markup. Its edit, create, load, save
 * and delete operations each call the base class first and stop when it returns false. Only then
 * do they load or save through the shared object helpers and show a modal detail form. XML export
 * and import add that markup as its own element, and import parses the codes, saves each one and
 * rejects duplicates. ApplyDocumentFilter lets AddressRecord rewrite the same markup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using FlexCel.Core;
using FlexCel.Render;
using FlexCel.Pdf;
using FlexCel.XlsAdapter;
using System.Data;
using System.IO;
using FlexCel.Report;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Each public operation returns true only when every step succeeds; on failure the reason is left
/// in ErrorMessage or shown through BaseApplication.
/// </summary>
internal sealed class ContactPerson : BusinessObject
{
    /// <summary>
    /// BaseApplication is assigned before Initialize(false), so anything the base initialization
    /// does has the application reference available; access rights are switched off for this
    /// object.
    /// </summary>
    public ContactPerson(MainApplication baseApplication)
        : base()
    {
        this.BaseApplication = baseApplication;

        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = StringResources.GetString("CAgenda_ClassName");
        this.ModuleCaption = StringResources.GetString("CAgenda_ModuleCaption");
        this.HasAccessRights = false;
        Initialize(false);
    }
    #region properties

    [Persisted]
    public Guid Adresa_ID
    {
        get { return _Adresa_ID;}
        set { _Adresa_ID = value;}
    }

    [LengthField(50)]
    [Persisted]
    public string TitulPred
    {
        get { return _TitulPred;}
        set { _TitulPred = value;}
    }

    [LengthField(20)]
    [Persisted]
    public string TitulZa
    {
        get { return _TitulZa;}
        set { _TitulZa = value;}
    }

    [LengthField(30)]
    [Persisted]
    public string Prijmeni
    {
        get { return _Prijmeni;}
        set { _Prijmeni = value;}
    }

    [LengthField(30)]
    [Persisted]
    public string Jmeno
    {
        get { return _Jmeno;}
        set { _Jmeno = value;}
    }

    [LengthField(100)]
    [Persisted]
    public string Ulice
    {
        get { return _Ulice;}
        set { _Ulice = value;}
    }

    [LengthField(10)]
    [Persisted]
    public string PostalCode
    {
        get { return _PostalCode;}
        set { _PostalCode = value;}
    }

    [LengthField(100)]
    [Persisted]
    public string Misto
    {
        get { return _Misto;}
        set { _Misto = value;}
    }

    [LengthField(30)]
    [Persisted]
    public string Telefon
    {
        get { return _Telefon;}
        set { _Telefon = value;}
    }

    [LengthField(30)]
    [Persisted]
    public string Mobil
    {
        get { return _Mobil;}
        set { _Mobil = value;}
    }

    [LengthField(50)]
    [Persisted]
    public string Email
    {
        get { return _Email;}
        set { _Email = value;}
    }

    [LengthField(0)]
    [Persisted]
    public string Note
    {
        get { return _Note;}
        set { _Note = value;}
    }

    [LengthField(40)]
    [Persisted]
    public string Funkce
    {
        get { return _Funkce;}
        set { _Funkce = value;}
    }

    [Persisted]
    public bool PrimKontakt
    {
        get { return _PrimKontakt;}
        set { _PrimKontakt = value;}
    }

    /// <summary>
    /// Holds an XML fragment rather than plain text: export writes it as inner markup, import
    /// stores it only after it parses and passes the code checks, and ApplyDocumentFilter may
    /// replace it.
    /// </summary>
    [LengthField(0)]
    [Persisted]
    public string DuvodGDPRSet
    {
        get { return _DuvodGDPRSet; }
        set { _DuvodGDPRSet = value; }
    }
    #endregion
    private Guid _Adresa_ID;

    private string _TitulPred;

    private string _TitulZa;

    private string _Prijmeni;

    private string _Jmeno;

    private string _Ulice;

    private string _PostalCode;

    private string _Misto;

    private string _Telefon;

    private string _Mobil;

    private string _Email;

    private string _Note;

    private string _Funkce;

    private bool _PrimKontakt;

    private string _DuvodGDPRSet;

    #region functions

    /// <summary>
    /// Opens the edit form on whatever state the object already holds, with no record loaded first.
    /// </summary>
    public override bool Edit()
    {bool retVal = false;
        if (base.Edit() == false)
            return retVal;

        retVal = ShowEditForm();
        return retVal;
    }


    /// <summary>
    /// The record is loaded before the form opens; a load failure is shown to the user and the form
    /// never appears.
    /// </summary>
    public override bool Edit(Guid id)
    {bool retVal = false;
        if (base.Edit(id) == false)
            return retVal;

        if (LoadRecord(id) == false)
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return retVal;
        }

        retVal = ShowEditForm();
        return retVal;
    }

    /// <summary>
    /// The record for id is loaded first, then IsNew is set before Initialize(true), so
    /// initialization runs with the object already marked new.
    /// </summary>
    public override bool Create(Guid id)
    {bool retVal = false;
        if (base.Create(id) == false)
            return retVal;

        if (LoadRecord(id) == false)
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return retVal;
        }

        IsNew = true;
        Initialize(true);

        retVal = ShowEditForm();
        return retVal;
    }

    /// <summary>
    /// LoadObject fills the properties of this instance in place, so callers read the loaded values
    /// straight from the object.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {bool retVal = false;
        if (base.LoadRecord(id) == false)
            return retVal;

        if (LoadObject(id, this) == false)
            return retVal;

        retVal = true;
        return retVal;
    }

    /// <summary>
    /// SaveObject runs only when base.Save succeeds, and returns false without saving otherwise.
    /// </summary>
    public override bool Save()
    {bool retVal = false;
        if (base.Save() == false)
            return retVal;

        if (SaveObject(this) == false)
            return retVal;

        retVal = true;
        return retVal;
    }

    /// <summary>
    /// The IsNew parameter hides the IsNew property inside this method, so only the argument is
    /// passed to the base check.
    /// </summary>
    public override bool Delete(Guid id, bool IsNew)
    {bool retVal = false;
        if (base.Delete(id, IsNew) == false)
            return retVal;

        if (LoadRecord(id) == false)
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return retVal;
        }

        // After a successful load, Delete returns the result of SaveObjectBase for the same id,
        // not just the result of the load.
        retVal = DeleteObject(id, this);
        return retVal;
    }

    /// <summary>
    /// The form gets this instance as its BaseObject, and the result is true only when the dialog
    /// closes with OK.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool retVal = false;
        if (base.ShowEditForm() == false)
            return retVal;

        using (PersonDetailForm tPersonDetailForm = new PersonDetailForm())
        {
            tPersonDetailForm.BaseObject = this;
            if (tPersonDetailForm.ShowDialog() == DialogResult.OK)
            {
                retVal = true;
            }
        }
        // The lock is released whether the dialog was confirmed or cancelled, but not when
        // base.ShowEditForm refused to open it.
        ReleaseLock();
        return retVal;
    }

    /// <summary>
    /// Joins the pre-title, surname, given name and post-title in that order, putting the localized
    /// separator only between non-empty parts. Example: empty titles, surname "X" and given name
    /// "Y" give "X", separator, "Y"; when all four are empty the result is an empty string.
    /// </summary>
    public string FullName()
    {
        string vystup = string.Empty;

        if (!string.IsNullOrEmpty(this.TitulPred))
        {
            if (!string.IsNullOrEmpty(vystup)) vystup += StringResources.GetString("CAgenda_GetTitulYMenoPrijmeni_Separator");
            vystup += this.TitulPred;
        }
        if (!string.IsNullOrEmpty(this.Prijmeni))
        {
            if (!string.IsNullOrEmpty(vystup)) vystup += StringResources.GetString("CAgenda_GetTitulYMenoPrijmeni_Separator");
            vystup += this.Prijmeni;
        }
        if (!string.IsNullOrEmpty(this.Jmeno))
        {
            if (!string.IsNullOrEmpty(vystup)) vystup += StringResources.GetString("CAgenda_GetTitulYMenoPrijmeni_Separator");
            vystup += this.Jmeno;
        }
        if (!string.IsNullOrEmpty(this.TitulZa))
        {
            if (!string.IsNullOrEmpty(vystup)) vystup += StringResources.GetString("CAgenda_GetTitulYMenoPrijmeni_Separator");
            vystup += this.TitulZa;
        }
        return vystup;
    }

    public override bool ExportToXml(XmlDocument XMLDoc, out XmlNode BaseNode)
    {
        bool retVal = false;
        if (base.ExportToXml(XMLDoc, out BaseNode) == false)
            return retVal;
        // excluded
        XMLExportExcludePropertyList.Add(StringResources.GetString("GlobalObjectPropertyExportExcluded_IntelObj"));
        XMLExportExcludePropertyList.Add(StringResources.GetString("GlobalObjectPropertyExportExcluded_CreatedBy"));
        XMLExportExcludePropertyList.Add(StringResources.GetString("GlobalObjectPropertyExportExcluded_StateFlag"));

        if (ExportObjectToXml(this, XMLDoc, out BaseNode) == false)
            return retVal;

        // The element is skipped for an empty value unless AllwaysExportXMLEmptyValues is set, in
        // which case an empty element is written.
        if (!string.IsNullOrEmpty(this.DuvodGDPRSet) || this.AllwaysExportXMLEmptyValues)
        {
            XmlNode childItem = XMLDoc.CreateElement(StringResources.GetString("CAgenda_XMLItem_PoznamkaGDPR"));
            // The stored value is written as InnerXml, not InnerText, so it must be well-formed
            // XML markup. ImportFromXml reads the same element back through InnerXml.
            childItem.InnerXml = this.DuvodGDPRSet;
            BaseNode.AppendChild(childItem);
        }

        retVal = true;
        return retVal;
    }

    public override bool ImportFromXml(XmlNode BaseNode)
    {
        bool retVal = false;
        if (base.ImportFromXml(BaseNode) == false)
            return retVal;
        // excluded
        XMLImportExcludePropertyList.Add(StringResources.GetString("GlobalObjectPropertyExportExcluded_IntelObj"));
        XMLImportExcludePropertyList.Add(StringResources.GetString("GlobalObjectPropertyExportExcluded_StateFlag"));

        if (ImportObjectFromXml(this, BaseNode) == false)
            return retVal;

        // The note element is optional; when it is missing, DuvodGDPRSet keeps whatever
        // ImportObjectFromXml set.
        XmlNode importNode = BaseNode.SelectSingleNode(StringResources.GetString("CAgenda_XMLItem_PoznamkaGDPR"));
        if (importNode != null)
        {
            List<ValidityRecord> tStazenePoznamkyGDPR = null;
            string hlaska = string.Empty;
            // A parse failure puts the parser's message into the first import error text and
            // returns before any item is saved.
            if (ValidityPeriodEditor.ParseItems(importNode.InnerXml, BaseApplication, out tStazenePoznamkyGDPR, out hlaska) == false)
            {
                this.ErrorMessage = string.Format(StringResources.GetString("CAgenda_Import_Error1"), hlaska);
                return retVal;
            }
            // kontrola na GDPR kódy unikátní
            foreach (var item in tStazenePoznamkyGDPR)
            {
                // Each item is saved before its own duplicate check, so earlier items stay saved
                // when a later one fails. Example: codes A, B, A save the first A, then find two A
                // entries and stop with the second error.
                if (item.Save() == false) 
                {
                    this.ErrorMessage = string.Format(StringResources.GetString("CAgenda_Import_Error1"), item.ErrorMessage);
                    return retVal;
                }
                if (tStazenePoznamkyGDPR.FindAll(note => note.Kod == item.Kod).Count > 1)
                {
                    this.ErrorMessage = string.Format(StringResources.GetString("CAgenda_Import_Error2"), item.Kod);
                    return retVal;
                }
            }
            // The markup is stored only after every parsed item has been saved and no code was
            // repeated.
            DuvodGDPRSet = importNode.InnerXml;
            if (tStazenePoznamkyGDPR != null) { tStazenePoznamkyGDPR.Clear(); tStazenePoznamkyGDPR = null; }
        }
        retVal = true;
        return retVal;
    }

    /// <summary>
    /// A copy of DuvodGDPRSet is passed by reference together with this object's Id, and it is
    /// written back only when isChanged comes back true. On failure the note stays unchanged and
    /// hlaska becomes ErrorMessage.
    /// </summary>
    public bool ApplyDocumentFilter(ObjRalsalioPopDokladTypeEnum typ, string oznac, DateTime zmeneno, DateTime upraveno, out bool isChanged)
    {
        bool retVal = false;
        isChanged = false;

        string hlaska = string.Empty;

        string poznamkaKontaktu = this.DuvodGDPRSet;

        if (AddressRecord.CheckDocumentNumbering(typ, oznac, zmeneno, upraveno, this.BaseApplication, this.Id, ref poznamkaKontaktu, out isChanged, out hlaska) == false)
        {
            this.ErrorMessage = hlaska;
            return retVal;
        }

        if (isChanged)
            this.DuvodGDPRSet = poznamkaKontaktu;

        retVal = true;
        return retVal;
    }

    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);
        return true;
    }

    /// <summary>
    /// Surname is the only field this class requires; it is checked after the base validation
    /// passes.
    /// </summary>
    protected override bool Validate()
    {
        bool retVal = false;
        if (base.Validate() == false)
            return retVal;

        if (string.IsNullOrEmpty(this.Prijmeni))
        {
            this.ErrorMessage = StringResources.GetString("CAgenda_Error4");
            return retVal;
        }

        retVal = true;
        return retVal;
    }

    /// <summary>
    /// Only forwards to the base class; this type releases nothing of its own.
    /// </summary>
    protected override void ReleaseResources(bool IsChanged)
    {
        base.ReleaseResources(IsChanged);
    }
    #endregion
}
