using System;
using DevExpress.Xpo;

namespace valdatra
{
    /// <summary>
    /// One note (NoteRecord) as the notes list OpenItemsList reads it from _Subscriber: one row per
    /// user and agenda that may see the note, with the note's ID, title and date, who entered it and
    /// whether it has been dealt with.
    /// </summary>
    [Persistent("_Subscriber")]
    internal sealed class OpenItem : XPLiteObject
    {
        private Guid id;
        [Key(false)]
        public Guid ID
        {
            get { return id; }
            set { SetPropertyValue("ID", ref id, value); }
        }

        private Guid userId;
        public Guid UserID
        {
            get { return userId; }
            set { SetPropertyValue("UserID", ref userId, value); }
        }

        private Guid agendaId;
        public Guid AgendaID
        {
            get { return agendaId; }
            set { SetPropertyValue("AgendaID", ref agendaId, value); }
        }

        private Guid submitterId;
        public Guid SoastavateljID
        {
            get { return submitterId; }
            set { SetPropertyValue("SoastavateljID", ref submitterId, value); }
        }

        private string title;
        public string Nadpis
        {
            get { return title; }
            set { SetPropertyValue("Nadpis", ref title, value); }
        }

        private DateTime date;
        public DateTime Datum
        {
            get { return date; }
            set { SetPropertyValue("Datum", ref date, value); }
        }

        private bool done;
        public bool Vyrizeno
        {
            get { return done; }
            set { SetPropertyValue("Vyrizeno", ref done, value); }
        }
    }
}
