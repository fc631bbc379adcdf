/*
 * A mutable data holder for one member of a layer. It ties the member to its parent layer and
 * records its type, sizes and corner points, along with the element, parser or sheet it was read
 * from.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // A member of a layer for the WUP export: a frame member (beam parser), a sheet (part) or a sill.
    public class MemberM
    {
        private IParsedElement _parsedElement;

        public DocumentContainer DocHolder { get; set; }
        /// <summary>
        /// An explicitly set parsed element wins; otherwise the beam parser's parsed beam is used,
        /// and the result is null when neither is set.
        /// </summary>
        public IParsedElement ParsedElement { get => _parsedElement ?? MemberGeometryParser?.ParsedBeam; set => _parsedElement = value; }
        public LayerM ParentLayer { get; set; }
        public ComponentType MemberType { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public BoundaryPointsByFrame CornerPoints { get; set; }
        public IParsedBeamWithCuts MemberGeometryParser { get; set; }
        /// <summary>
        /// A non-null PartE makes Wup write the member as a PL line instead of ST, and Wup uses
        /// this element when ParsedElement is null.
        /// </summary>
        public Element PartE { get; set; }
        public ParsedLayerPaneling ParserLayer { get; set; }
        public IParsedSheat ParsedSheat { get; set; }
        public int MaterialIndex { get; set; }
        public List<PositionMarking> StudMarkings { get; set; }
    }
}
