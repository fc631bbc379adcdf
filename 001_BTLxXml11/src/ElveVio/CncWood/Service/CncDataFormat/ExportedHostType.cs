/*
 * Kinds of host, handed to the file name and folder provider.
 */
namespace ElveVio.CncWood.Service.CncDataFormat
{
    public enum ExportedHostType { Wall, Floor, Roof, Truss }
}
