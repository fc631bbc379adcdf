/*
 * Extends IParsedElement with a settable profile contour, corner points and a list of ICut
 * objects, the same cut type that the cut parsers return.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers
{
    public interface IParsedSheat : IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }
        BoundaryPointsByFrame CornerPoints { get; set; }
        List<ICut> Cuts { get; set; }
    }
}
