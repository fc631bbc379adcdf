// Stands in for the namespace Ac.Mui.Forms (vendor library): callers import it but use nothing from it.
namespace Ac.Mui.Forms
{
    internal static class NamespaceAnchor { }
}
