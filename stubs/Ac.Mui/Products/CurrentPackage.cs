// Stands in for Ac.Products.CurrentPackage (vendor library): the installed product package.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ac.Products
{
    public static class CurrentPackage
    {
        // The product is the assembly that asks (ElveVio).
        public static PackageComponent Component
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var name = Assembly.GetCallingAssembly().GetName();
                return new PackageComponent(name.Name, name.Version.ToString());
            }
        }
    }
}
