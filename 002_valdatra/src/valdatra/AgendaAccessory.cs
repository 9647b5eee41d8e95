using System;
using System.Windows.Forms;
using System.Xml;

namespace valdatra
{
	/// <summary>
	/// Příslušenství k agendě
	/// </summary>
	internal sealed class AgendaAccessory : BusinessObject
	{
        public AgendaAccessory(MainApplication application)
        {
            this.BaseApplication = application;

			this.ObjectLocation = DBObjectLocationEnum.Agenda;
			this.ObjectName = "necl";
            this.ModuleCaption = "Příslušenství k agendě";
			this.HasAccessRights = false;

            this.Initialize(false);
            return;
		}


		[Persisted]
		public Guid Parent_ID
		{
			get { return this.parentId; }
			set { this.parentId = value; }
		}
		private Guid parentId;

		[Persisted]
		public decimal PocetMJ
		{
			get { return this.quantity; }
			set { this.quantity = value; }
		}
		private decimal quantity;

		[Persisted]
		public Guid Prislusenstvi_ID
		{
			get { return this.accessoryId; }
			set { this.accessoryId = value; }
		}
		private Guid accessoryId;

		[Persisted]
		public bool Dotaz
		{
			get { return this.question; }
			set { this.question = value; }
		}
		private bool question;

		[Persisted]
		public bool Volitelna
		{
			get { return this.optional; }
			set { this.optional = value; }
		}
		private bool optional;

		[DisplayField]
		public string Popis
		{
			get { return this.description; }
			set { this.description = value; }
		}
		private string description;



		public override bool Edit()
		{
			bool result = false;
			if (!(base.Edit()))
			{
				return result;
			}
			result = this.ShowEditForm();
			return result;
		}


		public override bool Edit(Guid id)
		{
			bool result = false;
			if (!(base.Edit(id)))
			{
				return result;
			}
			if (!(this.LoadRecord(id)))
			{
				this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
				return result;
			}
			result = this.ShowEditForm();
			return result;
		}


		public override bool Create(Guid id)
		{
			bool result = false;
			if (!(base.Create(id)))
			{
				return result;
			}
			if (!(this.LoadRecord(id)))
			{
				this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
				return result;
			}
			this.IsNew = true;
			// Initialize(true) runs after LoadRecord, so the defaults of quantity 1 and question set
			// are not reapplied over loaded values.
			this.Initialize(true);
			result = this.ShowEditForm();
			return result;
		}


		public override bool LoadRecord(Guid id)
		{
			bool result = false;
			if (!(base.LoadRecord(id)))
			{
				return result;
			}
			if (!(this.LoadObject(id, this)))
			{
				return result;
			}
			// The accessory id is passed as a parameter; if the procedure returns no row, Popis
			// keeps whatever value it had before.
			object value = SettingsContainer.DatabaseSettings.ExecuteScalar(" EXEC dbo.prc_agObj_Prislusenstvi_Select @Prislusenstvi_ID ", GetConnection(), this.transaction, new object[] { "@Prislusenstvi_ID", this.Prislusenstvi_ID });
			if (value != null)
			{
                this.Popis = value.ToString();
			}
			result = true;
			return result;
		}


		public override bool Save()
		{
			bool result = false;
			if (!(base.Save()))
			{
				return result;
			}
			// Save writes the record itself, so a true result means the record is already
			// gone.
			if (!(this.SaveObject(this)))
			{
				return result;
			}
			result = true;
			return result;
		}


		public override bool Delete(Guid id, bool flag)
		{
			bool result = false;
			if (!(base.Delete(id, flag)))
			{
				return result;
			}
			// The stored record is loaded by id before it is deleted, so any failure to load stops
			// the delete and reports ErrorMessage.
			if (!(this.LoadRecord(id)))
			{
				this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
				return result;
			}
			result = this.DeleteObject(id, this);
			return result;
		}


		public override bool ShowEditForm()
		{
			bool result = false;
			if (!(base.ShowEditForm()))
			{
				return result;
			}
			using (QuestionEditForm form = new QuestionEditForm())
			{
				form.BaseObject = this;
				if (form.ShowDialog() == DialogResult.OK)
				{
					result = true;
				}
			}
			// The connection is closed whether the dialog was confirmed or cancelled; result is
			// true only for OK.
			this.ReleaseLock();
			return result;
		}


		public override bool ExportToXml(XmlDocument document, out XmlNode node)
		{
			bool result = false;
			if (!(base.ExportToXml(document, out node)))
			{
				return result;
			}
			// The parent id is left out of the XML export; the accessory's own id stays, as the
			// import finds the accessory by it.
			this.XMLExportExcludePropertyList.Add("Parent_ID");
			if (!(this.ExportObjectToXml(this, document, out node)))
			{
				return result;
			}
			result = true;
			return result;
		}


		protected override bool Initialize(bool loaded)
		{
            base.Initialize(loaded);
			if (!(loaded))
			{
				// A freshly constructed record starts at one unit with the question flag on, which
				// passes the quantity check without user input.
				this.PocetMJ = 1m;
				this.Dotaz = true;
			}
			return true;
		}


		protected override bool Validate()
		{
			bool result = false;
			if (!(base.Validate()))
			{
				return result;
			}
			// Zero and negative quantities are both rejected; the message is left in ErrorMessage
			// for the caller to show.
			if (this.PocetMJ <= 0)
			{
				this.ErrorMessage = "Počet MJ musí být zadaný a větší než 0!";
				return result;
			}
			result = true;
			return result;
		}


		protected override void ReleaseResources(bool disposing)
		{
            base.ReleaseResources(disposing);
			return;
		}
	}
}
