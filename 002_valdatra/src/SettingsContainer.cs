internal sealed partial class SettingsContainer
{
	public static partial class DatabaseSettings
	{
		/// <summary>
		/// These values are held only in memory, start at zero and are stored unchecked.
		/// </summary>
		private static int connectionTimeout;

		private static int commandTimeout;

		/// <summary>
		/// This is the earliest date a WinForms DateTimePicker accepts, so earlier dates cannot be
		/// shown in one.
		/// </summary>
		public static System.DateTime MinDate
		{
			get
			{
				return System.Windows.Forms.DateTimePicker.MinimumDateTime;
			}
		}

		public static int ConnectionTimeout
		{
			get
			{
				return connectionTimeout;
			}
			set
			{
				connectionTimeout = value;
			}
		}

		public static int CommandTimeout
		{
			get
			{
				return commandTimeout;
			}
			set
			{
				commandTimeout = value;
			}
		}
	}
}
