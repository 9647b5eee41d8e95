/*
 * Holds a comment with a caption and optional form coordinates for an object in the Agenda
 * database location, and edits it in a ContactEditForm dialog. Edit, Create and Delete each call
 * the base method, then load the record by id and show ErrorMessage if that fails. SaveComment
 * stores the location and caption and reads the newest comment from the given table. After Edit
 * returns true, it writes KomentarText back to that table in its own transaction. ShowEditForm
 * releases the record lock once the dialog is closed.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms.DataVisualization.Charting;
using valdatra;

namespace valdatra
{
    internal sealed class CommentObject : BusinessObject
    {
        // Komentar pengantar
        private string komentarText; public string KomentarText { get { return komentarText; } set { komentarText = value; } }
        /// <summary>
        /// Set by SaveComment from useForm, together with FormLocation_X and FormLocation_Y.
        /// </summary>
        private bool useFormLocation; public bool UseFormLocation { get { return useFormLocation; } set { useFormLocation = value; } }
        // Koordinat x dari komentar pengantarkan
        private int formLocationX; public int FormLocation_X { get { return formLocationX; } set { formLocationX = value; } }
        // Koordinat y dari komentar pengantarkan
        private int formLocationY; public int FormLocation_Y { get { return formLocationY; } set { formLocationY = value; } }
        // Judul komentar pengantar
        private string caption; public string Caption { get { return caption; } set { caption = value; } }

        public CommentObject(MainApplication BaseApplication)
        {
            this.BaseApplication = BaseApplication;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = "dbo.AgendaNegosiasi";
            ModuleCaption = "Komentar Pengantar";
            HasAccessRights = false;
            // The object starts in a non-editable state until Create reinitializes it as editable.
            Initialize(false);
        }

        public override bool Edit()
        {
            bool result = false;
            if (!(base.Edit())) return result;
            result = ShowEditForm();
            return result;
        }

        public override bool Edit(Guid ID)
        {
            bool result = false;
            if (!(base.Edit(ID))) return result;
            if (!(LoadRecord(ID)))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }
            result = ShowEditForm();
            return result;
        }

        /// <summary>
        /// The parent's record is loaded into this object first, then it is flagged new and
        /// reinitialized as editable before the dialog opens.
        /// </summary>
        public override bool Create(Guid ParentID)
        {
            bool result = false;
            if (!(base.Create(ParentID))) return result;
            if (!(LoadRecord(ParentID)))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }
            IsNew = true;
            Initialize(true);
            result = ShowEditForm();
            return result;
        }

        public override bool LoadRecord(Guid ProposedID)
        {
            bool result = false;
            // Both the base check and LoadObject must succeed for a true result.
            if (!(base.LoadRecord(ProposedID))) return result;
            if (!(LoadObject(ProposedID, this))) return result;
            result = true;
            return result;
        }

        public override bool Save()
        {
            bool result = false;
            if (!(base.Save())) return result;
            if (!(SaveObject(this))) return result;
            result = true;
            return result;
        }

        public override bool Delete(Guid ProposedID, bool ChangeToDeleted)
        {
            bool result = false;
            if (!(base.Delete(ProposedID, ChangeToDeleted))) return result;
            // If the record cannot be loaded, the error is shown and nothing is deleted.
            if (!(LoadRecord(ProposedID)))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return result;
            }
            // The record is deleted under ProposedID without a dialog. Its result is
            // DeleteObject's result.
            result = DeleteObject(ProposedID, this);
            return result;
        }

        /// <summary>
        /// True only when the dialog returns OK; ReleaseLock runs after the dialog either way, but
        /// is skipped when the base check fails first.
        /// </summary>
        public override bool ShowEditForm()
        {
            bool result = false;
            if (!(base.ShowEditForm())) return result;
            using (ContactEditForm Form3 = new ContactEditForm())
            {
                Form3.BaseObject = this;
                if (Form3.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }
            ReleaseLock();
            return result;
        }

        public bool SaveComment(Guid ObjectID, string TableName, bool useForm, int X, int Y, string caption)
        {
            bool result = false;
            UseFormLocation = useForm;
            FormLocation_X = X;
            FormLocation_Y = Y;
            Caption = caption;
            IsInnerObject = true;
            object o;
            // The inner data row is built from this object after location and caption are set, so
            // the row carries those values.
            InnerObjectDataRow = CreateDataRow(new CommentObject[1] { this });
            // Picks the most recently modified non-null comment for ObjectID; when nothing is
            // found, KomentarText keeps its current value.
            o = SettingsContainer.DatabaseSettings.ExecuteScalar(String.Format("SELECT TOP(1) [Komentar{0}] FROM {0} WHERE [Komentar{0}] IS NOT NULL AND [IDPengelola]='{1}' ORDER BY [Modified] DESC",
                TableName, ObjectID.ToString()), GetConnection(), transaction, new object[0]); if (o != null) KomentarText = o.ToString();
            // The update runs only when the edit dialog for this object's Id returns true.
            if (Edit(Id))
            {
                SqlCommand cmd = GetConnection().CreateCommand();
                cmd.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                // This transaction is separate from the transaction field used by the read above.
                SqlTransaction sqlTransaction1 = GetConnection().BeginTransaction();
                cmd.Transaction = sqlTransaction1;
                cmd.Parameters.Clear();
                cmd.CommandText = String.Format("UPDATE {0} SET [Komentar{0}]=@Komentar{0}, [Modified]=@Modified WHERE [IDPengelola]=@IDPengelolaKomentar", TableName);
                cmd.Parameters.AddWithValue("@Komentar" + TableName, KomentarText); // Text
                cmd.Parameters.AddWithValue("@Modified", DateTime.Now); // Date
                cmd.Parameters.AddWithValue("@IDPengelolaKomentar", ObjectID); // Guid
                Boolean isError = false;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorMessage = String.Format("Gagal dalam mengubah komentar pengantar dari objek {0} dengan pesan asli sebagai {1}", TableName, ex.Message);
                    isError = true;
                }
                // A failed update is rolled back and leaves the message in ErrorMessage; only a
                // committed update sets the result to true.
                if (isError) sqlTransaction1.Rollback(); else
                {
                    sqlTransaction1.Commit();
                    result = true;
                }
                sqlTransaction1 = null;
            }
            return result;
        }

        protected override bool Initialize(bool isEditable)
        {
            // Reports true whatever the base initialization does.
            base.Initialize(isEditable);
            return true;
        }

        protected override bool Validate()
        {
            bool result = false;
            // No checks are added beyond the base validation.
            if (!(base.Validate())) return result;
            result = true;
            return result;
        }

        protected override void ReleaseResources(bool isChanging)
        {
            base.ReleaseResources(isChanging);
        }
    }
}
