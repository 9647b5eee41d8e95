// Stand-in for FlexCel (not served by any registry here). The program's files import these
// namespaces (report, render and PDF parts of the renderer) but use no type from them; one empty
// type in each keeps the namespace known to the compiler.
namespace FlexCel.Report { internal static class NamespaceMarker { } }
namespace FlexCel.Render { internal static class NamespaceMarker { } }
namespace FlexCel.Pdf { internal static class NamespaceMarker { } }
