/*
 * Each i-numbered property of Resource returns a fixed text equal to its own name, built with
 * nameof, so every read gives the same value and no resource file or culture is consulted. The
 * text is fixed when the code is built, so renaming a property also changes the text it returns,
 * and any code that compares or stores that text then sees the new name.
 */
namespace erpexchange {

    /// <summary>
    /// Stand-in for the hidden resource strings (the rest of this class is in Resource.Designer.cs):
    /// each member returns its own name as text; nothing is decoded.
    /// </summary>
    internal sealed partial class Resource {
        /// <summary>
        /// For example, Resource.i0 returns "i0" and Resource.i10 returns "i10"; the getters do
        /// nothing with the number in a name except return it as part of the text.
        /// </summary>
        internal static string i0 { get { return nameof(i0); } }
        internal static string i1 { get { return nameof(i1); } }
        internal static string i2 { get { return nameof(i2); } }
        internal static string i4 { get { return nameof(i4); } }
        internal static string i8 { get { return nameof(i8); } }
        internal static string i10 { get { return nameof(i10); } }
        internal static string i11 { get { return nameof(i11); } }
        internal static string i13 { get { return nameof(i13); } }
        internal static string i14 { get { return nameof(i14); } }
        internal static string i15 { get { return nameof(i15); } }
        internal static string i16 { get { return nameof(i16); } }
        internal static string i17 { get { return nameof(i17); } }
        internal static string i18 { get { return nameof(i18); } }
        internal static string i19 { get { return nameof(i19); } }
        internal static string i20 { get { return nameof(i20); } }
        internal static string i21 { get { return nameof(i21); } }
        internal static string i22 { get { return nameof(i22); } }
        internal static string i23 { get { return nameof(i23); } }
        internal static string i24 { get { return nameof(i24); } }
        internal static string i25 { get { return nameof(i25); } }
        internal static string i26 { get { return nameof(i26); } }
        internal static string i27 { get { return nameof(i27); } }
        internal static string i28 { get { return nameof(i28); } }
        /// <summary>
        /// The numbers in these names skip values, for example i28 is followed by i30, so a caller
        /// cannot build a name from a running counter and expect a matching member here.
        /// </summary>
        internal static string i30 { get { return nameof(i30); } }
        internal static string i33 { get { return nameof(i33); } }
        internal static string i54 { get { return nameof(i54); } }
        internal static string i57 { get { return nameof(i57); } }
        internal static string i58 { get { return nameof(i58); } }
        internal static string i59 { get { return nameof(i59); } }
        internal static string i60 { get { return nameof(i60); } }
        internal static string i61 { get { return nameof(i61); } }
        internal static string i62 { get { return nameof(i62); } }
        internal static string i63 { get { return nameof(i63); } }
        internal static string i64 { get { return nameof(i64); } }
        internal static string i65 { get { return nameof(i65); } }
        internal static string i66 { get { return nameof(i66); } }
        internal static string i67 { get { return nameof(i67); } }
        internal static string i68 { get { return nameof(i68); } }
        internal static string i69 { get { return nameof(i69); } }
        internal static string i70 { get { return nameof(i70); } }
        internal static string i71 { get { return nameof(i71); } }
        internal static string i72 { get { return nameof(i72); } }
        internal static string i73 { get { return nameof(i73); } }
        internal static string i74 { get { return nameof(i74); } }
        internal static string i75 { get { return nameof(i75); } }
        internal static string i76 { get { return nameof(i76); } }
        internal static string i77 { get { return nameof(i77); } }
        internal static string i78 { get { return nameof(i78); } }
        internal static string i79 { get { return nameof(i79); } }
        internal static string i80 { get { return nameof(i80); } }
        internal static string i81 { get { return nameof(i81); } }
        internal static string i82 { get { return nameof(i82); } }
        internal static string i83 { get { return nameof(i83); } }
        internal static string i84 { get { return nameof(i84); } }
        internal static string i85 { get { return nameof(i85); } }
        internal static string i86 { get { return nameof(i86); } }
        internal static string i87 { get { return nameof(i87); } }
        internal static string i88 { get { return nameof(i88); } }
        internal static string i89 { get { return nameof(i89); } }
        internal static string i90 { get { return nameof(i90); } }
        internal static string i91 { get { return nameof(i91); } }
        internal static string i92 { get { return nameof(i92); } }
        internal static string i93 { get { return nameof(i93); } }
        internal static string i94 { get { return nameof(i94); } }
        /// <summary>
        /// A new member follows the pattern only if its getter returns nameof of that same member;
        /// returning another member's name would make two properties return the same text.
        /// </summary>
        internal static string i95 { get { return nameof(i95); } }
    }
}
