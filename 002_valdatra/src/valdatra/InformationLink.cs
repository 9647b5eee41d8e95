using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace valdatra
{
    internal sealed partial class InformationLink : BusinessObject
    {
        /// <summary>
        /// A stored link between two documents: the source was taken over into the target. The
        /// Persisted fields are saved; the DisplayField ones are filled at run time.
        /// </summary>
        private Guid zdroj_ID;
        [Persisted()]
        public Guid Zdroj_ID
        {
            get { return this.zdroj_ID; }
            set { this.zdroj_ID = value; }
        }

        private string zdroj_ObjectName;
        [LengthField( 50 )]
        [Persisted()]
        public string Zdroj_ObjectName
        {
            get { return this.zdroj_ObjectName; }
            set { this.zdroj_ObjectName = value; }
        }

        private Guid cil_ID;
        [Persisted()]
        public Guid Cil_ID
        {
            get { return this.cil_ID; }
            set { this.cil_ID = value; }
        }

        private string cil_ObjectName;
        [LengthField( 50 )]
        [Persisted()]
        public string Cil_ObjectName
        {
            get { return this.cil_ObjectName; }
            set { this.cil_ObjectName = value; }
        }

        private string cisloDokladu;
        [DisplayField()]
        public string CisloDokladu
        {
            get { return this.cisloDokladu; }
            set { this.cisloDokladu = value; }
        }

        private string typDokladuNazev;
        [DisplayField()]
        public string TypDokladuNazev
        {
            get { return this.typDokladuNazev; }
            set { this.typDokladuNazev = value; }
        }

        private string typVazbyNazev;
        [DisplayField()]
        public string TypVazbyNazev
        {
            get { return this.typVazbyNazev; }
            set { this.typVazbyNazev = value; }
        }

        private InformacniVazbaTypVazbyTypeEnum typVazby;
        [DisplayField()]
        public InformacniVazbaTypVazbyTypeEnum TypVazby
        {
            get { return this.typVazby; }
            set { this.typVazby = value; }
        }

        private string popisDokladu;
        [DisplayField()]
        public string PopisDokladu
        {
            get { return this.popisDokladu; }
            set { this.popisDokladu = value; }
        }

        /// <summary>
        /// The document from which this link is being viewed; it decides which end counts as the
        /// linked document.
        /// </summary>
        private Guid currentObject_ID;
        public Guid CurrentObject_ID
        {
            get { return this.currentObject_ID; }
            set { this.currentObject_ID = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aBaseApplication">Rodičovská aplikace</param>
        public InformationLink( MainApplication aBaseApplication, Guid aCurrentObject_ID )
        {
            this.BaseApplication = aBaseApplication;
            this.ObjectLocation = DBObjectLocationEnum.Agenda;
            this.ObjectName = "InformacniVazba";
            this.ModuleCaption = "Informationen";
            this.HasAccessRights = false;
            this.CurrentObject_ID = aCurrentObject_ID;
            // Initialize(false) runs at construction; Create runs it again with true once the
            // record is marked as new.
            this.Initialize( false );
        }

        private string linkedObjectName = string.Empty;
        private Guid linkedObject_ID = Guid.Empty;

        /// <summary>
        /// Zobrazí záznam v okně
        /// </summary>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool Edit()
        {
            bool aRetVal = false;
            // Zkusím to schovat do předka
            if( !base.Edit() ) return aRetVal;

            // Nahodím si ActiveWindow
            aRetVal = this.ShowEditForm();

            return aRetVal;
        }

        /// <summary>
        /// Načte záznam z databáze a zobrazí ho v okně
        /// </summary>
        /// <param name="aParentObject_ID">ID záznamu</param>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool Edit( Guid aParentObject_ID )
        {
            bool aRetVal = false;
            // Zkusím to schovat do předka
            if( !base.Edit( aParentObject_ID ) ) return aRetVal;

            // Načtu záznam
            if( !this.LoadRecord( aParentObject_ID ) )
            {
                this.BaseApplication.ShowErrorMessage( this.ErrorMessage );
                return aRetVal;
            }

            // Nahodím si ActiveWindow
            aRetVal = this.ShowEditForm();

            return aRetVal;
        }

        /// <summary>
        /// V databázi založí nový záznam
        /// </summary>
        /// <param name="aParentObject_ID">ID podřízeného objektu</param>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool Create( Guid aParentObject_ID )
        {
            bool aRetVal = false;
            // Zkusím to schovat do předka
            if( !base.Create( aParentObject_ID ) ) return aRetVal;

            // Načtu záznam
            if( !this.LoadRecord( aParentObject_ID ) )
            {
                this.BaseApplication.ShowErrorMessage( this.ErrorMessage );
                return aRetVal;
            }

            // Nastavím jako NEW
            this.IsNew = true;
            // Initialize(true) runs after the record has been opened, so the new record's setup
            // comes after the data loaded from the database.
            this.Initialize( true );

            // Nahodím si ActiveWindow
            aRetVal = this.ShowEditForm();

            return aRetVal;
        }

        /// <summary>
        /// Načte záznam z databáze
        /// </summary>
        /// <param name="aParentObject_ID">ID záznamu</param>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool LoadRecord( Guid aParentObject_ID )
        {
            bool aRetVal = false;

            // Schovám do předka
            if( !base.LoadRecord( aParentObject_ID ) ) return aRetVal;

            // Načtu data
            if( !this.LoadObject( aParentObject_ID, this ) ) return aRetVal;

            // Pokud je vše OK, dám do Aktivity info
            if( !this.LoadLinkInfo() ) return aRetVal;

            // OK
            aRetVal = true;
            return aRetVal;
        }

        /// <summary>
        /// Provede kontrolu záznamu
        /// </summary>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool Save()
        {
            bool aRetVal = false;

            // Schovám do předka
            if( !base.Save() ) return aRetVal;

            // Kontrola
            if( !this.SaveObject( this ) ) return aRetVal;

            // OK
            aRetVal = true;
            return aRetVal;
        }

        /// <summary>
        /// Smaže záznam z databáze
        /// </summary>
        /// <param name="aObject_ID">ID záznamu</param>
        /// <param name="aRestore">True, obnovuje záznam na původní stav</param>
        /// <returns>True, pokud se zadařilo</returns>
        public override bool Delete( Guid aObject_ID, bool aRestore )
        {
            bool aRetVal = false;
            // Zkusím to schovat do předka
            if( !base.Delete( aObject_ID, aRestore ) ) return aRetVal;

            // Nahodím do objektu objekt
            if( !this.LoadRecord( aObject_ID ) )
            {
                this.BaseApplication.ShowErrorMessage( this.ErrorMessage );
                return aRetVal;
            }

            // Spustím smazání
            aRetVal = this.DeleteObject( aObject_ID, this );

            return aRetVal;
        }

        // **** STANDARDNÍ METODY ****

        /// <summary>
        /// Zobrazí záznam v dialogovém okně
        /// </summary>
        /// <returns>True, pokud uživatel okno potvrdil</returns>
        public override bool ShowEditForm()
        {
            bool aRetVal = false;

            // Zkusím to schovat do předka
            if( !base.ShowEditForm() ) return aRetVal;

            // Zobrazím dialog
            using( DialogForm aActiveWindow = new DialogForm() )
            {
                aActiveWindow.BaseObject = this;

                // pokud uživatel potvrdí, vrátím OK
                if( aActiveWindow.ShowDialog() == DialogResult.OK )
                {
                    aRetVal = true;
                }
            }

            // This runs whether the dialog was confirmed or cancelled.
            this.ReleaseLock();
            return aRetVal;
        }

        /// <summary>
        /// Doplní informace o navázaném dokladu
        /// </summary>
        /// <returns>True, pokud se zadařilo</returns>
        public bool LoadLinkInfo()
        {
            // Doplním info o agendě
            if( this.CurrentObject_ID == this.Cil_ID )
            {
                this.TypVazby = InformacniVazbaTypVazbyTypeEnum.Prevzato;
                this.TypVazbyNazev = "Úbernahm";
                this.linkedObjectName = this.Zdroj_ObjectName;
                this.linkedObject_ID = this.Zdroj_ID;
            }
            else
            {
                this.TypVazby = InformacniVazbaTypVazbyTypeEnum.Navazano;
                this.TypVazbyNazev = "Nachpiel";
                this.linkedObjectName = this.Cil_ObjectName;
                this.linkedObject_ID = this.Cil_ID;
            }

            // Doplním základní info
            if( System.Text.RegularExpressions.Regex.IsMatch( this.linkedObjectName ?? string.Empty, "^[A-Za-z_][A-Za-z0-9_]*$" ) )
            {
                System.Data.DataTable aTempDataTable = SettingsContainer.DatabaseSettings.GetDataTable( string.Format( "SELECT CisloDokladu, PopisDokladu FROM {0} WHERE ID='{1}'", this.linkedObjectName, this.linkedObject_ID ), this.GetConnection(), this.transaction, new object[ 0 ] );
                // If no row matches, CisloDokladu and PopisDokladu keep their earlier values.
                if( aTempDataTable.Rows.Count > 0 )
                {
                    this.CisloDokladu = aTempDataTable.Rows[ 0 ][ "CisloDokladu" ].ToString();
                    this.PopisDokladu = aTempDataTable.Rows[ 0 ][ "PopisDokladu" ].ToString();
                }
            }

            // Doplním Typ dokladu
            switch( this.linkedObjectName )
            {
                case "Poptavka":
                    this.TypDokladuNazev = "Anfrage";
                    break;
                case "Nabidka":
                    this.TypDokladuNazev = "Angebot";
                    break;
                case "Objednavka":
                    this.TypDokladuNazev = "Auftrag";
                    break;
            }

            return true;
        }

        /// <summary>
        /// Otevře navázaný doklad
        /// </summary>
        /// <returns>True, pokud se zadařilo</returns>
        public bool OpenLinkedObject()
        {
            bool aRetVal = false;
            // Šablona pro objekt, kterým se bude vše táhnout
            CommercialDocument aOriginBaseWindow = null;
            ProgramModuleEnum aModule = ProgramModuleEnum.None;

            // Nechám si podle dokladu vyhledat RODIČOVSKÝ objekt
            switch( this.linkedObjectName )
            {
                case "Poptavka":
                    aOriginBaseWindow = new DisposeForwardingObject( this.BaseApplication );
                    aModule = ProgramModuleEnum.Poptavky;
                    break;

                case "Nabidka":
                    aOriginBaseWindow = new ApplyStateForm( this.BaseApplication );
                    aModule = ProgramModuleEnum.Nabidky;
                    break;

                case "Objednavka":
                    aOriginBaseWindow = new StateRelay( this.BaseApplication );
                    aModule = ProgramModuleEnum.Objednavky;
                    break;

                default:
                    break;
            }

            // Dohledáme rodičovský doklad
            if( !SettingsContainer.DatabaseSettings.CanLockRecord( this.linkedObject_ID, aModule, this.GetConnection(), this.transaction, this.BaseApplication ) )
            {
                // Potřebuju u toho dokladu ID
                this.BaseApplication.CurrentUser.ShowError( $"Outflug des Dokuments {this.CisloDokladu}, nicht möglich." );
                return aRetVal;
            }

            // The window is opened with its position neither loaded nor saved.
            aOriginBaseWindow.DoNotLoadAndSaveWindowPosition = true;
            if( aOriginBaseWindow.Edit( this.linkedObject_ID ) )
            {
                // Obnovím informace o vazbě
                this.LoadLinkInfo();
                aRetVal = true;
            }

            // The window is disposed whether or not the card was confirmed.
            aOriginBaseWindow.Dispose();

            return aRetVal;
        }
    }
}
