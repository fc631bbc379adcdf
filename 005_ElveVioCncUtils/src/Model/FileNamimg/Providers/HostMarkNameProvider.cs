using Autodesk.Revit.DB;

namespace ElveVio.CncUtils.Model.FileNamimg.Providers
{
    /// <summary>A frame's name: its Mark, else its element id.</summary>
    public class HostMarkNameProvider : INameProvider<Element>
    {
        public string Provide(Element item)
        {
            var mark = item.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString();
            return string.IsNullOrWhiteSpace(mark) ? item.Id.IntegerValue.ToString() : mark;
        }
    }
}
