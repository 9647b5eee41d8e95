/*
 * XPO persistent record with a Guid key, group and sheet Guids and a name string; every setter
 * goes through SetPropertyValue so XPO tracks the change.
 */
using DevExpress.Xpo;
using System;

namespace valdatra {
	[Persistent("VolnyText")]
	internal sealed class FreeTextItem : XPLiteObject {
		Guid id;
		/// <summary>
		/// XPO does not generate this key, so callers assign ID themselves.
		/// </summary>
		[Key(false)]
		public Guid ID {
			get {
				return id;
			}
			set {
				SetPropertyValue(StringResources.hic(-1775816048), ref id, value);
			}
		}
		Guid groupId;
		public Guid Group_ID {
			get {
				return groupId;
			}
			set {
				SetPropertyValue(StringResources.hic(-1775819425), ref groupId, value);
			}
		}
		Guid sheetId;
		public Guid Sheet_ID {
			get {
				return sheetId;
			}
			set {
				SetPropertyValue(StringResources.hic(-1775819442), ref sheetId, value);
			}
		}
		string name;
		public string Nazev {
			get {
				return name;
			}
			set {
				SetPropertyValue(StringResources.hic(-1775815170), ref name, value);
			}
		}
	}
}
