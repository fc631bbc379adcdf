namespace ElveVio.Repository.Configuration.Interfaces
{
	// ModifySingePartOrSheathingConfigurationVmRepository.cs imports this namespace and uses nothing from it; this keeps the namespace declared.
	internal static class NamespaceAnchor
	{
	}
}
