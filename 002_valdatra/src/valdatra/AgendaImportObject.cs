/*
 * Wraps an import definition card as a business object stored in the Agenda location and edited
 * through a modal ExternalAppEditor dialog. Each operation first calls its base implementation and
 * returns false at once if that fails, then works on this instance through LoadObject, SaveObject
 * or DeleteObject. Edit(id), Create and Delete load the record by id before acting and show
 * ErrorMessage if loading fails. Editing always ends in ShowEditForm, which reports true only when
 * the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace valdatra
{
	internal sealed class AgendaImportObject : BusinessObject
	{
		/// <summary>
		/// Set by the constructor and read or replaced through CurrentDefiniceImportu.
		/// </summary>
		private ImportDefinitionCard currentImportDefinition = null;

		public AgendaImportObject(MainApplication application, ImportDefinitionCard importDefinition)
		{
			BaseApplication = application;
			ObjectLocation = DBObjectLocationEnum.Agenda;
			ObjectName = "nastaveni_usnadneni_izalogovani_do_programu";
			ModuleCaption = "Nastavení úseků dat celého programu/aplikace";
			HasAccessRights = false;
			CurrentDefiniceImportu = importDefinition;
			// Runs last, after every property above is set; Create later repeats this step with
			// true.
			Initialize(false);
		}

		public ImportDefinitionCard CurrentDefiniceImportu { get { return currentImportDefinition; } set { currentImportDefinition = value; } }

		public override bool Edit()
		{
			bool result = false;
			if (base.Edit() == false)
			{
				return result;
			}
			result = ShowEditForm();
			return result;
		}

		public override bool Edit(Guid id)
		{
			bool result = false;
			if (base.Edit(id) == false)
			{
				return result;
			}
			if (LoadRecord(id) == false)
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}
			result = ShowEditForm();
			return result;
		}

		public override bool Create(Guid id)
		{
			bool result = false;
			if (base.Create(id) == false)
			{
				return result;
			}
			if (LoadRecord(id) == false)
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}
			// IsNew is set only after LoadRecord succeeds, and is followed by Initialize(true)
			// before the editor opens.
			IsNew = true;
			Initialize(true);
			result = ShowEditForm();
			return result;
		}

		public override bool LoadRecord(Guid id)
		{
			bool result = false;
			if (base.LoadRecord(id) == false)
			{
				return result;
			}
			if (LoadObject(id, this) == false)
			{
				return result;
			}
			result = true;
			return result;
		}

		public override bool Save()
		{
			bool result = false;
			if (base.Save() == false)
			{
				return result;
			}
			if (SaveObject(this) == false)
			{
				return result;
			}
			result = true;
			return result;
		}

		public override bool Delete(Guid id, bool value)
		{
			bool result = false;
			if (base.Delete(id, value) == false)
			{
				return result;
			}
			// The record is loaded first so DeleteObject receives this object filled with its
			// data; if loading fails, ErrorMessage is shown and nothing is deleted.
			if (LoadRecord(id) == false)
			{
				BaseApplication.ShowErrorMessage(ErrorMessage);
				return result;
			}
			result = DeleteObject(id, this);
			return result;
		}

		public override bool ShowEditForm()
		{
			bool result = false;
			if (base.ShowEditForm() == false)
			{
				return result;
			}
			using (ExternalAppEditor editor = new ExternalAppEditor())
			{
				editor.BaseObject = this;
				if (editor.ShowDialog() == DialogResult.OK)
				{
					result = true;
				}
			}
			// Runs after the dialog closes, whether it ended with OK or not; the early return when
			// base.ShowEditForm fails skips it.
			ReleaseLock();
			return result;
		}

		public bool EditAsInnerObject()
		{
			// Marks the object as inner before its data row is built, and returns whatever
			// ShowEditForm returns.
			IsInnerObject = true;
			// The object is wrapped in a one-element array so that CreateDataRow can
			// build the row held in InnerObjectDataRow.
			AgendaImportObject[] items = new AgendaImportObject[] { this };
			InnerObjectDataRow = CreateDataRow(items);
			return ShowEditForm();
		}

		protected override bool Initialize(bool value)
		{
			// The base result is ignored, so this override always reports true.
			base.Initialize(value);
			return true;
		}

		protected override bool Validate()
		{
			// Adds no checks of its own, so the result matches base.Validate.
			bool result = false;
			if (base.Validate() == false)
			{
				return result;
			}
			result = true;
			return result;
		}

		protected override void ReleaseResources(bool value)
		{
			base.ReleaseResources(value);
		}

	}

}
