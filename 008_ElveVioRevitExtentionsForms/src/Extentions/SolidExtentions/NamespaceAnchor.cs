namespace ElveVio.Revit.Extentions.Extentions.SolidExtentions
{
    // PadsNailingCutParser.cs imports this namespace and uses nothing from it; this keeps the namespace declared.
    internal static class NamespaceAnchor
    {
    }
}
