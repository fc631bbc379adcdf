/*
 * Contract for building a member's bounding planes from its faces, aligned to the given side
 * directions.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IBoundingPlanesParser
    {
        BoundingPlanes Parse(List<FaceInfo> faces, PositionVectors pv);
    }
}
