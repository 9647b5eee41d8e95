using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using valdatra;

/// <summary>
/// The output menu of the tool strip (hidden unless the card shows it): the formatted output (in
/// quick print mode: save, then the list shows the print preview of the saved record) and the
/// source document (the record as the XML that its export writes).
/// </summary>
internal partial class BaseEditForm
{
    /// <summary>
    /// Hidden by default. A card that offers the output menu has to set Visible itself.
    /// </summary>
    protected ToolStripDropDownButton cmdZdrojovyDokumentMenu = new ToolStripDropDownButton(StringResources.GetString("cmdZdrojovyDokumentMenu")) { Visible = false, DisplayStyle = ToolStripItemDisplayStyle.Text };
    protected ToolStripMenuItem cmdZobrazitFormatovanyVystup = new ToolStripMenuItem(StringResources.GetString("cmdZobrazitFormatovanyVystup"));
    protected ToolStripMenuItem cmdZdrojovyDokument = new ToolStripMenuItem(StringResources.GetString("cmdZdrojovyDokument"));

    private void InitializeSourceMenu()
    {
        cmdZdrojovyDokumentMenu.DropDownItems.AddRange(new ToolStripItem[] { cmdZobrazitFormatovanyVystup, cmdZdrojovyDokument });
        cmdZdrojovyDokumentMenu.DropDownOpening += delegate
        {
            // Enablement is decided each time the menu opens, so it follows whatever object is in
            // BaseObject at that moment.
            BusinessObject obj = BaseObject as BusinessObject;
            cmdZobrazitFormatovanyVystup.Enabled = obj != null && obj.SupportQuickPrintMode;
        };
        cmdZobrazitFormatovanyVystup.Click += delegate { SaveAndPreview(); };
        cmdZdrojovyDokument.Click += delegate { ShowObjectXml(cmdZdrojovyDokument.Text); };
        MainToolStrip.Items.Add(cmdZdrojovyDokumentMenu);
    }

    private void SaveAndPreview()
    {
        BusinessObject obj = BaseObject as BusinessObject;
        if (obj == null || !obj.SupportQuickPrintMode)
            return;
        // Set before AcceptAndClose so that the save sees the preview request. If the card did not
        // close with OK, the request is reset so that a later save does not preview.
        obj.QuickPrintModeActionType = QuickPrintModeActionType.Preview;
        AcceptAndClose();
        if (DialogResult != DialogResult.OK)
            obj.QuickPrintModeActionType = QuickPrintModeActionType.None;
    }

    private void ShowObjectXml(string caption)
    {
        BusinessObject obj = BaseObject as BusinessObject;
        if (obj == null)
            return;
        XmlDocument document = new XmlDocument();
        XmlNode node;
        if (!obj.ExportToXml(document, out node))
        {
            MessageBox.Show(this, obj.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }
        // The exported node is written out only once it is appended to the document.
        document.AppendChild(node);
        StringWriter writer = new StringWriter();
        // The XML writer is disposed, and so flushed, before the text is taken from the
        // StringWriter.
        using (XmlTextWriter xml = new XmlTextWriter(writer))
        {
            xml.Formatting = Formatting.Indented;
            document.WriteTo(xml);
        }
        using (Form viewer = new Form())
        {
            TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F), Text = writer.ToString() };
            viewer.Text = caption;
            viewer.ClientSize = new Size(700, 500);
            viewer.StartPosition = FormStartPosition.CenterParent;
            viewer.ShowInTaskbar = false;
            viewer.Controls.Add(text);
            viewer.ShowDialog(this);
        }
    }
}
