/*
 * Edits the mail client settings held on an EmailClientSettingsCard: one of three client kinds, a
 * 64-bit flag for the MAPI client, and program paths for Outlook and Thunderbird. LoadFromObject
 * copies the card's values into radio buttons, a check box and two read-only text boxes.
 * SaveToObject checks that the chosen client has a path, copies the values back and saves the
 * card. Checking a radio button calls UpdateControlStates, which shows the matching page of the
 * inner tab control. The Auto buttons fill a path from a running process, and Dispose removes the
 * handlers that InitializeComponent attached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Windows.Forms;
using DevExpress.Xpo;

namespace valdatra
{
    /// <summary>
    /// BaseObject is cast to EmailClientSettingsCard on every access, so the page only works when
    /// bound to such a card; any other object makes the casts throw InvalidCastException.
    /// </summary>
    internal sealed class EmailClientSettingsPage : BaseEditForm
    {
        //
        /// <summary>
        /// <i>Declaración de la variable <b>components</b> del tipo <see cref="System.ComponentModel.IContainer"/>.</i>
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Outer tab control with a single page; its ItemSize height of 1 leaves almost no room for
        /// the tab header.
        /// </summary>
        private GuardedTabControl tabPages_content;
        private System.Windows.Forms.TabPage tabPage_mapi;
        private IconTextField groupBox_MAPI;
        private IconTextField groupBox_CLIENT;
        private System.Windows.Forms.RadioButton RadioButton_MAPI;
        private System.Windows.Forms.RadioButton RadioButton_Outlook;
        private System.Windows.Forms.RadioButton RadioButton_Thunderbird;
        /// <summary>
        /// Holds one page per client kind, in the same order as the radio buttons;
        /// UpdateControlStates chooses which page is shown.
        /// </summary>
        private GuardedTabControl tabPages_client;
        private System.Windows.Forms.TabPage tabPage_MAPI;
        private System.Windows.Forms.TabPage tabPage_Outlook;
        private System.Windows.Forms.TabPage tabPage_Thunderbird;
        private System.Windows.Forms.CheckBox CheckBox_MAPI64;
        private System.Windows.Forms.Label label_status_Thunderbird;
        private System.Windows.Forms.Button Button_Thunderbird;
        private System.Windows.Forms.Label label16_tb;
        private System.Windows.Forms.TextBox TextBox_Thunderbird;
        private System.Windows.Forms.Label label_outlook_status;
        private System.Windows.Forms.Button Button_Outlook;
        private System.Windows.Forms.Label label_outlook;
        private System.Windows.Forms.TextBox TextBox_Outlook;
        //
        /// <summary>
        /// <i>Constructor.</i>
        /// </summary>
        public EmailClientSettingsPage()
        {
            InitializeComponent();
        }
        //
        /// <summary>
        /// <i>Inicializa el control con la información del objeto.</i>
        /// </summary>
        protected override void LoadFromObject()
        {
            base.LoadFromObject();
            //
            RadioButton_MAPI.Checked = ((EmailClientSettingsCard)this.BaseObject).EmailClientType == valdatra.EmailClientTypeEnum.MAPI;
            RadioButton_Outlook.Checked = ((EmailClientSettingsCard)this.BaseObject).EmailClientType == valdatra.EmailClientTypeEnum.Outlook;
            RadioButton_Thunderbird.Checked = ((EmailClientSettingsCard)this.BaseObject).EmailClientType == valdatra.EmailClientTypeEnum.Thunderbird;
            //
            CheckBox_MAPI64.Checked = ((EmailClientSettingsCard)this.BaseObject).MAPI_Use64bitMailClient;
            TextBox_Thunderbird.Text = ((EmailClientSettingsCard)this.BaseObject).Thunderbird_ProgramFullFileName;
            TextBox_Outlook.Text = ((EmailClientSettingsCard)this.BaseObject).Outlook_ProgramFullFileName;
            //
            label_status_Thunderbird.Text = "Unset";
            label_outlook_status.Text = "Unset";
            //
            this.ExecSetReadOnly(this.Controls);
        }
        //
        /// <summary>
        /// <i>Actualiza el objeto con la información del control.</i>
        /// </summary>
        /// <returns>True si la información es válida y se grabó correctamente y False en caso contrario.</returns>
        protected override bool SaveToObject()
        {
            // Stays false on every early return, so the caller only sees true after the card's own
            // SaveToObject succeeds.
            bool bResult = false;
            //
            //
            if (!base.SaveToObject()) return bResult;
            //
            if (RadioButton_MAPI.Checked)
            {
                ((EmailClientSettingsCard)this.BaseObject).EmailClientType = valdatra.EmailClientTypeEnum.MAPI;
            }
            else if (RadioButton_Outlook.Checked)
            {
                // The text box is read-only, so its text can only come from the card's stored path
                // or from the Auto button; an empty box means neither supplied one.
                if (string.IsNullOrEmpty(TextBox_Outlook.Text))
                {
                    ((EmailClientSettingsCard)this.BaseObject).BaseApplication.ShowWarning(StringResources.hic(-1776132225));
                    // Returning here leaves EmailClientType unchanged on the object, although
                    // base.SaveToObject has already run.
                    return bResult;
                }
                ((EmailClientSettingsCard)this.BaseObject).EmailClientType = valdatra.EmailClientTypeEnum.Outlook;
            }
            else if (RadioButton_Thunderbird.Checked)
            {
                // Same rule as for Outlook, using the same warning resource; the Thunderbird type
                // is written only when a path is present.
                if (string.IsNullOrEmpty(TextBox_Thunderbird.Text))
                {
                    ((EmailClientSettingsCard)this.BaseObject).BaseApplication.ShowWarning(StringResources.hic(-1776132225));
                    return bResult;
                }
                ((EmailClientSettingsCard)this.BaseObject).EmailClientType = valdatra.EmailClientTypeEnum.Thunderbird;
            }
            //
            ((EmailClientSettingsCard)this.BaseObject).MAPI_Use64bitMailClient = CheckBox_MAPI64.Checked;
            ((EmailClientSettingsCard)this.BaseObject).Thunderbird_ProgramFullFileName = TextBox_Thunderbird.Text;
            ((EmailClientSettingsCard)this.BaseObject).Outlook_ProgramFullFileName = TextBox_Outlook.Text;
            //
            if (!((EmailClientSettingsCard)this.BaseObject).Save())
            {
                ((EmailClientSettingsCard)this.BaseObject).BaseApplication.ShowError(string.Format(StringResources.hic(-1775824133), ((EmailClientSettingsCard)this.BaseObject).ErrorMessage));
                // The card's ErrorMessage is inserted into a resource format string; the values
                // copied onto the card just before the failed Save are still set on it.
                return bResult;
            }
            // Reached only after base.SaveToObject, the path check for the chosen client and the
            // card's Save have all succeeded.
            bResult = true;
            //
            return bResult;
        }
        //
        /// <summary>
        /// <i>Muestra la página correspondiente al cliente de correo seleccionado.</i>
        /// </summary>
        protected override void UpdateControlStates()
        {
            // The checks run in the order MAPI, Outlook, Thunderbird. The buttons share one
            // parent, so at most one is checked, and with none checked no page is selected.
            if (RadioButton_MAPI.Checked)
            {
                tabPages_client.SetSelectedTab(tabPage_MAPI);
            }
            else if (RadioButton_Outlook.Checked)
            {
                tabPages_client.SetSelectedTab(tabPage_Outlook);
            }
            else if (RadioButton_Thunderbird.Checked)
            {
                tabPages_client.SetSelectedTab(tabPage_Thunderbird);
            }
        }
        //
        private void RadioButton_MAPI_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler does nothing while SettingPropertyValue is true, so Checked values set
            // from code in that state do not switch the page.
            if (this.SettingPropertyValue) return;
            //
            UpdateControlStates();
        }
        //
        private void RadioButton_Outlook_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged is raised both for the button being unchecked and for the one being
            // checked, so one click runs UpdateControlStates twice; both runs select the same
            // page.
            if (this.SettingPropertyValue) return;
            //
            UpdateControlStates();
        }
        //
        private void RadioButton_Thunderbird_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.SettingPropertyValue) return;
            //
            UpdateControlStates();
        }
        //
        private void Button_Thunderbird_Click(object sender, System.EventArgs e)
        {
            // Only the first matching process is used; if several instances run, which one is
            // taken depends on the order the process list is returned in. Reading MainModule of a
            // process in another bitness or session can throw; the message then goes to the status label.
            Process[] processes = Process.GetProcessesByName(StringResources.hic(-1776132148));
            // With no matching process, the status label gets a resource message and
            // TextBox_Thunderbird keeps its previous path.
            if (processes.Length > 0)
            {
                try
                {
                    // MainModule.FileName is the full path of the executable the process was
                    // started from; it is stored as-is, without any check that the file still
                    // exists.
                    TextBox_Thunderbird.Text = processes[0].MainModule.FileName;
                    label_status_Thunderbird.Text = StringResources.hic(-1776132166);
                }
                catch (Win32Exception ex)
                {
                    label_status_Thunderbird.Text = ex.Message;
                }
                catch (InvalidOperationException ex)
                {
                    // InvalidOperationException can also come from a process that exited between
                    // GetProcessesByName and the MainModule read.
                    label_status_Thunderbird.Text = ex.Message;
                }
            }
            else
            {
                label_status_Thunderbird.Text = StringResources.hic(-1776132493);
            }
        }
        //
        private void Button_Outlook_Click(object sender, System.EventArgs e)
        {
            // Same lookup as the Thunderbird button: the client must be running, the first
            // process found supplies the path, and a path that cannot be read goes to the status label.
            Process[] processes = Process.GetProcessesByName(StringResources.hic(-1776132431));
            // With no Outlook process running, the status label gets its own resource message and
            // TextBox_Outlook is left unchanged.
            if (processes.Length > 0)
            {
                try
                {
                    TextBox_Outlook.Text = processes[0].MainModule.FileName;
                    label_outlook_status.Text = StringResources.hic(-1776132166);
                }
                catch (Win32Exception ex)
                {
                    label_outlook_status.Text = ex.Message;
                }
                catch (InvalidOperationException ex)
                {
                    label_outlook_status.Text = ex.Message;
                }
            }
            else
            {
                label_outlook_status.Text = StringResources.hic(-1776132445);
            }
        }
        //
        /// <summary>
        /// <i>Libera los recursos que utiliza el control.</i>
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Handlers are removed only when disposing from code. The null checks cover fields
            // that InitializeComponent may not have assigned if it stopped partway.
            if (bDisposing)
            {
                if (RadioButton_MAPI != null) this.RadioButton_MAPI.CheckedChanged -= new System.EventHandler(this.RadioButton_MAPI_CheckedChanged);
                if (RadioButton_Outlook != null) this.RadioButton_Outlook.CheckedChanged -= new System.EventHandler(this.RadioButton_Outlook_CheckedChanged);
                if (RadioButton_Thunderbird != null) this.RadioButton_Thunderbird.CheckedChanged -= new System.EventHandler(this.RadioButton_Thunderbird_CheckedChanged);
                if (Button_Thunderbird != null) this.Button_Thunderbird.Click -= new System.EventHandler(this.Button_Thunderbird_Click);
                if (Button_Outlook != null) this.Button_Outlook.Click -= new System.EventHandler(this.Button_Outlook_Click);
            }
            if (bDisposing && components != null) { components.Dispose(); }
            // The base class is disposed last, after this page's handlers are removed and its
            // components container has been disposed.
            base.Dispose(bDisposing);
        }
        //
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.tabPages_content = new GuardedTabControl();
            this.tabPage_mapi = new System.Windows.Forms.TabPage();
            this.RadioButton_Thunderbird = new System.Windows.Forms.RadioButton();
            this.tabPages_client = new GuardedTabControl();
            this.tabPage_MAPI = new System.Windows.Forms.TabPage();
            this.CheckBox_MAPI64 = new System.Windows.Forms.CheckBox();
            this.tabPage_Outlook = new System.Windows.Forms.TabPage();
            this.label_outlook_status = new System.Windows.Forms.Label();
            this.Button_Outlook = new System.Windows.Forms.Button();
            this.label_outlook = new System.Windows.Forms.Label();
            this.TextBox_Outlook = new System.Windows.Forms.TextBox();
            this.tabPage_Thunderbird = new System.Windows.Forms.TabPage();
            this.label_status_Thunderbird = new System.Windows.Forms.Label();
            this.Button_Thunderbird = new System.Windows.Forms.Button();
            this.label16_tb = new System.Windows.Forms.Label();
            this.TextBox_Thunderbird = new System.Windows.Forms.TextBox();
            this.RadioButton_Outlook = new System.Windows.Forms.RadioButton();
            this.RadioButton_MAPI = new System.Windows.Forms.RadioButton();
            this.groupBox_MAPI = new IconTextField();
            this.groupBox_CLIENT = new IconTextField();
            this.tabPages_content.SuspendLayout();
            this.tabPage_mapi.SuspendLayout();
            this.tabPages_client.SuspendLayout();
            this.tabPage_MAPI.SuspendLayout();
            this.tabPage_Outlook.SuspendLayout();
            this.tabPage_Thunderbird.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPages_content
            // 
            this.tabPages_content.Controls.Add(this.tabPage_mapi);
            this.tabPages_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPages_content.ItemSize = new System.Drawing.Size(74, 1);
            this.tabPages_content.Location = new System.Drawing.Point(0, 25);
            this.tabPages_content.Name = "tabPages_content";
            this.tabPages_content.SetSelectedIndex(0);
            this.tabPages_content.SetSelectionEnabled(false);
            this.tabPages_content.Size = new System.Drawing.Size(556, 273);
            this.tabPages_content.TabIndex = 10;
            // 
            // tabPage_mapi
            // 
            this.tabPage_mapi.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_mapi.Controls.Add(this.RadioButton_Thunderbird);
            this.tabPage_mapi.Controls.Add(this.tabPages_client);
            this.tabPage_mapi.Controls.Add(this.RadioButton_Outlook);
            this.tabPage_mapi.Controls.Add(this.RadioButton_MAPI);
            this.tabPage_mapi.Controls.Add(this.groupBox_MAPI);
            this.tabPage_mapi.Controls.Add(this.groupBox_CLIENT);
            this.tabPage_mapi.Location = new System.Drawing.Point(4, 5);
            this.tabPage_mapi.Name = "tabPage_mapi";
            this.tabPage_mapi.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_mapi.Size = new System.Drawing.Size(548, 264);
            this.tabPage_mapi.TabIndex = 0;
            this.tabPage_mapi.Text = "tabPage_mapi";
            // 
            // RadioButton_Thunderbird
            // 
            this.RadioButton_Thunderbird.AutoSize = true;
            this.RadioButton_Thunderbird.Location = new System.Drawing.Point(14, 90);
            this.RadioButton_Thunderbird.Name = "RadioButton_Thunderbird";
            this.RadioButton_Thunderbird.Size = new System.Drawing.Size(131, 19);
            this.RadioButton_Thunderbird.TabIndex = 2;
            this.RadioButton_Thunderbird.TabStop = true;
            this.RadioButton_Thunderbird.Text = "Mozilla Thunderbird";
            this.RadioButton_Thunderbird.UseVisualStyleBackColor = true;
            this.RadioButton_Thunderbird.CheckedChanged += new System.EventHandler(this.RadioButton_Thunderbird_CheckedChanged);
            // 
            // tabPages_client
            // 
            this.tabPages_client.Controls.Add(this.tabPage_MAPI);
            this.tabPages_client.Controls.Add(this.tabPage_Outlook);
            this.tabPages_client.Controls.Add(this.tabPage_Thunderbird);
            this.tabPages_client.ItemSize = new System.Drawing.Size(52, 1);
            this.tabPages_client.Location = new System.Drawing.Point(8, 160);
            this.tabPages_client.Name = "tabPages_client";
            this.tabPages_client.SetSelectedIndex(0);
            this.tabPages_client.SetSelectionEnabled(false);
            this.tabPages_client.Size = new System.Drawing.Size(532, 102);
            this.tabPages_client.TabIndex = 113;
            // 
            // tabPage_MAPI
            // 
            this.tabPage_MAPI.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_MAPI.Controls.Add(this.CheckBox_MAPI64);
            this.tabPage_MAPI.Location = new System.Drawing.Point(4, 5);
            this.tabPage_MAPI.Name = "tabPage_MAPI";
            this.tabPage_MAPI.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_MAPI.Size = new System.Drawing.Size(524, 93);
            this.tabPage_MAPI.TabIndex = 0;
            this.tabPage_MAPI.Text = "tabPage_MAPI";
            // 
            // CheckBox_MAPI64
            // 
            this.CheckBox_MAPI64.AutoSize = true;
            this.CheckBox_MAPI64.Location = new System.Drawing.Point(6, 8);
            this.CheckBox_MAPI64.Name = "CheckBox_MAPI64";
            this.CheckBox_MAPI64.Size = new System.Drawing.Size(229, 19);
            this.CheckBox_MAPI64.TabIndex = 2;
            this.CheckBox_MAPI64.Text = "Use 64bit Microsoft Mail (MAPI) client";
            this.CheckBox_MAPI64.UseVisualStyleBackColor = true;
            // 
            // tabPage_Outlook
            // 
            this.tabPage_Outlook.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Outlook.Controls.Add(this.label_outlook_status);
            this.tabPage_Outlook.Controls.Add(this.Button_Outlook);
            this.tabPage_Outlook.Controls.Add(this.label_outlook);
            this.tabPage_Outlook.Controls.Add(this.TextBox_Outlook);
            this.tabPage_Outlook.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Outlook.Name = "tabPage_Outlook";
            this.tabPage_Outlook.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Outlook.Size = new System.Drawing.Size(504, 93);
            this.tabPage_Outlook.TabIndex = 1;
            this.tabPage_Outlook.Text = "tabPage_Outlook";
            // 
            // label_outlook_status
            // 
            this.label_outlook_status.Location = new System.Drawing.Point(6, 56);
            this.label_outlook_status.Name = "label_outlook_status";
            this.label_outlook_status.Size = new System.Drawing.Size(492, 32);
            this.label_outlook_status.TabIndex = 122;
            this.label_outlook_status.Text = "_status";
            // 
            // Button_Outlook
            // 
            this.Button_Outlook.Location = new System.Drawing.Point(438, 25);
            this.Button_Outlook.Name = "Button_Outlook";
            this.Button_Outlook.Size = new System.Drawing.Size(60, 25);
            this.Button_Outlook.TabIndex = 121;
            this.Button_Outlook.Text = "Auto";
            this.Button_Outlook.UseVisualStyleBackColor = true;
            this.Button_Outlook.Click += new System.EventHandler(this.Button_Outlook_Click);
            // 
            // label_outlook
            // 
            this.label_outlook.AutoSize = true;
            this.label_outlook.Location = new System.Drawing.Point(6, 8);
            this.label_outlook.Name = "label_outlook";
            this.label_outlook.Size = new System.Drawing.Size(222, 15);
            this.label_outlook.TabIndex = 120;
            this.label_outlook.Text = "Filename of OUTLOOK.EXE to use with MAPI:";
            // 
            // TextBox_Outlook
            // 
            this.TextBox_Outlook.Location = new System.Drawing.Point(6, 26);
            this.TextBox_Outlook.Name = "TextBox_Outlook";
            this.TextBox_Outlook.ReadOnly = true;
            this.TextBox_Outlook.Size = new System.Drawing.Size(426, 23);
            this.TextBox_Outlook.TabIndex = 119;
            // 
            // tabPage_Thunderbird
            // 
            this.tabPage_Thunderbird.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Thunderbird.Controls.Add(this.label_status_Thunderbird);
            this.tabPage_Thunderbird.Controls.Add(this.Button_Thunderbird);
            this.tabPage_Thunderbird.Controls.Add(this.label16_tb);
            this.tabPage_Thunderbird.Controls.Add(this.TextBox_Thunderbird);
            this.tabPage_Thunderbird.Location = new System.Drawing.Point(4, 5);
            this.tabPage_Thunderbird.Name = "tabPage_Thunderbird";
            this.tabPage_Thunderbird.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Thunderbird.Size = new System.Drawing.Size(504, 93);
            this.tabPage_Thunderbird.TabIndex = 2;
            this.tabPage_Thunderbird.Text = "tabPage_Thunderbird";
            // 
            // label_status_Thunderbird
            // 
            this.label_status_Thunderbird.Location = new System.Drawing.Point(6, 56);
            this.label_status_Thunderbird.Name = "label_status_Thunderbird";
            this.label_status_Thunderbird.Size = new System.Drawing.Size(492, 32);
            this.label_status_Thunderbird.TabIndex = 118;
            this.label_status_Thunderbird.Text = "_status";
            // 
            // Button_Thunderbird
            // 
            this.Button_Thunderbird.Location = new System.Drawing.Point(438, 25);
            this.Button_Thunderbird.Name = "Button_Thunderbird";
            this.Button_Thunderbird.Size = new System.Drawing.Size(60, 25);
            this.Button_Thunderbird.TabIndex = 117;
            this.Button_Thunderbird.Text = "Auto";
            this.Button_Thunderbird.UseVisualStyleBackColor = true;
            this.Button_Thunderbird.Click += new System.EventHandler(this.Button_Thunderbird_Click);
            // 
            // label16_tb
            // 
            this.label16_tb.AutoSize = true;
            this.label16_tb.Location = new System.Drawing.Point(6, 8);
            this.label16_tb.Name = "label16_tb";
            this.label16_tb.Size = new System.Drawing.Size(244, 15);
            this.label16_tb.TabIndex = 116;
            this.label16_tb.Text = "Filename of THUNDERBIRD.EXE to use with MAPI:";
            // 
            // TextBox_Thunderbird
            // 
            this.TextBox_Thunderbird.Location = new System.Drawing.Point(6, 26);
            this.TextBox_Thunderbird.Name = "TextBox_Thunderbird";
            this.TextBox_Thunderbird.ReadOnly = true;
            this.TextBox_Thunderbird.Size = new System.Drawing.Size(426, 23);
            this.TextBox_Thunderbird.TabIndex = 115;
            // 
            // RadioButton_Outlook
            // 
            this.RadioButton_Outlook.AutoSize = true;
            this.RadioButton_Outlook.Location = new System.Drawing.Point(14, 62);
            this.RadioButton_Outlook.Name = "RadioButton_Outlook";
            this.RadioButton_Outlook.Size = new System.Drawing.Size(122, 19);
            this.RadioButton_Outlook.TabIndex = 1;
            this.RadioButton_Outlook.TabStop = true;
            this.RadioButton_Outlook.Text = "Microsoft Outlook";
            this.RadioButton_Outlook.UseVisualStyleBackColor = true;
            this.RadioButton_Outlook.CheckedChanged += new System.EventHandler(this.RadioButton_Outlook_CheckedChanged);
            // 
            // RadioButton_MAPI
            // 
            this.RadioButton_MAPI.AutoSize = true;
            this.RadioButton_MAPI.Location = new System.Drawing.Point(14, 34);
            this.RadioButton_MAPI.Name = "RadioButton_MAPI";
            this.RadioButton_MAPI.Size = new System.Drawing.Size(488, 19);
            this.RadioButton_MAPI.TabIndex = 0;
            this.RadioButton_MAPI.TabStop = true;
            this.RadioButton_MAPI.Text = "Microsoft Mail (MAPI) - (Direct interface to Microsoft Windows Mail system)";
            this.RadioButton_MAPI.UseVisualStyleBackColor = true;
            this.RadioButton_MAPI.CheckedChanged += new System.EventHandler(this.RadioButton_MAPI_CheckedChanged);
            // 
            // groupBox_MAPI
            // 
            this.groupBox_MAPI.SetText("groupBox_MAPI");
            this.groupBox_MAPI.Location = new System.Drawing.Point(7, 7);
            this.groupBox_MAPI.Name = "groupBox_MAPI";
            this.groupBox_MAPI.Size = new System.Drawing.Size(529, 21);
            this.groupBox_MAPI.TabIndex = 90;
            // 
            // groupBox_CLIENT
            // 
            this.groupBox_CLIENT.SetText("groupBox_client");
            this.groupBox_CLIENT.Location = new System.Drawing.Point(7, 141);
            this.groupBox_CLIENT.Name = "groupBox_CLIENT";
            this.groupBox_CLIENT.Size = new System.Drawing.Size(529, 21);
            this.groupBox_CLIENT.TabIndex = 1;
            // 
            // EmailClientSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 298);
            this.Controls.Add(this.tabPages_content);
            this.Name = "CFGEMAIL";
            this.Text = "CFGEMAIL";
            this.Controls.SetChildIndex(this.tabPages_content, 0);
            this.tabPages_content.ResumeLayout(false);
            this.tabPage_mapi.ResumeLayout(false);
            this.tabPage_mapi.PerformLayout();
            this.tabPages_client.ResumeLayout(false);
            this.tabPage_MAPI.ResumeLayout(false);
            this.tabPage_MAPI.PerformLayout();
            this.tabPage_Outlook.ResumeLayout(false);
            this.tabPage_Outlook.PerformLayout();
            this.tabPage_Thunderbird.ResumeLayout(false);
            this.tabPage_Thunderbird.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        //
    } // End EmailClientSettingsPage class
} // End namespace
