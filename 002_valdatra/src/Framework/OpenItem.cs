using System;
using DevExpress.Xpo;

namespace valdatra
{
    /// <summary>
    /// One subscription of the list OpenItemsList (table _Subscriber): the user and agenda it
    /// belongs to, who submitted it and whether it has been dealt with.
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

        private bool done;
        public bool Vyrizeno
        {
            get { return done; }
            set { SetPropertyValue("Vyrizeno", ref done, value); }
        }
    }
}
