/*
 * Kind of layers exported: framing members or CLT panels.
 */
namespace ElveVio.CncWood.ExporterConfiguration
{
    public enum ExporteLayersType { Framing, CLTPanel }
}
