using System;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// Classes written for the names the program used without a definition.
/// </summary>
public class MissingFormsTests
{
    /// <summary>
    /// The argument file of the MAPI mail helper: the recipient on the first line and the
    /// attachments, joined as ReportPrintManager joins them, on the second.
    /// </summary>
    [Fact]
    public void MailArgumentFileHoldsRecipientAndAttachmentLines()
    {
        MailArgumentBuilder builder = new MailArgumentBuilder();
        builder.SetRecipient("odberatel@example.cz");
        foreach (string attachment in new[] { @"C:\Temp\Nabidka 1.pdf", @"C:\Temp\Cenik.xls" })
        {
            if (!string.IsNullOrEmpty(builder.GetAttachments()))
                builder.SetAttachments(builder.GetAttachments() + ";");
            builder.SetAttachments(builder.GetAttachments() + attachment);
        }
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        try
        {
            builder.SaveToFile(file);
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            Assert.Equal(new[] { "odberatel@example.cz", @"C:\Temp\Nabidka 1.pdf;C:\Temp\Cenik.xls" }, lines);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
