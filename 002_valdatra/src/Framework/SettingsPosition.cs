/// <summary>
/// Keys (kod) of the user's settings that SettingsStore keeps under a form's ObjectName (smer).
/// </summary>
internal static class SettingsPosition
{
    /// <summary>How a document is attached (PripojenyDokumentLocationTypeEnum as int).</summary>
    public const string SpPripojDok_JakPripojit = "SpPripojDok_JakPripojit";

    /// <summary>What happens to the attached file (its save action as int).</summary>
    public const string SpPripojDok_CoSeStane = "SpPripojDok_CoSeStane";

    /// <summary>The folder a document was last attached from.</summary>
    public const string SpPripojDok_RecentDir = "SpPripojDok_RecentDir";
}
