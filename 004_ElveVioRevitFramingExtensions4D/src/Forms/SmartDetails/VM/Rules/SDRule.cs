using ElveVio.Revit.InsertExtensions.Model;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules
{
    /// <summary>A smart-details layout rule: how details are laid out along the host.</summary>
    public class SDRule
    {
        public XAxisSettings XAxis { get; set; }
    }
}
