using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    public static class BeamCreator
    {
        // the beam centred across its line ("y Justification" = Center) with the given z justification
        public static void SetCenterParameters(FamilyInstance beam, ZJustification zJustification)
        {
            beam.LookupParameter("y Justification")?.Set(1);
            beam.LookupParameter("z Justification")?.Set((int)zJustification);
        }
    }
}
