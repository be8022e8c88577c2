// Stand-in for the VSTO namespaces Microsoft.Office.Tools.Excel and Microsoft.Office.Tools.Word (the Office add-in
// runtime, which cannot be had here). The add-ins only import them; no member is used, so each holds one empty type.
namespace Microsoft.Office.Tools.Excel
{
    internal static class NamespaceAnchor { }
}

namespace Microsoft.Office.Tools.Word
{
    internal static class NamespaceAnchor { }
}
