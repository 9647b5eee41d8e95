/*
 * Represents one editable numbering-series record and turns its stored counter into a finished
 * document number. The constructor sets the module identity and calls Initialize(false) to seed
 * defaults. Edit, Create and Delete each run the base check, then LoadRecord, then the edit form
 * or DeleteObject, and stop at the first step that returns false. BuildFinalNumber joins Prefix
 * with the optionally zero-padded Cislo into FinalCiselnaRada. The static SaveCounter writes a new
 * counter value for a series inside a transaction supplied by the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Linq;

namespace valdatra
{
    internal sealed class NumberSeries : BusinessObject
    {
        string nazev;
        string prefix;
        int pocetMist;
        int cislo;
        bool nevyznamoveNuly;
        string filtr;
        /// <summary>
        /// Holds the last number built by BuildFinalNumber and is not persisted, so it has to be
        /// rebuilt after a record is loaded.
        /// </summary>
        string finalCiselnaRada;

        public NumberSeries(MainApplication application)
        {
            this.BaseApplication = application;

            this.ObjectLocation = DBObjectLocationEnum.Agenda;
            this.ObjectName = @"Ciselne rady";
            this.ModuleCaption = @"Ciselna rada";
            this.HasAccessRights = true;

            // Called with false so the defaults in Initialize are applied to a brand-new instance;
            // Create later calls it with true to keep the loaded values.
            this.Initialize(false);
        }

        [Persisted]
        [LengthField(50)]
        public string Nazev { get { return this.nazev; } set { this.nazev = value; } }

        [Persisted]
        [LengthField(5)]
        public string Prefix { get { return this.prefix; } set { this.prefix = value; } }

        [Persisted]
        public int PocetMist { get { return this.pocetMist; } set { this.pocetMist = value; } }

        [Persisted]
        public int Cislo { get { return this.cislo; } set { this.cislo = value; } }

        [Persisted]
        public bool NevyznamoveNuly { get { return this.nevyznamoveNuly; } set { this.nevyznamoveNuly = value; } }

        [LengthField(0)]
        [Persisted]
        public string Filtr { get { return this.filtr; } set { this.filtr = value; } }

        /// <summary>
        /// Settable only inside this class. Read it only after BuildFinalNumber returns true,
        /// because on the length-overflow path it still holds the over-long text.
        /// </summary>
        public string FinalCiselnaRada { get { return this.finalCiselnaRada; } private set { this.finalCiselnaRada = value; } }

        public static bool SaveCounter(Guid id, int number, SqlTransaction transaction, out string errorMessage)
        {
            bool result = false;
            errorMessage = string.Empty;

            // The command runs on the transaction's own connection and is enlisted in that
            // transaction. Committing or rolling back is left to the caller that owns the
            // transaction.
            using (SqlCommand command = transaction.Connection.CreateCommand())
            {
                command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                command.Transaction = transaction;
                command.Parameters.Clear();

                command.CommandText = StringResources.hic(-1775863096);
                command.Parameters.AddWithValue(StringResources.hic(-1775863155), number);
                command.Parameters.AddWithValue(StringResources.hic(-1775806873), id);
                try
                {
                    // The affected-row count is ignored, so a true result means only that no
                    // exception was raised, not that a row with this id was changed.
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // errorMessage carries the exception text, and result is still false at this
                    // point.
                    errorMessage = string.Format(StringResources.hic(-1775862402), ex.Message);
                    return result;
                }
            }
            result = true;
            return result;
        }

        /// <summary>
        /// This overload shows the form on the instance's current state without loading any record.
        /// </summary>
        public override bool Edit()
        {
            bool rval = false;

            if (!base.Edit())
                return rval;

            rval = this.ShowEditForm();

            return rval;
        }

        public override bool Edit(Guid id)
        {
            bool rval = false;

            if (!base.Edit(id))
                return rval;

            // Loading before the form makes the editor open on the stored values; if the load
            // fails, the reason left in ErrorMessage is shown to the user.
            if (!this.LoadRecord(id))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return rval;
            }

            rval = this.ShowEditForm();

            return rval;
        }

        public override bool Create(Guid id)
        {
            bool rval = false;

            if (!base.Create(id))
                return rval;

            if (!this.LoadRecord(id))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return rval;
            }

            // The record is reloaded before setting IsNew and calling Initialize(true), so the
            // loaded values are kept rather than replaced by defaults.
            this.IsNew = true;
            this.Initialize(true);

            rval = this.ShowEditForm();

            return rval;
        }

        public override bool LoadRecord(Guid id)
        {
            bool rval = false;

            if (!base.LoadRecord(id))
                return rval;

            // LoadObject fills this instance, and the result is true only when both the base step
            // and this load succeed.
            if (!this.LoadObject(id, this))
                return rval;

            rval = true;

            return rval;
        }

        /// <summary>The address card loads the series chosen in the list under this name.</summary>
        public bool ChooseAndGetNewCiselnaRadaObjekt(Guid id) { return this.LoadRecord(id); }

        public override bool Save()
        {
            bool rval = false;

            if (!base.Save())
                return rval;

            if (!this.SaveObject(this))
                return rval;

            rval = true;

            return rval;
        }

        public override bool Delete(Guid id, bool flag)
        {
            bool rval = false;

            if (!base.Delete(id, flag))
                return rval;

            // The record is loaded before DeleteObject so the instance holds the row being
            // removed. If the load fails, ErrorMessage is shown and nothing is deleted.
            if (!this.LoadRecord(id))
            {
                this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
                return rval;
            }

            rval = this.DeleteObject(id, this);

            return rval;
        }

        public override bool ShowEditForm()
        {
            bool rval = false;

            if (!base.ShowEditForm())
                return rval;

            using (RecordEditorForm editorForm = new RecordEditorForm())
            {
                editorForm.BaseObject = this;
                if (editorForm.ShowDialog() == DialogResult.OK)
                    rval = true;
            }

            // The lock is released after the dialog closes whether the user confirmed or
            // cancelled; only OK makes the method return true.
            this.ReleaseLock();

            return rval;
        }

        public bool BuildFinalNumber()
        {
            bool rval = false;

            // Cleared first so that a failed prefix or size check never leaves an earlier number
            // behind.
            this.FinalCiselnaRada = string.Empty;

            if (string.IsNullOrEmpty(this.Prefix))
            {
                this.ErrorMessage = @"V číselné řadě chybí prefix.";
                return rval;
            }

            // Caps Cislo at nine digits before it is formatted.
            if (this.Cislo > 999999999)
            {
                this.ErrorMessage = string.Format(@"V číselné řadě {0} nastavené číslo přesáhlo maxímální povolenou délku.", this.Prefix);
                return rval;
            }

            string soucst = string.Empty;

            soucst = this.Cislo.ToString();
            // Padding applies only when leading zeros are on and the number is shorter than
            // PocetMist. For example, Prefix FA, Cislo 42 and PocetMist 5 give 00042 and then
            // FA00042; with leading zeros off the result is FA42.
            if (this.NevyznamoveNuly && soucst.Length < this.PocetMist)
                soucst = this.Cislo.ToString().PadLeft(this.PocetMist, '0');

            this.FinalCiselnaRada = this.Prefix + soucst;

            // The combined text may not exceed 10 characters. For example, Prefix ABCDE with
            // PocetMist 6 and Cislo 42 gives ABCDE000042, which is 11 characters and fails, even
            // though FinalCiselnaRada was already assigned.
            if (this.FinalCiselnaRada.Length > 10)
            {
                this.ErrorMessage = string.Format(@"V číselné řadě {0} došlo k přetečení maxímální povolené délky.", this.Prefix);
                return rval;
            }

            rval = true;

            return rval;
        }

        public bool MatchesFilter(string value)
        {
            bool rval = false;

            // An empty filter matches nothing, so the method returns false without looking at
            // value.
            if (string.IsNullOrEmpty(this.Filtr))
                return rval;

            // Only value is lowercased; Filtr is compared exactly as stored. value must not be
            // null, because ToLower is called on it.
            if (this.Filtr.Contains(string.Format(StringResources.hic(-1775862636), value.ToLower())))
                rval = true;

            return rval;
        }
        #region protected
        protected override bool Initialize(bool keepValues)
        {
            base.Initialize(keepValues);

            if (!keepValues)
            {
                // With these defaults, a fresh series with Prefix FA builds FA00001.
                this.PocetMist = 5;
                this.Cislo = 1;
                this.NevyznamoveNuly = true;
            }

            return true;
        }

        protected override bool Validate()
        {
            bool rval = false;

            if (!base.Validate())
                return rval;

            // Checks run in order and stop at the first failure, leaving that message in
            // ErrorMessage. The database lookup in RecordExists runs only after every field check
            // has passed.
            if (string.IsNullOrEmpty(this.Nazev))
            {
                this.ErrorMessage = @"Nazev musi obsahovat pouze cislice.";
                return rval;
            }

            if (string.IsNullOrEmpty(this.Prefix))
            {
                this.ErrorMessage = @"Prefix musi obsahovat pouze cislice.";
                return rval;
            }

            // Only the space character is rejected; other whitespace, such as a tab, passes this
            // check.
            if (this.Prefix.Contains(' '))
            {
                this.ErrorMessage = @"Prefix nesmi obsahovat mezeru.";
                return rval;
            }

            if (string.IsNullOrEmpty(this.Filtr))
            {
                this.ErrorMessage = @"Filtr musi obsahovat pouze cislice.";
                return rval;
            }

            if (this.RecordExists())
            {
                this.ErrorMessage = @"Záznam již existuje v systému.";
                return rval;
            }

            rval = true;

            return rval;
        }

        bool RecordExists()
        {
            string tableName = @"Ciselne rady";
            string columnName = StringResources.hic(-1775863294);
            // Uniqueness is checked on Prefix. The current Id is passed along with the value, and
            // the query runs on this object's connection and transaction.
            string value = this.Prefix;
            Guid id = this.Id;

            return SettingsContainer.DatabaseSettings.IsValueUsedElsewhere(tableName, columnName, value, id, this.GetConnection(), this.transaction);
        }

        protected override void ReleaseResources(bool disposing)
        {
            base.ReleaseResources(disposing);
        }
        #endregion
    }
}
