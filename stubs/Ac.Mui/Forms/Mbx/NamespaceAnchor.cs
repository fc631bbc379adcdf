// Stands in for the namespace Ac.Mui.Forms.Mbx (vendor library): callers import it but use nothing from it.
namespace Ac.Mui.Forms.Mbx
{
    internal static class NamespaceAnchor { }
}
