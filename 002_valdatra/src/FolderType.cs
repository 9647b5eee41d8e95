public sealed partial class FolderIcons
{
    /// <summary>
    /// Chooses between open and closed folder images.
    /// </summary>
    public enum FolderType
    {
        Open = 0,
        Closed = 1
    }

    /// <summary>
    /// Large or small icon; Large is the zero default.
    /// </summary>
    public enum IconSize
    {
        Large = 0,
        Small = 1
    }
}
