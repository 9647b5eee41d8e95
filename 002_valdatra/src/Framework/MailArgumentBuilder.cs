using System.IO;
using System.Text;

/// <summary>
/// The argument file for the MAPI mail helper program: the recipient on the first line and the
/// attachment list (as the sender joined it) on the second, in UTF-8. Only the file's path goes on
/// the helper's command line, so addresses and paths need no quoting.
/// </summary>
internal sealed class MailArgumentBuilder
{
    private string recipient = string.Empty;
    private string attachments = string.Empty;

    public void SetRecipient(string value)
    {
        recipient = value ?? string.Empty;
    }

    public string GetAttachments()
    {
        return attachments;
    }

    public void SetAttachments(string value)
    {
        attachments = value ?? string.Empty;
    }

    /// <summary>Writes the file; an existing file is replaced.</summary>
    public void SaveToFile(string fileName)
    {
        File.WriteAllText(fileName, recipient + "\r\n" + attachments + "\r\n", new UTF8Encoding(false));
    }
}
