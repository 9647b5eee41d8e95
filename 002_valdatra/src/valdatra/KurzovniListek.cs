/*
 * Maps one row of the KurzovniListek table to an XPO object: a code, a country, a decimal Kurz and
 * the time of its last update. Its setters report changes to the session through SetPropertyValue.
 */
using DevExpress.Xpo;
using System;

namespace valdatra
{
    [Persistent("KurzovniListek")]
    internal sealed class KurzovniListek : XPLiteObject
    {
        private Guid id;
        /// <summary>
        /// XPO does not generate this key because of Key(false), so a new row needs ID set before
        /// commit.
        /// </summary>
        [Key(false)]
        public Guid ID
        {
            get { return this.id; }
            set { SetPropertyValue( "ID", ref this.id, value ); }
        }

        private string kod;
        public string Kod
        {
            get { return this.kod; }
            set { SetPropertyValue( "Kod", ref this.kod, value ); }
        }

        private string zeme;
        public string Zeme
        {
            get { return this.zeme; }
            set { SetPropertyValue( "Zeme", ref this.zeme, value ); }
        }

        private decimal kurz;
        public decimal Kurz
        {
            get { return this.kurz; }
            set { SetPropertyValue( "Kurz", ref this.kurz, value ); }
        }

        private DateTime datumPoslAktualizace;
        public DateTime DatumPoslAktualizace
        {
            get { return this.datumPoslAktualizace; }
            set { SetPropertyValue( "DatumPoslAktualizace", ref this.datumPoslAktualizace, value ); }
        }
    }
}
