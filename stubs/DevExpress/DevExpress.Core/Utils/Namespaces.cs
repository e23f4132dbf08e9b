// Stand-in for DevExpress (no registry serves it), written from the project's callers.
// Namespaces the callers import without using any of their names.
namespace DevExpress.Data.Helpers { internal static partial class NamespaceMarker { } }
namespace DevExpress.Data.Utils { internal static partial class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Native { internal static partial class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Shape.Native { internal static partial class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model { internal static partial class NamespaceMarker { } }
namespace DevExpress.Printing.ExportHelpers { internal static partial class NamespaceMarker { } }
namespace DevExpress.Export { internal static partial class NamespaceMarker { } }
namespace DevExpress.ClipboardSource.SpreadsheetML { internal static partial class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model.Markup { internal static partial class NamespaceMarker { } }
