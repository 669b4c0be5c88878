// Stands in for the Act! SDK namespaces that the plug-in names in its using lines but takes nothing from
// (the Act! CRM host program is not rebuilt here). Each holds one empty placeholder type so the namespace exists.
namespace Act.Shared.UI { public static class NamespacePlaceholder { } }
namespace Act.UI.Forms { public static class NamespacePlaceholder { } }
namespace Act.UI.Forms.Application { public static class NamespacePlaceholder { } }
namespace Act.UI.Forms.Opportunities { public static class NamespacePlaceholder { } }
namespace Act.UI.Forms.Reports { public static class NamespacePlaceholder { } }
namespace Act.UI.Forms.Layout.Base { public static class NamespacePlaceholder { } }
namespace Act.UI.Services { public static class NamespacePlaceholder { } }
namespace Act.UI.Services.Reporting { public static class NamespacePlaceholder { } }
namespace Act.UI.Core.Utilities.Globalization { public static class NamespacePlaceholder { } }
