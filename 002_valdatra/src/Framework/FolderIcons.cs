using System.Drawing;

public sealed partial class FolderIcons
{
    /// <summary>
    /// The icon the system associates with the file, at the size asked for (Small: 16x16, Large: 32x32).
    /// Returns null when the file has no icon. The shell's link overlay is not drawn.
    /// </summary>
    public static Icon GetFileIcon(string fileName, IconSize size, bool linkOverlay)
    {
        using (Icon icon = Icon.ExtractAssociatedIcon(fileName))
        {
            if (icon == null)
                return null;
            int side = size == IconSize.Small ? 16 : 32;
            return new Icon(icon, side, side);
        }
    }
}
