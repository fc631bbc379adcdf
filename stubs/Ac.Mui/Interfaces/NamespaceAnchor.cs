// Stands in for the namespace Ac.Mui.Interfaces (vendor library): callers import it but use nothing from it.
namespace Ac.Mui.Interfaces
{
    internal static class NamespaceAnchor { }
}
