/*
 * Bindable flags for note underlines on each side and for joining dimension corners; every setter
 * passes its own backing field to the base SetProperty.
 */
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Underlines drawn around a dimension note, and joining of dimension corners.
	public class NotePositioningSettings : BindableBase
	{
		private bool _putNoteUnderlines, _top, _bottom, _left, _right, _joinDimensionCorners;

		/// <summary>
		/// The four side flags below are stored apart from this one, and nothing here makes them
		/// depend on it.
		/// </summary>
		public bool PutNoteUnderlines { get { return _putNoteUnderlines; } set { SetProperty(ref _putNoteUnderlines, value); } }
		public bool NoteUnderlineTop { get { return _top; } set { SetProperty(ref _top, value); } }
		public bool NoteUnderlineBottom { get { return _bottom; } set { SetProperty(ref _bottom, value); } }
		public bool NoteUnderlineLeft { get { return _left; } set { SetProperty(ref _left, value); } }
		public bool NoteUnderlineRight { get { return _right; } set { SetProperty(ref _right, value); } }
		public bool JoinDimensionCorners { get { return _joinDimensionCorners; } set { SetProperty(ref _joinDimensionCorners, value); } }
	}
}
