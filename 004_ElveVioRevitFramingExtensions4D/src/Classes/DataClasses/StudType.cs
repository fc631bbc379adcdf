/*
 * Kinds of frame member; TotalFrame.DefineBeamStudType returns only Undefined, Top, Bottom or
 * Regular.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    public enum StudType
    {
        /// <summary>
        /// Undefined comes first, so an unset StudType defaults to it.
        /// </summary>
        Undefined, INVALID, Top, Bottom, Regular, Url, TopStud, BottomStud, VerticalStud, KingStud, TrimmerStud,
        TopTrimmerStud, BottomTrimmerStud, HeaderStud, TopSupportHeaderStud, SillStud, TopCrippleStud, BottomCripleStud,
        NoggingStud, NoggingVertical
    }
}
