/*
 * Carries the user record whose password is to be changed, together with the application, and
 * shows PasswordChangeForm as a modal dialog. The dialog receives this object as its BaseObject,
 * so the form can read UserForChanging, BaseApplication and CaptionText from it. ShowEditDialog
 * reports only whether the dialog ended with OK, and Dispose marks the object as disposed.
 */
using System;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace valdatra
{
  	internal sealed class ObjectEditor : IDisposable
    {
        private bool disposed;
        private MainApplication baseApplication;
        private UserRecord userForChanging;
        private string captionText;

        /// <summary>Class constructor</summary>
        /// <param name='application'>MainApplication object</param>
        /// <param name='user'>UserRecord object</param>
        public ObjectEditor(MainApplication application, UserRecord user)
        {
          	this.BaseApplication = application;
          	UserForChanging = user;
        }

        /// <summary>MainApplication object</summary>
        public MainApplication BaseApplication
        {
            get { return baseApplication; }
            set { baseApplication = value; }
        } //MainApplication

        /// <summary>UserRecord object</summary>
        public UserRecord UserForChanging
        {
            get { return userForChanging; }
            set { userForChanging = value; }
        } //UserRecord

        /// <summary>Nadpis editačního okna</summary>
        public string CaptionText
        {
            get { return captionText; }
            set { captionText = value; }
        } //string

        #region- ShowEditDialog(Form owner) -
        /// <summary>Shows the edit dialog</summary>
        /// <param name='owner'>Pointer to owner Form</param>
        public bool ShowEditDialog(Form owner)
        {
            bool result = false;
            // The form is disposed when the using block ends, after its result has been read. Any
            // DialogResult other than OK, such as Cancel or closing the window, yields false.
            using (PasswordChangeForm form = new PasswordChangeForm())
            {
                form.Owner = owner;
                form.BaseObject = this;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region- Dispose() -
        /// <summary>Should be called when object is destroying</summary>
        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region- Dispose(bool disposing) -
        /// <summary>Should be called when object is destroying</summary>
        protected void ReleaseResources(bool disposing)
        {
            // The flag makes repeated calls harmless: only the first call changes state, and the
            // disposing argument is not consulted.
            if (!disposed)
            {
                disposed = true;
            }
        }
        #endregion
    }
}
