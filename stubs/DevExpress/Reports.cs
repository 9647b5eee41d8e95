// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. Not a report engine: a report keeps the layout
// bytes it is given and gives them back when saved; printing, the preview and the exports show the
// rows of its data source as plain text lines; the designer edits the layout as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Only None is defined here, whereas the DevExpress enum also has values that show a command
    /// in the toolbar or the menu.
    /// </summary>
    public enum CommandVisibility { None }

    /// <summary>Commands of the preview window; the program names them by number only.</summary>
    public enum PrintingSystemCommand { }

    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument printDocument) { PrintDocument = printDocument; }
        public PrintDocument PrintDocument { get; }
    }

    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>Prints a report's text lines, page by page.</summary>
    public class PrintingSystem : IDisposable
    {
        private readonly Dictionary<PrintingSystemCommand, CommandVisibility> visibility = new Dictionary<PrintingSystemCommand, CommandVisibility>();
        private readonly XtraReport report;
        private List<string> lines;
        private int nextLine;

        internal PrintingSystem(XtraReport report) { this.report = report; }

        public event PrintDocumentEventHandler StartPrint;
        public event EventHandler AfterBuildPages;

        /// <summary>
        /// The visibility is only stored in a dictionary that nothing reads, so no command is
        /// hidden. In DevExpress, this setting hides the command in the preview window.
        /// </summary>
        public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility) { this.visibility[command] = visibility; }

        public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
        {
            foreach (PrintingSystemCommand c in commands) this.visibility[c] = visibility;
        }

        internal PrintDocument CreateDocument()
        {
            PrintDocument document = new PrintDocument();
            document.BeginPrint += delegate { lines = report.GetTextLines(); nextLine = 0; };
            document.PrintPage += OnPrintPage;
            OnAfterBuildPages();
            return document;
        }

        internal void OnAfterBuildPages() { AfterBuildPages?.Invoke(this, EventArgs.Empty); }

        internal void Print(PrintDocument document)
        {
            StartPrint?.Invoke(this, new PrintDocumentEventArgs(document));
            document.Print();
        }

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            {
                float y = e.MarginBounds.Top, height = font.GetHeight(e.Graphics);
                while (nextLine < lines.Count && y + height <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(lines[nextLine++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += height;
                }
            }
            e.HasMorePages = nextLine < lines.Count;
        }

        /// <summary>
        /// This does nothing here. The DevExpress printing system releases the document it built.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>The preview window of a print tool.</summary>
    public class PrintPreviewRibbonFormEx
    {
        internal PrintPreviewRibbonFormEx(PrintingSystem printingSystem) { PrintingSystem = printingSystem; }
        public PrintingSystem PrintingSystem { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        public object Tag { get; set; }
    }

    public class XtraReport : XRControl
    {
        private byte[] layout = new byte[0];
        private PrintingSystem printingSystem;

        public object DataSource { get; set; }
        /// <summary>
        /// The printing system is created on first use and then kept. Both ReportPrintTool and
        /// Dispose reach it through this property or its backing field.
        /// </summary>
        public PrintingSystem PrintingSystem { get { return printingSystem ?? (printingSystem = new PrintingSystem(this)); } }

        internal byte[] Layout { get { return layout; } set { layout = value; } }

        /// <summary>Keeps the layout read from the stream.</summary>
        public void LoadLayout(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            layout = copy.ToArray();
        }

        /// <summary>Writes the layout kept (as loaded or as edited in the designer).</summary>
        public void SaveLayout(Stream stream) { stream.Write(layout, 0, layout.Length); }

        /// <summary>A PDF with the report's text lines.</summary>
        public void ExportToPdf(string path)
        {
            List<string> lines = GetTextLines();
            const int perPage = 60;
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>" };
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pages; p++)
            {
                StringBuilder text = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                for (int i = p * perPage; i < Math.Min(lines.Count, (p + 1) * perPage); i++)
                    text.Append('(').Append(PdfText(lines[i])).Append(") Tj T*\n");
                text.Append("ET");
                kids.Append(objects.Count + 1).Append(" 0 R ");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>";
            Encoding latin = Encoding.GetEncoding(1252);
            using (FileStream file = File.Create(path))
            {
                List<long> offsets = new List<long>();
                Action<string> write = s => { byte[] b = latin.GetBytes(s); file.Write(b, 0, b.Length); };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = file.Position;
                StringBuilder table = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) table.Append(o.ToString("D10")).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                write(table.ToString());
            }
        }

        /// <summary>The report's text lines, tab-separated, which Excel opens as a sheet.</summary>
        public void ExportToXls(string path)
        {
            // This writes UTF-16 tab-separated text under the given name. DevExpress writes a
            // binary Excel workbook here.
            File.WriteAllLines(path, GetTextLines(), Encoding.Unicode);
        }

        /// <summary>A workbook with one sheet holding the report's text lines, one cell per tab-separated part.</summary>
        public void ExportToXlsx(string path)
        {
            StringBuilder rows = new StringBuilder();
            List<string> lines = GetTextLines();
            for (int r = 0; r < lines.Count; r++)
            {
                rows.Append("<row r=\"").Append(r + 1).Append("\">");
                foreach (string cell in lines[r].Split('\t'))
                    rows.Append("<c t=\"inlineStr\"><is><t>").Append(SecurityElement.Escape(cell)).Append("</t></is></c>");
                rows.Append("</row>");
            }
            const string ns = "http://schemas.openxmlformats.org/";
            Dictionary<string, string> parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = "<worksheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><sheetData>" + rows + "</sheetData></worksheet>"
            };
            if (File.Exists(path)) File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (KeyValuePair<string, string> part in parts)
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(part.Key).Open(), new UTF8Encoding(false)))
                        w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + part.Value);
        }

        /// <summary>Each table of the data source: its name, a line of column names, then one line per row.</summary>
        internal List<string> GetTextLines()
        {
            List<string> lines = new List<string>();
            List<DataTable> tables = new List<DataTable>();
            // Only a DataSet, DataTable or DataView yields lines. Any other data source, such as a
            // list of objects, which DevExpress can bind, gives an empty list here.
            if (DataSource is DataSet) foreach (DataTable t in ((DataSet)DataSource).Tables) tables.Add(t);
            else if (DataSource is DataTable) tables.Add((DataTable)DataSource);
            else if (DataSource is DataView) tables.Add(((DataView)DataSource).ToTable());
            foreach (DataTable table in tables)
            {
                if (lines.Count > 0) lines.Add(string.Empty);
                lines.Add(table.TableName);
                List<string> cells = new List<string>();
                foreach (DataColumn c in table.Columns) cells.Add(c.ColumnName);
                lines.Add(string.Join("\t", cells));
                foreach (DataRow row in table.Rows)
                {
                    cells.Clear();
                    foreach (object v in row.ItemArray) cells.Add(Convert.ToString(v, CultureInfo.CurrentCulture).Replace('\t', ' ').Replace("\r", " ").Replace('\n', ' '));
                    lines.Add(string.Join("\t", cells));
                }
            }
            return lines;
        }

        private static string PdfText(string s)
        {
            // Courier in WinAnsi: letters outside it lose their accents.
            StringBuilder b = new StringBuilder();
            foreach (char c in s.Replace('\t', ' ').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                if (c == '(' || c == ')' || c == '\\') b.Append('\\');
                b.Append(c < 256 ? c : '?');
            }
            return b.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && printingSystem != null) printingSystem.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Prints and previews a report.</summary>
    public class ReportPrintTool : IDisposable
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
            PreviewRibbonForm = new PrintPreviewRibbonFormEx(report.PrintingSystem);
        }

        /// <summary>
        /// This form object is never displayed. ShowPreviewDialog builds its own plain window,
        /// whereas DevExpress shows this ribbon form as the preview.
        /// </summary>
        public PrintPreviewRibbonFormEx PreviewRibbonForm { get; }
        public PrintingSystem PrintingSystem { get { return report.PrintingSystem; } }

        /// <summary>A window with the report's text lines and a Print button.</summary>
        public void ShowPreviewDialog()
        {
            // AfterBuildPages is raised before the window opens, so handlers see it just as they
            // would once DevExpress had built the pages.
            PrintingSystem.OnAfterBuildPages();
            using (Form preview = new Form { Size = new Size(800, 600), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
                text.Lines = report.GetTextLines().ToArray();
                ToolStrip tools = new ToolStrip();
                tools.Items.Add("Print", null, delegate { PrintDialog(); });
                preview.Controls.Add(text);
                preview.Controls.Add(tools);
                preview.Shown += delegate { text.Select(0, 0); };
                preview.ShowDialog();
            }
        }

        public void Print()
        {
            using (PrintDocument document = PrintingSystem.CreateDocument())
                PrintingSystem.Print(document);
        }

        public void Print(string printerName)
        {
            using (PrintDocument document = PrintingSystem.CreateDocument())
            {
                document.PrinterSettings.PrinterName = printerName;
                PrintingSystem.Print(document);
            }
        }

        public void PrintDialog()
        {
            using (PrintDocument document = PrintingSystem.CreateDocument())
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
                if (dialog.ShowDialog() == DialogResult.OK) PrintingSystem.Print(document);
        }

        /// <summary>
        /// This does nothing here. The report and its printing system stay with their owner and are
        /// not released by the tool.
        /// </summary>
        public void Dispose() { }
    }
}
