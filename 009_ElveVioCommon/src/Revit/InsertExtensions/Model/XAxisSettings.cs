namespace ElveVio.Revit.InsertExtensions.Model
{
    // How details are laid out along a line (feet): kept SideOffset from both ends, at most Spacing apart;
    // FreeEndOffset / SplitEndOffset are the offsets the caller uses at free and split ends.
    public class XAxisSettings
    {
        public double SideOffset { get; set; }
        public double FreeEndOffset { get; set; }
        public double SplitEndOffset { get; set; }
        public double Spacing { get; set; }
    }
}
