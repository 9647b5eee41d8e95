// Stand-in for FlexCel (not served by any registry here): only the members that the program calls.
namespace FlexCel.Core
{
    /// <summary>How one column of a text file is read into cells.</summary>
    public enum ColumnImportType
    {
        /// <summary>A number where the text reads as one, else text.</summary>
        General,
        /// <summary>The text as it stands.</summary>
        Text
    }
}
