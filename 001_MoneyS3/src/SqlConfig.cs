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
    }
}
