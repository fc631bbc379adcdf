// Stands in for the namespace Ac.WpfControls (vendor library): callers import it but use nothing from it.
namespace Ac.WpfControls
{
    internal static class NamespaceAnchor { }
}
