/*
 * Represents one persisted action record that is tied to a parent record by Parent_ID and to an
 * entity by name, and opens a modal edit form for it. Each public operation calls its base
 * implementation first and returns false when that fails. It then loads, saves or deletes through
 * LoadObject, SaveObject and DeleteObject, passing itself as the target. Edit, Create and
 * ShowEditForm end in MainForm, which receives this object as BaseObject, and the lock is released
 * after the dialog closes.
 */
using System;

namespace valdatra
{
    internal sealed class ActionRecord2 : BusinessObject
    {
        private Guid parentId;
        private string entityName;
        private valdatra.TypAkceTypeEnum typAkce;
        private string nazevAkce;
        private string dataAkce;

        /// <summary>
        /// The owning application and the metadata are set before Parent_ID and EntityName, and
        /// Initialize(false) is called last so it runs with all of these values in place. Access
        /// rights are switched off for this object.
        /// </summary>
        public ActionRecord2(MainApplication BaseApplication, Guid Parent_ID, string EntityName) : base()
        {
            this.BaseApplication = BaseApplication;
            ObjectLocation = DBObjectLocationEnum.Agenda;
            ObjectName = StringResources.hic(-1775808447);
            ModuleCaption = StringResources.hic(-1775808460);
            HasAccessRights = false;
            this.Parent_ID = Parent_ID;
            this.EntityName = EntityName;
            this.Initialize(false);
        }

        [Persisted]
        public Guid Parent_ID
        {
            get { return parentId; }
            set { parentId = value; }
        }

        [Persisted]
        [LengthField(50)]
        public string EntityName
        {
            get { return entityName; }
            set { entityName = value; }
        }

        [Persisted]
        public TypAkceTypeEnum TypAkce
        {
            get { return typAkce; }
            set { typAkce = value; }
        }

        [LengthField(255)]
        [Persisted]
        public string NazevAkce
        {
            get { return nazevAkce; }
            set { nazevAkce = value; }
        }

        [Persisted]
        [LengthField(0)]
        public string DataAkce
        {
            get { return dataAkce; }
            set { dataAkce = value; }
        }

        public override bool Edit()
        {
            bool Result = false;
            if (!base.Edit())
                return Result;
            Result = this.ShowEditForm();
            return Result;
        }

        /// <summary>
        /// The stored record for id is loaded before the form is shown. If the load fails, the base
        /// class's ErrorMessage is shown and no form opens.
        /// </summary>
        public override bool Edit(Guid id)
        {
            bool Result = false;
            if (!base.Edit(id))
                return Result;
            if (!this.LoadRecord(id))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            Result = this.ShowEditForm();
            return Result;
        }

        /// <summary>
        /// The record whose id is ParentRecord_ID is loaded first, then IsNew is set and
        /// Initialize(true) runs before the form opens. A failed load shows ErrorMessage and
        /// returns false without a form.
        /// </summary>
        public override bool Create(Guid ParentRecord_ID)
        {
            bool Result = false;
            if (!base.Create(ParentRecord_ID))
                return Result;
            if (!this.LoadRecord(ParentRecord_ID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            IsNew = true;
            Initialize(true);
            Result = this.ShowEditForm();
            return Result;
        }

        /// <summary>
        /// Succeeds only when both the base check and LoadObject, which is given this instance as
        /// the object to fill, return true.
        /// </summary>
        public override bool LoadRecord(Guid id)
        {
            bool Result = false;
            if (!base.LoadRecord(id))
                return Result;
            if (!this.LoadObject(id, this))
                return Result;
            Result = true;
            return Result;
        }

        public override bool Save()
        {
            bool Result = false;
            if (!base.Save())
                return Result;
            if (!this.SaveObject(this))
                return Result;
            Result = true;
            return Result;
        }

        public override bool Delete(Guid UID, bool Query)
        {
            bool Result = false;
            // The base delete must succeed first; a later failed check shows the error, and only
            // then does DeleteObject carry out the removal.
            if (!base.Delete(UID, Query))
                return Result;
            // This LoadRecord call also runs base.LoadRecord, so the record must load before
            // DeleteObject is called with the same UID.
            if (!LoadRecord(UID))
            {
                BaseApplication.ShowErrorMessage(ErrorMessage);
                return Result;
            }
            Result = this.DeleteObject(UID, this);
            return Result;
        }

        public override bool ShowEditForm()
        {
            bool Result = false;
            if (!base.ShowEditForm())
                return Result;
            // True only when the dialog closes with OK; ReleaseLock still runs whichever button closed it.
            using (MainForm frm = new MainForm())
            {
                frm.BaseObject = this;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    Result = true;
            }
            ReleaseLock();
            return Result;
        }

        /// <summary>
        /// Adds nothing to the base initialization and reports success whatever the base call
        /// returns.
        /// </summary>
        protected override bool Initialize(bool IsDelete)
        {
            base.Initialize(IsDelete);
            return true;
        }

        /// <summary>
        /// Has no checks of its own, so the result is the base validation's result.
        /// </summary>
        protected override bool Validate()
        {
            bool Result = false;
            if (!base.Validate())
                return Result;
            Result = true;
            return Result;
        }

        protected override void ReleaseResources(bool Result)
        {
            base.ReleaseResources(Result);
        }
    }
}
