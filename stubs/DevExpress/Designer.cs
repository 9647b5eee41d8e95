// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. Not a report designer: the window shows the
// report's layout as text, lets it be edited when it is text, and runs Save and Closing through the
// command handlers that the program adds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>
    /// Only None is defined in this stub, while the DevExpress enum also has values that show a
    /// command, such as All, so this stub can hide commands but cannot make them visible again.
    /// </summary>
    public enum CommandVisibility { None }

    /// <summary>Designer commands; the program names a few and hides others by number (1 to 6).</summary>
    public enum ReportCommand { SaveFile = 10, SaveFileAs = 11, Closing = 12 }

    public enum ReportState { Changed, Saved }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class DesignerLoadedEventArgs : EventArgs
    {
    }

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    /// <summary>Shows one report's layout.</summary>
    public class XRDesignPanel : Panel
    {
        private readonly TextBox layoutText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
        private bool loading;

        public XRDesignPanel()
        {
            Dock = DockStyle.Fill;
            Controls.Add(layoutText);
            layoutText.TextChanged += delegate
            {
                if (loading || Report == null) return;
                Report.Layout = Encoding.UTF8.GetBytes(layoutText.Text);
                ReportState = ReportState.Changed;
            };
        }

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }

        internal void OpenReport(XtraReport report)
        {
            Report = report;
            string text = Encoding.UTF8.GetString(report.Layout);
            loading = true;
            // A layout holding a NUL character is shown as read-only Base64 in this stub, while
            // the DevExpress designer edits the report on a visual design surface rather than as
            // text.
            layoutText.ReadOnly = text.IndexOf('\0') >= 0;
            layoutText.Text = layoutText.ReadOnly ? Convert.ToBase64String(report.Layout) : text;
            loading = false;
            ReportState = ReportState.Saved;
        }

        public void CloseReport()
        {
            Report = null;
            loading = true;
            layoutText.Clear();
            loading = false;
        }
    }

    /// <summary>Opens reports in its form and runs the designer commands.</summary>
    public class XRDesignMdiController : Component
    {
        private readonly Dictionary<ReportCommand, CommandVisibility> visibility = new Dictionary<ReportCommand, CommandVisibility>();
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        private readonly XRDesignForm form;

        internal XRDesignMdiController(XRDesignForm form) { this.form = form; }

        public event DesignerLoadedEventHandler DesignPanelLoaded;

        public XRDesignPanel ActiveDesignPanel { get; private set; }

        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility)
        {
            this.visibility[command] = visibility;
            form.UpdateCommands();
        }

        internal bool IsVisible(ReportCommand command)
        {
            CommandVisibility v;
            return !visibility.TryGetValue(command, out v) || v != CommandVisibility.None;
        }

        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }

        public void OpenReport(XtraReport report)
        {
            XRDesignPanel panel = new XRDesignPanel();
            panel.OpenReport(report);
            form.ShowPanel(panel);
            ActiveDesignPanel = panel;
            DesignPanelLoaded?.Invoke(panel, new DesignerLoadedEventArgs());
        }

        /// <summary>The last added handler that claims the command runs it; unclaimed saves go to a file.</summary>
        internal void Execute(ReportCommand command)
        {
            if (ActiveDesignPanel == null || ActiveDesignPanel.Report == null) return;
            for (int i = handlers.Count - 1; i >= 0; i--)
            {
                bool useNextHandler = true;
                if (handlers[i].CanHandleCommand(command, ref useNextHandler)) handlers[i].HandleCommand(command, new object[0]);
                if (!useNextHandler) return;
            }
            if (command == ReportCommand.Closing) return;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "*.repx|*.repx" })
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    using (FileStream file = File.Create(dialog.FileName)) ActiveDesignPanel.Report.SaveLayout(file);
                    ActiveDesignPanel.ReportState = ReportState.Saved;
                }
        }
    }

    public class XRDesignForm : Form
    {
        private readonly ToolStrip tools = new ToolStrip();
        private readonly ToolStripButton save = new ToolStripButton("Save");
        private readonly ToolStripButton saveAs = new ToolStripButton("Save as");

        public XRDesignForm()
        {
            DesignMdiController = new XRDesignMdiController(this);
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            save.Click += delegate { DesignMdiController.Execute(ReportCommand.SaveFile); };
            saveAs.Click += delegate { DesignMdiController.Execute(ReportCommand.SaveFileAs); };
            tools.Items.Add(save);
            tools.Items.Add(saveAs);
            Controls.Add(tools);
        }

        public XRDesignMdiController DesignMdiController { get; }

        internal void ShowPanel(XRDesignPanel panel)
        {
            Controls.Add(panel);
            panel.BringToFront();
        }

        internal void UpdateCommands()
        {
            save.Visible = DesignMdiController.IsVisible(ReportCommand.SaveFile);
            saveAs.Visible = DesignMdiController.IsVisible(ReportCommand.SaveFileAs);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            DesignMdiController.Execute(ReportCommand.Closing);
            base.OnFormClosing(e);
        }
    }
}
