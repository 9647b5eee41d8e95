namespace valdatra
{
    /// <summary>
    /// Fixed values shared by the document item lists.
    /// </summary>
    internal static class ObjStatickaTabulka
    {
        /// <summary>
        /// Put before a decimal format ("0.00") so that amounts show thousands separators.
        /// </summary>
        public const string NumberFormatPrefix = "#,##";
    }
}
