/*
 * Holds display data for one tree node: name, image resource, preview image, tag and a visibility
 * flag that starts true. Properties are plain fields behind getters and setters, with no change
 * notification.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms
{
  public class TreeNodeInfoVM
  {
    private string _displayName;
    private string _resourceImage;
    private string _previewResourceImage;
    public string PreviewResourceImage
    {
      get { return _previewResourceImage; }
      set { _previewResourceImage = value; }
    }
    public bool IsVisible
    {
      get { return _isVisible; }
      set { _isVisible = value; }
    }
    public string DisplayName
    {
      get { return _displayName; }
      set { _displayName = value; }
    }
    public string ResourceImage
    {
      get { return _resourceImage; }
      set { _resourceImage = value; }
    }
    /// <summary>
    /// Visible by default, since the constructor does not set it.
    /// </summary>
    private bool _isVisible = true;
    public string TAG = "";
    public TreeNodeInfoVM(string name, string imageResource,string tag, string previewImageResource)
    {
      _displayName = name;
      _resourceImage = imageResource;
      _previewResourceImage = previewImageResource;
      TAG = tag;
    }
  }
}
