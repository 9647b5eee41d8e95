// Stand-in for FlexCel (not served by any registry here): only the members that the program calls.
namespace FlexCel.Core
{
    /// <summary>File formats that <see cref="FlexCel.XlsAdapter.XlsFile"/> opens on request.</summary>
    public enum TFileFormats
    {
        /// <summary>Delimited text (CSV, clipboard text).</summary>
        Text
    }
}
