/*
 * Wraps a list of contact-person objects for one address and shows a child form for editing them.
 * Whenever a row is created or refilled from a contact whose PrimKontakt flag is set,
 * SetDefaultCommunicationKontakt clears that flag on every other contact held in the inner data
 * table. ShowRegistrationForm creates the form field, and ValidateRegistration and
 * CloseRegistrationForm then use it, so ShowRegistrationForm has to run first.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class AddressContactModule : DataObjectList
{
    /// <summary>
    /// Stays null until ShowRegistrationForm runs, and is set back to null when managed resources
    /// are released.
    /// </summary>
    private AddressContactsForm _koresspondencniAdresaPanControlIf;
    private Guid _adresa_ID;

    #region Construktor ==========================================================================
    public AddressContactModule(MainApplication baseApplication, object[] bo, Guid adresa_ID, string listObjectName, valdatra.DBObjectLocationEnum listObjectLocation)
    {
        BaseApplication = baseApplication;
        InnerObject = bo;
        Adresa_ID = adresa_ID;
        ListObjectName = listObjectName;
        ListObjectLocation = listObjectLocation;
    }
    #endregion

    public Guid Adresa_ID {get { return _adresa_ID;} set { _adresa_ID = value; }}
    public bool ShowRegistrationForm(Control parent)
    {
        _koresspondencniAdresaPanControlIf = new AddressContactsForm();
        return ShowAsChildForm(_koresspondencniAdresaPanControlIf, parent, this) == DialogResult.OK;
    }
    public void CloseRegistrationForm()
    {
        if (_koresspondencniAdresaPanControlIf != null)
        {
            _koresspondencniAdresaPanControlIf.Close();
        }
    }

    public bool ValidateRegistration(Guid adresa_ID)
    {
        // Precondition: ShowRegistrationForm must have run first, because the form field is null
        // until then.
        return _koresspondencniAdresaPanControlIf.TryEditById(adresa_ID);
    }

    // Zděděné metody ============================================================

    public override DataRow CreateRowFromObject(object bo)
    {
        DataRow adr = base.CreateRowFromObject(bo);
        // The cast expects every object passed here to be a ContactPerson; any other type throws
        // InvalidCastException. The base call runs first, so the row already exists when the other
        // contacts are changed.
        if (((ContactPerson)bo).PrimKontakt)
        {
            SetDefaultCommunicationKontakt(((ContactPerson)bo).Id);
        }
        return adr;
    }

    public override void FillRowFromObject(object bo, DataRow dr)
    {
        base.FillRowFromObject(bo, dr);
        if (((ContactPerson)bo).PrimKontakt)
        {
            SetDefaultCommunicationKontakt(((ContactPerson)bo).Id);
        }
    }

    protected override void ReleaseManagedResources(bool disposing)
    {
        // The form is released only when disposing is true. Clearing the field afterwards makes a
        // later CloseRegistrationForm call skip the form.
        if (disposing && _koresspondencniAdresaPanControlIf != null)
        {
            _koresspondencniAdresaPanControlIf.Dispose();
            _koresspondencniAdresaPanControlIf = null;
        }
        base.ReleaseManagedResources(disposing);
    }

    #region // Privatni metody ============================================================

    /// <summary>
    /// Example: rows A, B and C, where B is primary, and the call gets C's id. A and B end with
    /// false and C keeps its flag. The change is made on the contact objects taken from the rows,
    /// and no DataRow column is refilled here.
    /// </summary>
    private void SetDefaultCommunicationKontakt(Guid id)
    {
        foreach (DataRow dr in InnerObjectDataTable.Rows)
        {
            ContactPerson kontakt = (ContactPerson)dr[StringResources.GetString(-1775817779)];
            // Comparing by Id leaves the passed contact itself untouched, along with any other
            // contact that has the same Id.
            if (kontakt.Id != id)
            {
                kontakt.PrimKontakt = false;
            }
        }
    }
    #endregion
}
