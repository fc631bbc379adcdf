/*
 * Material of a board: texts for description, grade, species and size, plus its actual thickness,
 * width and length.
 */
namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    public class Material
    {
        public string Description { get; set; }
        public string Grade { get; set; }
        public string Species { get; set; }
        public string Size { get; set; }
        public double ActualThickness { get; set; }
        public double ActualWidth { get; set; }
        public double ActualLength { get; set; }
    }
}
