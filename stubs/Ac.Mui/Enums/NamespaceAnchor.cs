// Stands in for the namespace Ac.Mui.Enums (vendor library): callers import it but use nothing from it.
namespace Ac.Mui.Enums
{
    internal static class NamespaceAnchor { }
}
