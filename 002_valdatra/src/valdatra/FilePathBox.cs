/*
 * Provides a text box for a file path with a browse button docked to its right. Clicking the
 * button raises the BrowseRequested handlers with this control as sender and no event arguments.
 * The handler list lives in one delegate field that is changed only through a compare-and-swap
 * loop. The constructor registers an empty handler so the list is not empty on a click, and
 * Dispose unregisters it along with the button's event hooks. Read-only, maximum length and tool
 * tip are kept in fields and copied onto the inner controls when set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace valdatra
{
    public sealed class FilePathBox : UserControl
    {
        private EventHandler browseRequested;

        private bool readOnly;
        private string toolTipText;
        private bool browseEnabled = true;
        private int maxLength = 32767;

        public FilePathBox()
        {
            this.InitializeComponent();
            this.AddBrowseRequested(new EventHandler(this.OnPathBoxEvent));
        }

        /// <summary>
        /// The method combines value into the list it read and installs the result only if the
        /// field still holds that list. If another thread changed the field in between,
        /// CompareExchange returns the newer list and the loop retries with it.
        /// </summary>
        public void AddBrowseRequested(EventHandler value)
        {
            EventHandler eventHandler = browseRequested;
            System.EventHandler eventHandler1 = null;
            do
            {
                eventHandler1 = eventHandler;
                EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler1, value);
                eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.browseRequested, value2, eventHandler1);
            } while (eventHandler != (object)eventHandler1);
        }

        /// <summary>
        /// Uses the same retry loop as AddBrowseRequested. Delegate.Remove takes out the last
        /// matching occurrence, and a handler that is not in the list leaves the list unchanged.
        /// </summary>
        public void RemoveBrowseRequested(EventHandler value)
        {
            EventHandler eventHandler = browseRequested;
            EventHandler eventHandler1 = null;
            do
            {
                eventHandler1 = eventHandler;
                System.EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler1, value);
                eventHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.browseRequested, value2, eventHandler1);
            } while (eventHandler != (object)eventHandler1);
        }

        public void OnPathBoxEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The browse button has TabStop off, so focus is put back on the path text box after a
        /// click.
        /// </summary>
        private void OnBrowseButtonMouseUp(object sender, MouseEventArgs e)
        {
            this.pathTextBox.Select();
        }

        /// <summary>
        /// Invoke needs a non-null list, and the constructor's registration provides one until
        /// Dispose removes it.
        /// </summary>
        private void OnBrowseButtonClick(object sender, EventArgs e)
        {
            this.browseRequested.Invoke(this, null);
        }

        public string GetPath() { return this.pathTextBox.Text; }
        public void SetPath(string value) { this.pathTextBox.Text = value; }
        public string NullableText() { return GetPath(); }
        public void NullableText(string value) { SetPath(value); }
        internal TextBox PathTextBox { get { return pathTextBox; } }

        public bool IsReadOnly() { return readOnly; }
        public void SetReadOnly(bool value)
        {
            readOnly = value;
            pathTextBox.ReadOnly = readOnly;
        }

        public bool IsBrowseEnabled() { return browseEnabled; }
        public void SetBrowseEnabled(bool value)
        {
            browseEnabled = value;
            browseButton.Enabled = browseEnabled;
        }

        public int GetMaxLength() { return maxLength; }
        /// <summary>
        /// The limit is also applied to the text box. The starting value of 32767 equals the
        /// TextBox default.
        /// </summary>
        public void SetMaxLength(int value)
        {
            maxLength = value;
            pathTextBox.MaxLength = maxLength;
        }

        public Image GetButtonImage() { return browseButton.Image; }
        public void SetButtonImage(Image value) { browseButton.Image = value; }

        public override string ToString() { return this.GetPath(); }

        public string GetToolTipText() { return this.toolTipText; }
        /// <summary>
        /// The tip is attached to the browse button only, not to the text box.
        /// </summary>
        public void SetToolTipText(string value)
        {
            this.toolTipText = value;
            this.toolTip.SetToolTip(this.browseButton, this.GetToolTipText());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in the constructor.
                if (this.browseRequested != null)
                    this.RemoveBrowseRequested(new EventHandler(this.OnPathBoxEvent));
                if (this.browseButton != null)
                    this.browseButton.Click -= new EventHandler(this.OnBrowseButtonClick);
                if (this.browseButton != null)
                    this.browseButton.MouseUp -= new MouseEventHandler(this.OnBrowseButtonMouseUp);
            }
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        internal TextBox pathTextBox;
        internal Button browseButton;
        private ToolTip toolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePathBox));
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.pathTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pathTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
            this.pathTextBox.Location = new System.Drawing.Point(0, 0);
            this.pathTextBox.Name = StringResources.hic(-1775816193);
            this.pathTextBox.Size = new System.Drawing.Size(235, 23);
            this.pathTextBox.TabIndex = 1;
            this.browseButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.browseButton.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
            this.browseButton.Image = (System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775816224)));
            this.browseButton.Location = new System.Drawing.Point(235, 0);
            this.browseButton.Name = StringResources.hic(-1775816230);
            this.browseButton.Size = new System.Drawing.Size(22, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.TabStop = false;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OnBrowseButtonClick);
            this.browseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnBrowseButtonMouseUp);
            this.toolTip.ShowAlways = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.browseButton);
            this.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
            this.MaximumSize = new System.Drawing.Size(2333, 23);
            this.Name = StringResources.hic(-1775816246);
            this.Size = new System.Drawing.Size(257, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
