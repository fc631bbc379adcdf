using System.Collections.Generic;
using System.Xml.Serialization;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// What is marked on the members of one group and on which side.
	public class CommonNamingRule
	{
		// the sides the screen offers (set by the tree window)
		[XmlIgnore]
		public List<LayoutMarkingSideEnum> MarkLabelSides { get; set; } = new List<LayoutMarkingSideEnum>();

		public bool MarkMembers { get; set; } = true;
		public LayoutMarkingSideEnum MarkingSide { get; set; } = LayoutMarkingSideEnum.TopLeft;
		public bool MarkPositionMembers { get; set; }
		public LayoutMarkingSideEnum MarkPositionSide { get; set; } = LayoutMarkingSideEnum.TopLeft;
		public bool PrintMembersPositions { get; set; }
		// set in the marking tree window (CommonMarkingView)
		public bool PrintDetailPositionLines { get; set; }
		public bool IncludeRotatedPrintElementPosition { get; set; }
		public bool IncludeWithCutEndsPrintElementPosition { get; set; }
		public bool PrintMembersPositionsProjectedToSide { get; set; }
		public LayoutMarkingSideEnum MembersPositionsProjectedToSide { get; set; } = LayoutMarkingSideEnum.TopLeft;
		public bool ProjectMembersLeftSidePositionsToSide { get; set; }
		public LayoutMarkingSideEnum MembersLeftPositionsProjectedToSide { get; set; } = LayoutMarkingSideEnum.FenceSide;
		public bool ProjectMembersRightSidePositionsToSide { get; set; }
		public LayoutMarkingSideEnum MembersRightPositionsProjectedToSide { get; set; } = LayoutMarkingSideEnum.FenceSide;
		public bool PrintSidePositionArrows { get; set; }
		public bool MoveOverlappingPositionMarks { get; set; }
	}
}
