using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Forms.RP
{
	// A tab of the framing-configuration tree: the rules of one kind of member (StudsType) in a group.
	public interface IRuleParameterExtendedProvider
	{
		string TAG { get; }
		string DisplayName { get; set; }
		string GroupName { get; }
		StudType StudsType { get; }
	}
}
