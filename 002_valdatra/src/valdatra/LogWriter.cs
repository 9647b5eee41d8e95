using System;
using System.IO;
using System.Text;

namespace valdatra
{
    /// <summary>
    /// Stará se o ukládání aktuálních informací k provádění aplikace
    /// </summary>
    internal sealed class LogWriter
    {
        /// <summary>
        /// Adresář, kam se ukládají logy
        /// </summary>
        private string logsPath;
        /// <summary>
        /// Adresář, kam se ukládají logy
        /// </summary>
        public string LogsPath
        {
            get { return this.logsPath; }
            set { this.logsPath = value; }
        }

        private StringBuilder logText;
        /// <summary>
        /// Kompletní text logu
        /// </summary>
        public StringBuilder LogText
        {
            get { return this.logText; }
            set { this.logText = value; }
        }

        private string currentLogFullFileName;
        /// <summary>
        /// Název aktuálního logovacího souboru
        /// </summary>
        public string CurrentLogFullFileName
        {
            get { return this.currentLogFullFileName; }
            set { this.currentLogFullFileName = value; }
        }

        private int currentLogNumber;
        /// <summary>
        /// Číslo aktuálního logovacího souboru
        /// </summary>
        public int CurrentLogNumber
        {
            get { return this.currentLogNumber; }
            set { this.currentLogNumber = value; }
        }

        /// <summary>
        /// Maximální počet logovacích souborů, které se zálohují
        /// </summary>
        public int MaxLogNumber
        {
            get { return 150; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aLogsPath">Adresář, kam se ukládají logy</param>
        public LogWriter( string aLogsPath )
        {
            this.LogsPath = aLogsPath;
            this.LogText = new StringBuilder();
            this.CurrentLogNumber = this.GetLogNumber();
            // The path is built with a backslash separator, so LogsPath should not end in one;
            // with "C:\logs" and number 7 this gives "C:\logs\logfile7.log".
            this.CurrentLogFullFileName = string.Format( "{0}\\logfile{1}.log", this.LogsPath, this.CurrentLogNumber.ToString() );
        }

        /// <summary>
        /// Uloží záznam do logovacího souboru
        /// </summary>
        /// <param name="aLogText">Text, který se má ukládat</param>
        public void WriteLog( string aLogText )
        {
            // Pokud je na začátku, pácnu na začátek úvod
            if( string.IsNullOrEmpty( this.LogText.ToString() ) )
            {
                // The header goes in only while the buffer is empty, which happens only on the
                // first write, because the buffer is never cleared.
                this.LogText.AppendLine( string.Format( "==== Začátek logování {0} ===", Convert.ToString( DateTime.Now, System.Globalization.CultureInfo.InvariantCulture ) ) );
            }

            // Pak ještě přidám akutní vkládaný text
            this.LogText.AppendLine( string.Format( "{0}: {1}", DateTime.Now.ToString(), aLogText ) );

            // Any failure to write is swallowed, so logging can never stop the caller; a lost
            // write is repaired by the next one, which rewrites everything.
            try
            {
                // The whole accumulated buffer rewrites the file each time (append is false), so
                // the file always holds every entry of this run and the cost grows with every
                // call.
                using( StreamWriter aTempDataWriter = new StreamWriter( this.CurrentLogFullFileName, false ) )
                {
                    aTempDataWriter.Write( this.LogText.ToString() );
                    aTempDataWriter.Flush();
                    aTempDataWriter.Close();
                }
            }
            catch
            {
                // Ticho
            }
        }

        /// <summary>
        /// Zkontroluje, kolik je už logovacích souborů, vyřeší přejmenování. Až dosáhne maximálního počtu souborů, začne znovu od jedničky
        /// </summary>
        /// <returns>Číslo logovacího souboru</returns>
        private int GetLogNumber()
        {
            IniFile aTempConfiguration;
            // Default číslo logovaciho souboru
            int aLogFileNumber = 0;
            // Vyřeším, jestli po restartu nezačínáme na vyšším čísle souboru, než je 0
            try
            {
                // Čtu nejvyšší číslo souboru
                aTempConfiguration = new IniFile( this.LogsPath + "\\diagnostikyconfig.xml", true );
                // The stored value is the number used by the previous run; if the entry is
                // missing, 0 is read and this run gets number 1.
                aLogFileNumber = aTempConfiguration.ReadValue( "DiagnostikaNastavení", "PoslednecisloLogovacihoSouboru", 0 );
                aLogFileNumber++;
                // Numbers run from 1 to 150 and then wrap: 149 becomes 150, and 150 becomes 1,
                // overwriting the oldest file.
                if( aLogFileNumber > this.MaxLogNumber ) aLogFileNumber = 1;
                // Updatuju
                aTempConfiguration.WriteValue( "DiagnostikaNastavení", "PoslednecisloLogovacihoSouboru", aLogFileNumber, false );
                // The incremented number is written back before use so that the next start moves
                // on to the following file.
                aTempConfiguration.Commit();
                aTempConfiguration.Close();
                aTempConfiguration = null;
            }
            catch
            {
            }
            // If reading or saving the settings throws, 0 is returned and the log goes to
            // logfile0.log, which sits outside the 1 to 150 rotation.
            return aLogFileNumber;
        }
    }
}
