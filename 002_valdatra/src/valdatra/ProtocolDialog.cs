using System;
using System.Windows.Forms;

namespace valdatra
{
	/// <summary>
	/// Dialog object for showing and editing protocol text; it is not stored as its own record, so
	/// rights checks are off and the edit happens in a modal form.
	/// </summary>
	internal sealed class ProtocolDialog : BusinessObject
	{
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
		    ApplyNewState(false);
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

        public override bool CanOpen()
        {
            const bool retValue = false;

            if (!base.CanOpen())
                return (retValue);

            return UserFormShow();
        }

        public override bool OpenById(Guid fromObjectID)
        {
            var retValue = false;

            if (!base.OpenById(fromObjectID))
                return (retValue);

            if (!SubInitializeNewObject(fromObjectID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return UserFormShow();
        }

        public override bool NewFromId(Guid objID)
        {
            var retValue = false;
            if (!base.NewFromId(objID))
                return (retValue);

            if (!SubInitializeNewObject(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            // Marks the copy as new before ApplyNewState, so the form treats it as unsaved.
            IsNew = true;
            ApplyNewState(true);

            return UserFormShow();
        }

        /// <summary>
        /// Loading from the data row comes after base initialisation, so the base defaults are
        /// overwritten by the stored values.
        /// </summary>
        public override bool SubInitializeNewObject(Guid obyID)
        {
            const bool retValue = false;

            if (!base.SubInitializeNewObject(obyID))
                return (retValue);

            if (!this.LoadObjectFromDataRow(obyID, this))
                return (retValue);

            return (true);
        }

        public override bool CanCreate()
        {
            var retValue = false;

            if (!base.CanCreate())
                return (retValue);

            if (!StoreObjectValues(this))
                return (retValue);

            return (true);
        }

        public override bool OpenById(Guid objID, bool value)
        {
            const bool retValue = false;

            if (!base.OpenById(objID, value))
                return (retValue);

            if (!SubInitializeNewObject(objID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return (retValue);
            }

            return (OpenObjectFromDataRow(objID, this));
        }

        public override bool UserFormShow()
        {
            var retValue = false;

            if (!base.UserFormShow())
                return (retValue);

            // The form is disposed when the using block ends, so it has to read and write
            // everything it needs through BaseObject while it is still open.
            using (ProtocolForm editorObject = new ProtocolForm())
            {
                editorObject.BaseObject = this;
                if (editorObject.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    retValue = true;
            }

            // FinishEdit runs whether the dialog was confirmed or cancelled; only the return value
            // tells the caller which.
            FinishEdit();
            return (retValue);
        }

        /// <summary>
        /// Entry point for callers that have the text in hand: it is saved as an inner object
        /// first, so the dialog works on that snapshot instead of a database row.
        /// </summary>
        public bool EditProtocol(string htmlText)
        {
            ProtocolText = htmlText;
            IsInnerObject = true;
            // The snapshot has to be taken after ProtocolText is set, or the dialog would open
            // with the old text.
            InnerObjectDataRow = SaveInnerObject(new ProtocolDialog[] { this });
            return (UserFormShow());
        }

        protected override bool ApplyNewState(bool value)
        {
            base.ApplyNewState(value);
            return (true);
        }

        protected override bool IsValidForSave()
        {
            var retValue = false;

            if (!base.IsValidForSave())
                return (retValue);

            return (true);
        }

        protected override void DisposeResources(bool disposing)
        {
            base.DisposeResources(disposing);
        }
    }
}
