namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel
{
    // A framing type as a configuration stores it: its id in the project it was saved in, its names and section (feet).
    public class CommonTypeInfoBase
    {
        public int Id { get; set; } = -1;
        public string FamilyName { get; set; }
        public string Name { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }
}
