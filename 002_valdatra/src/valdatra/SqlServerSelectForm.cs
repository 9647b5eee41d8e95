/*
 * Lets the user pick a SQL Server instance name from a list and writes the chosen text into
 * BaseObject.SelectedSQLServer. When the form loads, ResetSelection removes the network tab and
 * fills the local list from the machine name and the instance entries in the registry. The tab
 * handler fills the network list through SqlDataSourceEnumerator when that tab is selected. Each
 * list is built once and then cached by its own flag, and bIsLoading keeps the tab handler quiet
 * while the form is being set up. The OK button, the Enter key and a double-click on either list
 * all end in the same OK path, which sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Microsoft.Win32;

namespace valdatra
{
    internal sealed partial class SqlServerSelectForm : Form
    {
        #region Constructor, destructor

        /// <summary>
        /// True only while ResetSelection runs, so tab changes made by the code itself do not start
        /// a second search.
        /// </summary>
        private bool bIsLoading = false;
        /// <summary>
        /// Set after the first fill of each list; later calls return at once and keep the earlier
        /// results until the form is recreated.
        /// </summary>
        private bool bTransactionLoaded = false;
        private bool bSourcesLoaded = false;
        public SqlServerSelectForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Property

        /// <summary>
        ///  Gets or sets ServerSelector
        /// </summary>
        public ServerSelector BaseObject { get; set; }

        #endregion
        #region Custom methods

        /// <summary>
        /// Prepind rutiny, ktere se musi volat pri prvotnim zobrazovani formu
        /// </summary>
        public void ResetSelection()
        {
            bIsLoading = true;
            // After this the tab control holds only the local page, so the user cannot reach the
            // network search from this form.
            tcTypeOfSource.TabPages.Remove(tpSource);
            tcTypeOfSource.SelectedTab = tpTransaction;
            GetTransactionMachineName();
            // Runs after the list is filled, so the first found instance is preselected and OK is
            // enabled only when there is at least one entry.
            FormSelectedServer();
            bIsLoading = false;
        }

        private void SqlServerSelectForm_Load(object sender, EventArgs e)
        {
            ResetSelection();
        }
        private void FormSelectedServer()
        {
            bool enable = false;
            if (tcTypeOfSource.SelectedTab == tpTransaction)
            {
                lbFoundedMachines.Select();
                // If the list is empty, SelectedIndex stays -1 and OK stays disabled, so
                // CheckOnFormData is not reached through the button with nothing selected.
                if (lbFoundedMachines.Items.Count > 0 && lbFoundedMachines.SelectedIndex == -1)
                {
                    lbFoundedMachines.SelectedIndex = 0;
                }
                enable = lbFoundedMachines.SelectedIndex > -1;
            }
            if (tcTypeOfSource.SelectedTab == tpSource)
            {
                lbFoundedNetworkMachines.Select();
                if (lbFoundedNetworkMachines.Items.Count > 0 && lbFoundedNetworkMachines.SelectedIndex == -1)
                {
                    lbFoundedNetworkMachines.SelectedIndex = 0;
                }
                enable = lbFoundedNetworkMachines.SelectedIndex > -1;
            }
            // Only the currently selected tab decides the state; with one item in the active list,
            // index 0 is selected and OK becomes enabled.
            bBtnOk.Enabled = enable;
        }


        private void OkButton_Click(object sender, EventArgs e)
        {
            FormValidateClose();
        }
        private void FormValidateClose()
        {
            bBars.Select();
            // CheckOnFormData always returns true, so the dialog always closes here once the
            // chosen name has been copied.
            if (!CheckOnFormData())
            {
                return;
            }
            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            DialogResult = DialogResult.OK;
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            FormCancelClose();
        }
        private void FormCancelClose()
        {
            DialogResult = DialogResult.Cancel;
        }

        private bool CheckOnFormData()
        {
            if (tcTypeOfSource.SelectedTab == tpTransaction)
            {
                // The list item is a plain string such as MACHINE\sqlexpress, and its text is what
                // the caller receives as the server name.
                BaseObject.SelectedSQLServer = lbFoundedMachines.SelectedItem.ToString();
            }
            else
            {
                BaseObject.SelectedSQLServer = lbFoundedNetworkMachines.SelectedItem.ToString();
            }
            return true;
        }

        private void frmSelection_KeyDown(object sender, KeyEventArgs e)
        {
            // Works for keys pressed in the lists too, because the designer sets KeyPreview on the
            // form.
            if (e.KeyValue == (int)Keys.Enter)
            {
                bBtnOk.PerformClick();
            }
            if (e.KeyValue == (int)Keys.Escape)
            {
                bBtnCancel.PerformClick();
            }
        }
        private void tcTypeOfSource_SelectedIndexChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // Wired to the TabControl's Selected event; during ResetSelection the flag stops it so
            // the local list is not rebuilt twice.
            if (!bIsLoading)
            {
                if (tcTypeOfSource.SelectedTab == tpTransaction)
                {
                    GetTransactionMachineName();
                }
                else
                {
                    GetNetworkMachine();
                }
                FormSelectedServer();
            }
        }

        /// <summary>
        /// ziskej seznam serveru, ktery se nachazejí na lokalnim PC
        /// </summary>
        private void GetTransactionMachineName()
        {
            // A second visit to the tab keeps the list and any selection already made.
            if (bTransactionLoaded)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            lbFoundedMachines.Items.Clear();
            // nactu instalovany software Microsoft SQL Server
            int iI;
            string[] ssqlServerNames = new string[0];
            string[] stcpPorts = new string[0];
            string[] sinstanceNames = new string[0];
            int ipocetJednickarModel;
            // The call replaces the three empty arrays and returns how many entries it filled;
            // only that many are read below.
            ipocetJednickarModel = GetInfoServerSQLFromRegistr(ref ssqlServerNames, ref stcpPorts, ref sinstanceNames);
            for (iI = 0; iI < ipocetJednickarModel; iI++)
            {
                string sHodnota = System.Environment.MachineName;
                // The instance name is appended only for an instance named sqlexpress or one whose
                // TcpPort is not "1433" (a null port also counts). For example, name SQL1 with
                // port 1433 gives just the machine name, and name sqlexpress gives
                // MACHINE\sqlexpress.
                if (ssqlServerNames[iI] == "sqlexpress" || stcpPorts[iI] != "1433")
                {
                    if (!string.IsNullOrEmpty(ssqlServerNames[iI]))
                    {
                        sHodnota = sHodnota + @"\" + ssqlServerNames[iI].ToString();
                    }
                }     
                lbFoundedMachines.Items.Add(sHodnota);
            }

            this.Cursor = Cursors.Default;
            bTransactionLoaded = true;
        }

        /// <summary>
        /// ziskej sever, ktery je na siti a muze se sem pripojit  
        /// </summary>
        private void GetNetworkMachine()
        {
            if (bSourcesLoaded)
            {
                return;
            }
            // The network scan can take a while, so a progress window is shown and hidden around
            // it.
            BaseObject.BaseApplication.ShowProgressWindow("Vyhledavam zdroj  / vybirate jeden z nich/...", false);
            this.Cursor = Cursors.WaitCursor;
            lbFoundedNetworkMachines.Items.Clear();
            string svaha;
            // GetDataSources returns one row per server found on the network, with ServerName and
            // InstanceName columns.
            System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
            System.Data.DataTable table = instance.GetDataSources();
            foreach (DataRow row in table.Rows)
            {
                svaha = row["ServerName"].ToString();
                // A default instance has a null InstanceName and is listed by server name alone;
                // server SRV with instance SQL1 becomes SRV\SQL1.
                svaha += row["InstanceName"] != System.DBNull.Value ? @"\" + row["InstanceName"].ToString() : string.Empty;
                lbFoundedNetworkMachines.Items.Add(svaha);
            }
            BaseObject.BaseApplication.HideProgressWindow();

            this.Cursor = Cursors.Default;
            bSourcesLoaded = true;
        }
        /// <summary>
        /// Nacte data o instance serveru z registru v PC
        /// </summary>
        /// <param name="rsqlServerNames"></param>
        /// <param name="rtcpPorts"></param>
        /// <param name="rinstanceNames"></param>
        /// <returns></returns>
        private int GetInfoServerSQLFromRegistr(ref string[] rsqlServerNames, ref string[] rtcpPorts, ref string[] rinstanceNames)
        {
            int iRetval = 0;
            int iI;
            string sIndex;
            string[] skeyNamesBase = null;
            int iIdx = 0;
            // Declared here so each using block below can assign its own key and dispose it when
            // the block ends.
            RegistryKey keyNamesRoot = default(RegistryKey), keyNamesMachine = default(RegistryKey), keyNamesPath = default(RegistryKey);
            // najdes klic - verze sql serveru
            using (keyNamesRoot = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server", false))
            {
                // No SQL Server key in HKLM means no local instances, and the caller's empty
                // arrays stay as they were.
                if (keyNamesRoot == null)
                {
                    return 0;
                }
                skeyNamesBase = keyNamesRoot.GetSubKeyNames();
                if (skeyNamesBase.Length == 0)
                {
                    return 0;
                }
                // spocitej, kolik verzi SQL serveru je nainstalovano
                for (iI = 0; iI < skeyNamesBase.Length; iI++)
                {
                    sIndex = skeyNamesBase[iI];
                    // The first pass only sizes the arrays. Its prefix list accepts
                    // MSSQL12.MSSQLSERVER keys, which the second pass does not read, so the arrays
                    // can have more slots than the second pass fills.
                    if (sIndex.StartsWith("MSSQL11")||sIndex.StartsWith("MSSQL10")||sIndex.StartsWith("MSSQL11.MSSQLSERVER")||sIndex.StartsWith("MSSQL10.MSSQLSERVER")||sIndex.StartsWith("MSSQL12.MSSQLSERVER"))
                    {
                        iRetval = iRetval + 1;
                    }
                }
                rsqlServerNames = new string[iRetval];
                rtcpPorts = new string[iRetval];
                rinstanceNames = new string[iRetval];
                foreach (string str in skeyNamesBase)
                {
                    // Each MSSQL10 or MSSQL11 subkey fills the next slot in all three arrays at
                    // the same index, so the three arrays stay aligned.
                    if (str.StartsWith("MSSQL11") || str.StartsWith("MSSQL10"))
                    {
                        using (keyNamesMachine = keyNamesRoot.OpenSubKey(str.ToString(), false))
                        {
                            // Reads the unnamed default value of the instance key and stores it as
                            // the server name.
                            rsqlServerNames[iIdx] = (string)keyNamesMachine.GetValue(string.Empty);
                        }
                        using (keyNamesPath = keyNamesRoot.OpenSubKey(str.ToString() + @"\MSSQLServer\SuperSocketNetLib\Tcp", false))
                        {
                            // Both values are read from the instance's SuperSocketNetLib\Tcp
                            // subkey; TcpDynamicPorts is stored in rinstanceNames under that name.
                            rtcpPorts[iIdx] = (string)keyNamesPath.GetValue("TcpPort");
                            rinstanceNames[iIdx] = (string)keyNamesPath.GetValue("TcpDynamicPorts");
                        }
                        iIdx++;
                    }
                }
            }
            // Returns the number of slots actually filled, not the size found by the first pass.
            return iIdx;
        }

        private void lbFoundedMachines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Goes through the button so a double-click follows the same path as OK, including its
            // Click handler.
            bBtnOk.PerformClick();
        }
        private void lbFoundedNetworkMachines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            bBtnOk.PerformClick();
        }

        #endregion
        #region Standardni methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches every handler the designer attached before the components are disposed.
                if (bBtnOk != null) bBtnOk.Click -= new EventHandler(OkButton_Click);
                if (bBtnCancel != null) bBtnCancel.Click -= new EventHandler(CancelButton_Click);
                if (tcTypeOfSource != null) tcTypeOfSource.Selected -= new TabControlEventHandler(tcTypeOfSource_SelectedIndexChanged);
                if (lbFoundedMachines != null) lbFoundedMachines.MouseDoubleClick -= new MouseEventHandler(lbFoundedMachines_MouseDoubleClick);
                if (lbFoundedNetworkMachines != null) lbFoundedNetworkMachines.MouseDoubleClick -= new MouseEventHandler(lbFoundedNetworkMachines_MouseDoubleClick);
                if (this != null) this.Load -= new EventHandler(SqlServerSelectForm_Load);
                if (this != null) this.KeyDown -= new KeyEventHandler(frmSelection_KeyDown);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
        #endregion
    }
}
