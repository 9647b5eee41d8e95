/// <summary>
/// What a document card asks its list to do with the saved document once the card closes
/// (quick print mode): nothing, show the print preview, print it, or send it by e-mail.
/// </summary>
internal enum QuickPrintModeActionType
{
    None,
    Preview,
    Print,
    Email
}
