using BTLxXml;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.Btlx.DTOs
{
    /// <summary>A layout mark on a member: its position lines and its text label (either may be null).</summary>
    public class MarkingAndPositionLines
    {
        public MarkingAndPositionLines(MarkingType positionLines, TextType mark = null, MarkingInfo mi = null)
        {
            PositionLines = positionLines;
            Mark = mark;
            Mi = mi;
        }

        public MarkingType PositionLines { get; }
        public TextType Mark { get; private set; }
        public MarkingInfo Mi { get; }
        /// <summary>The label was turned to stand clear of an overlapping one.</summary>
        public bool TextMoved { get; set; }

        public void SetMarTextType(TextType mark) => Mark = mark;
    }
}
