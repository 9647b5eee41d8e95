/*
 * Maps one row of the Kontakt table to a DevExpress XPO object that holds a contact's name, role,
 * e-mail, street, postal code, place and phone numbers, tied to a record by Adresa_ID. Each setter
 * goes through SetPropertyValue, so the session tracks changes to a loaded object and writes them
 * when it commits.
 */
using DevExpress.Xpo;
using System;

namespace valdatra
{
    /// <summary>
    /// The attribute fixes the table name, so renaming the class leaves the mapping unchanged.
    /// XPLiteObject adds no optimistic-lock or deferred-deletion columns to that table.
    /// </summary>
    [Persistent("Kontakt")]
    internal sealed class Kontakt : XPLiteObject
    {
        private Guid id;
        /// <summary>
        /// Key(false) turns off key generation, so code that creates a new Kontakt must assign ID
        /// itself before saving.
        /// </summary>
        [Key(false)]
        public Guid ID
        {
            get { return this.id; }
            set { SetPropertyValue( "ID", ref this.id, value ); }
        }

        private Guid adresa_ID;
        /// <summary>
        /// Adresa_ID is a plain Guid column, not an XPO association, so no related object is loaded
        /// with the contact.
        /// </summary>
        public Guid Adresa_ID
        {
            get { return this.adresa_ID; }
            set { SetPropertyValue( "Adresa_ID", ref this.adresa_ID, value ); }
        }

        private string prijmeni;
        public string Prijmeni
        {
            get { return this.prijmeni; }
            set { SetPropertyValue( "Prijmeni", ref this.prijmeni, value ); }
        }

        private string jmeno;
        public string Jmeno
        {
            get { return this.jmeno; }
            set { SetPropertyValue( "Jmeno", ref this.jmeno, value ); }
        }

        private string funkce;
        public string Funkce
        {
            get { return this.funkce; }
            set { SetPropertyValue( "Funkce", ref this.funkce, value ); }
        }

        private string email;
        public string Email
        {
            get { return this.email; }
            set { SetPropertyValue( "Email", ref this.email, value ); }
        }

        private string ulice;
        public string Ulice
        {
            get { return this.ulice; }
            set { SetPropertyValue( "Ulice", ref this.ulice, value ); }
        }

        private string psc;
        public string PSC
        {
            get { return this.psc; }
            set { SetPropertyValue( "PSC", ref this.psc, value ); }
        }

        private string misto;
        public string Misto
        {
            get { return this.misto; }
            set { SetPropertyValue( "Misto", ref this.misto, value ); }
        }

        private string telefon;
        public string Telefon
        {
            get { return this.telefon; }
            set { SetPropertyValue( "Telefon", ref this.telefon, value ); }
        }

        private string mobil;
        public string Mobil
        {
            get { return this.mobil; }
            set { SetPropertyValue( "Mobil", ref this.mobil, value ); }
        }
    }
}
