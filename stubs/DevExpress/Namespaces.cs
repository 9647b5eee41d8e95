// Stand-in for DevExpress (not served by any registry), written from the program's callers.
// The program's files name these namespaces in using directives without using a type from them;
// one internal marker type per namespace lets those directives resolve.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Filtering.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Linq.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.LookAndFeel { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Exceptions { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Generators { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.DB.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Logger { internal static class NamespaceMarker { } }
namespace DevExpress.Xpo.Metadata { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Calendar { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Selection { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Base.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.Customization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal static class NamespaceMarker { } }
namespace DevExpress.XtraLayout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrintingLinks { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMarker { } }
