// Stands in for the component of Ac.Products.CurrentPackage (vendor library).
namespace Ac.Products
{
    public class PackageComponent
    {
        public PackageComponent(string displayName, string displayVersion)
        {
            DisplayName = displayName;
            DisplayVersion = displayVersion;
        }

        public string DisplayName { get; }

        public string DisplayVersion { get; }
    }
}
