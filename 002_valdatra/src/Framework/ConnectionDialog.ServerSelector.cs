/// <summary>
/// Vyber SQL serveru v dialogu pripojeni pres ServerSelector (rf.cs) a SqlServerSelectForm.
/// </summary>
internal sealed partial class ConnectionDialog
{
    partial void SelectServer(ref string serverName)
    {
        using (ServerSelector selector = new ServerSelector(BaseObject.BaseApplication))
        {
            if (selector.SelectServer())
                serverName = selector.SelectedSQLServer;
        }
    }
}
