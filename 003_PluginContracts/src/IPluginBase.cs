/*
 * Declares what a plugin must provide: it reports its identity and capabilities, works on a
 * host-supplied XML document and SQL connections, and exposes error and output text.
 */
namespace PluginContracts
{
	/// <summary>
	/// This is the interface that defines the common members of all plugins
	/// </summary>
	public interface IPluginBase
	{	
		#region User Definable Members

		#region Read Only Members

		/// <summary>
		/// Every value returns through an out parameter, so an implementation must assign all six
		/// before returning.
		/// </summary>
		void GetPluginProperties(out System.Guid PluginID, out string PluginName, 
			out string PluginDescription, out int PluginType, out string ObjectNames, 
			out System.Boolean CanAutomaticMode);

		#endregion
		#endregion

		#region Host Definable Members

		#region Read Only Members

		/// <summary>
		/// CurrentDocument is passed by ref, so the plugin may replace the caller's document
		/// object; FilesToDeletedOnExit must be assigned.
		/// </summary>
		bool DoWork(ref System.Xml.XmlDocument CurrentDocument, 
			string InputSettings, 
			System.Data.SqlClient.SqlConnection AgendaConnection, 
			System.Data.SqlClient.SqlConnection SystemConnection, 
			out System.Collections.Generic.List<string> FilesToDeletedOnExit,
			System.Windows.Forms.Control ParentControl, 
			string PluginConfigShortcut);

		#endregion

		#region Read/Write Members

		/// <summary>
		/// Both the host and the plugin can set this.
		/// </summary>
		string ErrorMessage {get; set;}
		
		string OutputSettings {get; set;}

		#endregion

		#endregion
	}
}
