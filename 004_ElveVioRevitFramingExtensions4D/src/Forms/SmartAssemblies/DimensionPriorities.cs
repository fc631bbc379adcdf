using System.Collections.Generic;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// The order of the dimension chains, and the note settings.
	public class DimensionPriorities
	{
		public List<DimensionPriorityItem> Priority { get; set; } = new List<DimensionPriorityItem>();
		public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
	}
}
