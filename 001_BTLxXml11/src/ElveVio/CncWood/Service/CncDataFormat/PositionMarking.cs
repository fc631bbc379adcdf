using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // A member's position marked on a plate.
    public class PositionMarking
    {
        public MemberM MarkedMember { get; set; }
        public MarkingInfo Marking { get; set; }
    }
}
