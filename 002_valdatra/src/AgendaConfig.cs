/*
 * Wraps a named setting as a business object whose edit, create and delete actions end in the
 * modal ConfigNameForm. Every override calls its base method first and returns false as soon as
 * that fails, so the base checks gate each step. Edit(Guid), Create and Delete all go through
 * LoadRecord, which runs the base load and then LoadObject into this instance, and they show
 * ErrorMessage when it fails. LoadConfigNames fills ConfigNameList from the table named by
 * ObjectNameForConfig. SaveConfigName renames rows in Configs through the agenda connection,
 * outside the object's own save path.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

/// <summary>
/// Zpracovani objektu pojmenovaných nastavení
/// </summary>
internal sealed class AgendaConfig : BusinessObject
{
    /// <summary>
    /// Příznak přetížení metody LoadData
    /// </summary>
    private Boolean _UseLoad = false;
    /// <summary>
    /// Jméno konfigurace importní definice
    /// </summary>
    private String _ConfigName = null;
    /// <summary>
    /// Jméno objektu do konfigurace
    /// </summary>
    private String _ObjectNameForConfig = null;
    /// <summary>
    /// Seznam možných nastavení
    /// </summary>
    private DataTable _ConfigNameList = null;

    /// <summary>
    /// Příznak přetížení metody LoadData
    /// </summary>
    public Boolean UseLoad
    {
        get
        {
           return _UseLoad;
        }
        set
        {
           this._UseLoad = value;
        }
    }
    /// <summary>
    /// Jméno konfigurace importní definice
    /// </summary>
    public String ConfigName
    {
        get
        {
           return _ConfigName;
        }
        set
        {
           this._ConfigName = value;
        }
    }
    /// <summary>
    /// Jméno objektu do konfigurace
    /// </summary>
    public String ObjectNameForConfig
    {
        get
        {
           return _ObjectNameForConfig;
        }
        set
        {
           this._ObjectNameForConfig = value;
        }
    }
    /// <summary>
    /// Seznam možných nastavení
    /// </summary>
    public DataTable ConfigNameList
    {
        get
        {
           return _ConfigNameList;
        }
        set
        {
           this._ConfigNameList = value;
        }
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    public AgendaConfig(MainApplication prBaseApplication, Boolean prUseLoad, String prObjectNameForConfig)
    {
        // Whatever the arguments, the object identifies itself under the same fixed name and
        // caption, in the agenda location, with access rights turned off.
        this.BaseApplication = prBaseApplication;
        this.ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.ObjectName = "100002.BrowserExportDefinic";
        this.ModuleCaption = "100002.BrowserExportDefinic";
        this.HasAccessRights = false;

        this.UseLoad = prUseLoad;
        this.ObjectNameForConfig = prObjectNameForConfig;

        // The state is applied without the application connection; Create reapplies it with
        // the connection.
        Initialize(false);
    }

    #region Nastaveny rozhrani

    /// <summary>
    /// The parameterless edit loads no record and shows the form on the object's current state once
    /// the base edit allows it.
    /// </summary>
    public override Boolean Edit()
    {
        Boolean lcResult = false;

        if (base.Edit() == false)
        {
            return lcResult;
        }

        lcResult = ShowEditForm();
        return lcResult;
    }

    public override Boolean Edit(Guid prDataRowID)
    {
        Boolean lcResult = false;

        if (base.Edit(prDataRowID) == false)
        {
            return lcResult;
        }

        // A failed load is reported to the user here, but a failed base edit returns false without
        // a message.
        if (LoadRecord(prDataRowID) == false)
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return lcResult;
        }

        lcResult = ShowEditForm();
        return lcResult;
    }

    public override Boolean Create(Guid prGuid)
    {
        Boolean lcResult = false;

        if (base.Create(prGuid) == false)
        {
            return lcResult;
        }

        if (LoadRecord(prGuid) == false)
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return lcResult;
        }

        // IsNew is set only after the record has loaded, so a failed load returns with the flag
        // untouched and Initialize not rerun.
        this.IsNew = true;
        Initialize(true);

        lcResult = ShowEditForm();
        return lcResult;
    }

    /// <summary>
    /// Otevření formuláře
    /// </summary>
    /// <returns>True/False</returns>
    public override Boolean ShowEditForm()
    {
        Boolean lcResult = false;

        if (base.ShowEditForm() == false)
        {
            return lcResult;
        }

        // The form receives this object as BaseObject and is disposed when the using block ends.
        // Only DialogResult.OK makes the result true.
        using (ConfigNameForm tmpForm = new ConfigNameForm())
        {
            tmpForm.BaseObject = this;
            if (tmpForm.ShowDialog() == DialogResult.OK)
            {
                lcResult = true;
            }
        }

        // The lock is released after the dialog closes, on OK and cancel alike, but not when the
        // base check returned early above.
        this.ReleaseLock();
        return lcResult;
    }

    public override Boolean Delete(Guid prID, Boolean prShowForm)
    {
        Boolean lcResult = false;

        if (base.Delete(prID, prShowForm) == false)
        {
            return lcResult;
        }

        // The record is loaded into this instance before DeleteObject receives it. A load failure
        // is shown to the user, while a DeleteObject failure only comes back as false.
        if (!this.LoadRecord(prID))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return lcResult;
        }

        lcResult = this.DeleteObject(prID, this);
        return lcResult;
    }

    public Boolean SaveInner()
    {
        // Marks the object as inner and builds its data row from this instance before the form
        // opens, so the form's OK or cancel becomes the result.
        this.IsInnerObject = true;
        this.InnerObjectDataRow = this.CreateDataRow(new object[] { this });
        return ShowEditForm();
    }

    /// <summary>
    /// Seznam možných nastavení
    /// </summary>
    /// <returns>True/False</returns>
    public Boolean LoadConfigNames()
    {
        // The previous ConfigNameList is replaced, not merged. The new table holds
        // ApplicationDataDefExportID and Name of rows with Deleted = 0, sorted by Name and read
        // through GetConnection. The method returns true whenever the query does not throw.
        this.ConfigNameList = SettingsContainer.DatabaseSettings.SelectToDataTable(String.Format("Select ApplicationDataDefExportID,Name From {0} Where Deleted = 0 Order by Name", this.ObjectNameForConfig), this.GetConnection(), null, new object[]{});
        return true;
    }

    /// <summary>
    /// Uložení jména nastavení
    /// </summary>
    /// <returns>True/False</returns>
    public Boolean SaveConfigName(String prConfigName)
    {
        // Uses the application's agenda connection rather than GetConnection. SQL errors from
        // ExecuteNonQuery propagate, and otherwise the method returns true even when no row was
        // renamed. ConfigName is not updated, so afterwards it still holds the old name.
        using (SqlCommand lcCmd = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
        {
            lcCmd.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            // The row is matched by its current Name, and ConfigName is passed as that
            // old name. Every undeleted row with that name is renamed, and if no row matches,
            // nothing changes.
            lcCmd.CommandText = "Update Configs set Name = @Name where Deleted = 0 and Name = @NameT";

            lcCmd.Parameters.Clear();
            lcCmd.Parameters.AddWithValue("@NameT", this.ConfigName);
            lcCmd.Parameters.AddWithValue("@Name", prConfigName);
            lcCmd.ExecuteNonQuery();
        }

        return true;
    }

    protected override Boolean Initialize(Boolean prUseAppForConnection)
    {
        // The base result is ignored, so this override always reports success.
        base.Initialize(prUseAppForConnection);

        Boolean lcResult = true;
        return lcResult;
    }

    protected override Boolean Validate()
    {
        Boolean lcResult = false;

        if (base.Validate() == false)
        {
            return lcResult;
        }

        lcResult = true;
        return lcResult;
    }

    public override Boolean Save()
    {
        Boolean lcResult = false;

        if (base.Save() == false)
        {
            return lcResult;
        }

        // Persists this instance through SaveObject only after the base save allows it. A
        // SaveObject failure returns false without a message here.
        if (this.SaveObject(this) == false)
        {
            return lcResult;
        }

        lcResult = true;
        return lcResult;
    }

    public override Boolean LoadRecord(Guid prID)
    {
        Boolean lcResult = false;

        if (base.LoadRecord(prID) == false)
        {
            return lcResult;
        }

        // Fills this instance from the record with the given ID after the base load succeeds.
        // Edit, Create and Delete show ErrorMessage when this returns false.
        if (this.LoadObject(prID, this) == false)
        {
            return lcResult;
        }

        lcResult = true;
        return lcResult;
    }

    protected override void ReleaseResources(Boolean Disposing)
    {
        // The table is cleared and disposed only on explicit disposal, and the base release always
        // runs afterwards.
        if (Disposing && (_ConfigNameList != null))
        {
            _ConfigNameList.Clear();
            _ConfigNameList.Dispose();
        }
        base.ReleaseResources(Disposing);
    }

    #endregion
}
