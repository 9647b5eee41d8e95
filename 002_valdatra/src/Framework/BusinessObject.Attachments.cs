using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace valdatra
{
    /// <summary>
    /// Attached documents and images of a record: rows of the attachment tables whose Parent_ID is
    /// the record's Id. They are loaded with the record and saved or deleted in its transaction.
    /// </summary>
    internal partial class BusinessObject
    {
        private List<DocumentAttachment> pripojeneDokumenty;
        private List<AttachedImageDocument> pripojeneObrazky;

        public bool SupportPripojeneObrazky { get; set; }

        public List<DocumentAttachment> PripojeneDokumenty
        {
            get { return this.pripojeneDokumenty ?? (this.pripojeneDokumenty = new List<DocumentAttachment>()); }
            set { this.pripojeneDokumenty = value; }
        }

        public List<AttachedImageDocument> PripojeneObrazky
        {
            get { return this.pripojeneObrazky ?? (this.pripojeneObrazky = new List<AttachedImageDocument>()); }
            set { this.pripojeneObrazky = value; }
        }

        /// <summary>
        /// Loads the attachments of this record into list, in their order; with clear the list is
        /// emptied first.
        /// </summary>
        public bool LoadAttachments<T>(List<T> list, bool clear, SqlTransaction sqlTransaction) where T : DocumentAttachment
        {
            if (clear)
                list.Clear();
            T probe = (T)Activator.CreateInstance(typeof(T), this.BaseApplication);
            List<Guid> ids = new List<Guid>();
            try
            {
                probe.SetTransaction(sqlTransaction);
                using (SqlCommand command = probe.CreateCommand("SELECT [Id] FROM " + Quote(probe.ObjectName) + " WHERE [Parent_ID] = @Parent ORDER BY [OrderIndex]"))
                {
                    command.Parameters.AddWithValue("@Parent", this.Id);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            ids.Add(reader.GetGuid(0));
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                return false;
            }
            finally
            {
                probe.Dispose();
            }
            foreach (Guid id in ids)
            {
                T item = (T)Activator.CreateInstance(typeof(T), this.BaseApplication);
                item.SetTransaction(sqlTransaction);
                if (!item.LoadRecord(id))
                {
                    this.ErrorMessage = item.ErrorMessage;
                    return false;
                }
                list.Add(item);
            }
            return true;
        }

        private bool SaveAttachments<T>(List<T> list, SqlTransaction sqlTransaction) where T : DocumentAttachment
        {
            List<T> stored = new List<T>();
            if (!this.LoadAttachments(stored, true, sqlTransaction))
                return false;
            foreach (T item in list)
                item.Parent_ID = this.Id;
            return this.SaveChildren(list.ToArray(), stored.ToArray(), sqlTransaction, this.ModuleCaption);
        }

        /// <summary>Saves the attached documents in the transaction; removed ones are deleted.</summary>
        public bool SaveDocuments(SqlTransaction sqlTransaction)
        {
            return !this.SupportPripojeneDokumenty || this.SaveAttachments(this.PripojeneDokumenty, sqlTransaction);
        }

        /// <summary>Saves the attached images in the transaction; removed ones are deleted.</summary>
        public bool SaveImages(SqlTransaction sqlTransaction)
        {
            return !this.SupportPripojeneObrazky || this.SaveAttachments(this.PripojeneObrazky, sqlTransaction);
        }

    }
}
