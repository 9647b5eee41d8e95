using System;
using System.Windows.Forms;


/// <summary>
/// Sdilene promenne
/// </summary>
sealed class SqlConfig {
    /// <summary>
    /// Vychozi hodnoty
    /// </summary>
    public static class Defaults {
        private static int m_connectionTimeout;
        private static int m_commandTimeout;

        /// <summary>
        /// Minimalni datum pro comboboxy a radio buttony
        /// </summary>
        public static DateTime MinDate {
            // Returns the picker's lower limit, so dates set to this value are always accepted by
            // the control.
            get { return DateTimePicker.MinimumDateTime; }
        }

        /// <summary>
        /// Interní atribut pro ConnectionTimeout
        /// </summary>
        public static int ConnectionTimeout {
            // Stays 0 until something sets it, since nothing here gives it a start value.
            get { return Defaults.m_connectionTimeout; }
            set { Defaults.m_connectionTimeout = value; }
        }

        /// <summary>
        /// Interní atribut pro CommandTimeout
        /// </summary>
        public static int CommandTimeout {
            // Stays 0 until something sets it, like ConnectionTimeout.
            get { return Defaults.m_commandTimeout; }
            set { Defaults.m_commandTimeout = value; }
        }

        private static string m_dataFilePath;

        /// <summary>
        /// Zapamatuje cestu k datovemu souboru
        /// </summary>
        public static void SetDataFilePath(string path) {
            Defaults.m_dataFilePath = path;
        }

        /// <summary>
        /// Cesta se zakoncenim oddelovacem adresaru
        /// </summary>
        public static string AddTrailingSeparator(string path) {
            if (path.EndsWith("\\") || path.EndsWith("/")) {
                return path;
            }
            return path + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Cesta bez koncoveho oddelovace adresaru
        /// </summary>
        public static string RemoveTrailingSeparator(string path) {
            return path.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Posledni cast cesty (nazev souboru nebo adresare)
        /// </summary>
        public static string GetLastPathPart(string path) {
            return System.IO.Path.GetFileName(path);
        }

        /// <summary>
        /// Text doplneny zleva nulami na danou delku
        /// </summary>
        public static string PadWithZeros(string text, int length) {
            return text.PadLeft(length, '0');
        }

        /// <summary>
        /// Cena s DPH z ceny bez DPH a sazby v procentech, zaokrouhlena na dany pocet mist
        /// </summary>
        public static decimal AddVat(decimal price, decimal rate, int decimals) {
            return Math.Round(price * (100M + rate) / 100M, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Cena bez DPH z ceny s DPH a sazby v procentech, zaokrouhlena na dany pocet mist
        /// </summary>
        public static decimal RemoveVat(decimal price, decimal rate, int decimals) {
            return Math.Round(price * 100M / (100M + rate), decimals, MidpointRounding.AwayFromZero);
        }
    }
}
