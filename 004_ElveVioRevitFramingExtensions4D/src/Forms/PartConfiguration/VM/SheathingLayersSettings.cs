/*
 * Pairs one settings group per sheathing layer; T's parameterless constructor creates both, and
 * UiGroupCaption lets them be captioned.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// One settings group per sheathing layer: the inner and the outer sheathing.
	public class SheathingLayersSettings<T> where T : UiGroupCaption, new()
	{
		/// <summary>
		/// Both layers exist from construction, so InitDisplayAttributes can set them without null
		/// checks.
		/// </summary>
		public T InnerSheathing { get; set; } = new T();
		public T OuterSheathing { get; set; } = new T();

		public void InitDisplayAttributes()
		{
			InnerSheathing.DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
			// The inner layer always uses image "1" and the outer layer "2".
			InnerSheathing.DisplayImage = "1";
			OuterSheathing.DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
			OuterSheathing.DisplayImage = "2";
		}
	}
}
