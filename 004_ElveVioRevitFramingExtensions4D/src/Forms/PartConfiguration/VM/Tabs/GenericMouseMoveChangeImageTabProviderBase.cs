/*
 * Builds an image-swapping tab from a tag, caption, image folder and image name passed in, then
 * shows its default images.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class GenericMouseMoveChangeImageTabProviderBase : MouseMoveChangeImageTabBase
  {
    public GenericMouseMoveChangeImageTabProviderBase(
      string tag,
      string displayName,
      string baseImagePath,
      string baseImageName)

    {
      TAG = tag;
      DisplayName = displayName;
      BaseImagePath = baseImagePath;
      BaseImageName = baseImageName;
      SetDefaultImages();
    }
  }
}
