/*
 * Holds the text and button options for a modal protocol editor. The usual edit, create, load,
 * save and delete operations go through the BusinessObject base class: each override calls its
 * base method first, returns false if that fails, and then works through LoadObject, SaveObject or
 * DeleteObject. Editing ends in ShowEditForm, which shows a ProtocolForm bound to this object and
 * then releases the lock. EditProtocol edits text that is not loaded from storage: it marks the
 * object as inner and gives it a data row built from itself.
 */
using System;
using System.Windows.Forms;

namespace valdatra
{
	internal sealed class ProtocolDialog : BusinessObject
	{
        /// <summary>
        /// Holds the HTML passed to EditProtocol.
        /// </summary>
        private string _protocolText;
        private bool _automaticShowPrint;
        private bool _visibleCancelButton;
        private string _otherOKButtonCaption;
        private string _otherCancelButtonCaption;

        public ProtocolDialog(MainApplication cur)
		{
			BaseApplication = cur;
			ObjectLocation = DBObjectLocationEnum.Agenda;
			ObjectName = "_SablonDokladu";
			ModuleCaption = "Šablony dokladů";
			HasAccessRights = false;
		    Initialize(false);
		}

        public string ProtocolText
        {
            get { return (_protocolText); }
            set { _protocolText = value; }
        }
        public bool AutomaticShowPrint
        {
            get { return (_automaticShowPrint); }
            set { _automaticShowPrint = value; }
        }
        public bool VisibleCancelButton
        {
            get { return (_visibleCancelButton); }
            set { _visibleCancelButton = value; }
        }
        public string OtherOKButtonCaption
        {
            get { return (_otherOKButtonCaption); }
            set { _otherOKButtonCaption = value; }
        }
        public string OtherCancelButtonCaption
        {
            get { return (_otherCancelButtonCaption); }
            set { _otherCancelButtonCaption = value; }
        }

        /// <summary>
        /// Shows the form for the values currently held, without loading a record.
        /// </summary>
        public override bool Edit()
        {
            const bool retValue = false;

            if (!base.Edit())
                return (retValue);

            return ShowEditForm();
        }

        public override bool Edit(Guid fromObjectID)
        {
            var retValue = false;

            if (!base.Edit(fromObjectID))
                return (retValue);

            // If the load fails, ErrorMessage is shown and the form is not opened.
            if (!LoadRecord(fromObjectID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return ShowEditForm();
        }

        /// <summary>
        /// Loads the record objID as the starting point for a new object before showing the form.
        /// </summary>
        public override bool Create(Guid objID)
        {
            var retValue = false;
            if (!base.Create(objID))
                return (retValue);

            if (!LoadRecord(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            // Marks the copy as new before Initialize, so the form treats it as unsaved.
            IsNew = true;
            Initialize(true);

            return ShowEditForm();
        }

        public override bool LoadRecord(Guid obyID)
        {
            const bool retValue = false;

            if (!base.LoadRecord(obyID))
                return (retValue);

            if (!this.LoadObject(obyID, this))
                return (retValue);

            return (true);
        }

        public override bool Save()
        {
            var retValue = false;

            if (!base.Save())
                return (retValue);

            if (!SaveObject(this))
                return (retValue);

            return (true);
        }

        /// <summary>
        /// The record is loaded first so DeleteObject works on this instance filled with that
        /// record; the flag only reaches the base.
        /// </summary>
        public override bool Delete(Guid objID, bool value)
        {
            const bool retValue = false;

            if (!base.Delete(objID, value))
                return (retValue);

            if (!LoadRecord(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return (DeleteObject(objID, this));
        }

        public override bool ShowEditForm()
        {
            var retValue = false;

            if (!base.ShowEditForm())
                return (retValue);

            using (ProtocolForm editorObject = new ProtocolForm())
            {
                editorObject.BaseObject = this;
                if (editorObject.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    retValue = true;
            }

            // Runs after the form is disposed, for every dialog result. It is skipped when
            // base.ShowEditForm fails, because that path returns earlier.
            ReleaseLock();
            return (retValue);
        }

        public bool EditProtocol(string htmlText)
        {
            ProtocolText = htmlText;
            IsInnerObject = true;
            // No record is loaded; the data row is built from a one-element array holding this
            // object.
            InnerObjectDataRow = CreateDataRow(new ProtocolDialog[] { this });
            return (ShowEditForm());
        }

        /// <summary>
        /// Returns true whatever base.Initialize reports.
        /// </summary>
        protected override bool Initialize(bool value)
        {
            base.Initialize(value);
            return (true);
        }

        protected override bool Validate()
        {
            var retValue = false;

            if (!base.Validate())
                return (retValue);

            return (true);
        }

        /// <summary>
        /// Only defers to the base; the fields here are strings and bools with nothing to release.
        /// </summary>
        protected override void ReleaseResources(bool disposing)
        {
            base.ReleaseResources(disposing);
        }
    }
}
