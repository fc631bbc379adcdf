using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// Sheathing at a wall corner (L or V) or at a T connection: one PartConnectionSettings per sheathing side and corner side.
	public class CornerConnectionSettings
	{
		public PartConnectionSettings OuterCornerInnerSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings OuterCornerOuterSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings InnerCornerInnerSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings InnerCornerOuterSheatingSettings { get; set; } = new PartConnectionSettings();
		// T connection: the connected wall's first and second layer
		public PartConnectionSettings LConnectionFirstLayerSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings LConnectionSecondLayerSettings { get; set; } = new PartConnectionSettings();

		// captions and hover images; a V corner's images are "V1".."V4", an L corner's "L1".."L4"
		public void InitDisplayAttributes(bool isVConnection)
		{
			string prefix = isVConnection ? "V" : "L";
			Init(OuterCornerInnerSheatingSettings, "globalCaptionOuterInnerSheating", prefix + "1");
			Init(InnerCornerInnerSheatingSettings, "globalCaptionInnerInnerSheating", prefix + "2");
			Init(OuterCornerOuterSheatingSettings, "globalCaptionOuterOutterSheating", prefix + "3");
			Init(InnerCornerOuterSheatingSettings, "globalCaptionInnerOuterSheating", prefix + "4");
		}

		internal static void Init(PartConnectionSettings settings, string captionKey, string image)
		{
			settings.DisplayName = FramingLocalizationUtils.GetString(captionKey);
			settings.DisplayImage = image;
		}
	}
}
