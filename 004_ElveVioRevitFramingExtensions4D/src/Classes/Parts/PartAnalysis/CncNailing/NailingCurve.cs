/*
 * Pairs a curve with its nailing spacing type. The type defaults to interior spacing, but the only
 * constructor always overwrites that default.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing
{
    public class NailingCurve
    {
        public Curve C { get; set; }

        public NailingLineOffsetType NailingSpacingType { get; set; }
            = NailingLineOffsetType.NailingSpacingInterior;

        public NailingCurve(Curve nailsCurve, NailingLineOffsetType nailingSpacingType)
        {
            C = nailsCurve;
            NailingSpacingType = nailingSpacingType;
        }
    }
}
