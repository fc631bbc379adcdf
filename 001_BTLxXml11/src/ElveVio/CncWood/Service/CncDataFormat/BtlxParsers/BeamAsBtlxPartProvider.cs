/*
 * Turns one parsed framing member of a layer into a BTLx PartType. It reads the member's role,
 * corner points and sizes, places the part with a single reference transformation in frame
 * coordinates, and then fills its processings. Cuts go one at a time to the shared
 * BtlxCutsManager, ordered by their distance from the member's start. Position markings are added
 * only when the frame's configuration has a marking setting, and label markings always come last.
 * Points and sizes pass through the current project document's rounded millimetre conversion,
 * while direction vectors keep their raw components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BTLxXml;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.AlongSideCutParsers;
using ElveVio.Revit.UnitUtilities;

namespace ElveVio.CncWood.Service.CncDataFormat.BtlxParsers
{
    /// <summary>A framing member as a BTLx part: sizes, place in the frame, role, and its cuts and markings as processings.</summary>
    public class BeamAsBtlxPartProvider : IBeamAsPartProvider<PartType>
    {
        private readonly DocumentContainer _docH;
        private readonly BtlxCutsManager _cutsManager;

        public BeamAsBtlxPartProvider(DocumentContainer docH, BtlxCutsManager cutsManager)
        {
            _docH = docH;
            _cutsManager = cutsManager;
        }

        public PartType Provide(BeamAsPartProviderArgs item)
        {
            var frame = item.Frame;
            var beam = item.Beam.ParsedBeam;
            var doc = _docH.CurrentProjectDocument;
            // The role is decided against every frame of every layer in the composition, flattened
            // into one list, and the same role is reused by the marking and label steps below.
            var role = HelperUtils.DefineComponentType(beam, frame.Frame.HostElement, item.Layer.Layers.SelectMany(x => x.LayerTotalFrames).ToList(), frame.FrameVectors, false);
            var corners = beam.CornerPoints();
            // UID and SingleMemberNumber both come from the same integer number-or-id, cast to
            // uint for the latter; a new upper-case braced GUID is made on every call, so the
            // reference id differs between exports.
            var part = new PartType
            {
                ParsedBeam = item.Beam,
                MemberRole = role,
                CornerPoints = corners,
                UID = beam.BeamCNCPartNumberOrIdInteger(),
                ElementNumber = beam.BeamCNCPartNumberOrId(),
                SingleMemberNumber = (uint)beam.BeamCNCPartNumberOrIdInteger(),
                Designation = beam.BeamCNCPartNameOrId(),
                Layer = item.Layer.LayerIndex,
                StoreyType = BtlxFormat.DefineElementStoreyType(frame.Frame.HostElement),
                TimberGrade = beam.E.GetParameterValueString("FM Wood Grade"),
                Length = beam.L_by_Solids.ConvertToMillimetersFromApiWithRounding(doc),
                Width = beam.W_by_Solids.ConvertToMillimetersFromApiWithRounding(doc),
                Height = beam.H_by_Solids.ConvertToMillimetersFromApiWithRounding(doc),
                ProcessingQuality = ProcessingQualityType.automatic,
                ProcessingQualitySpecified = true,
                Transformations = new ComponentTypeTransformations(),
                Processings = new ComponentTypeProcessings()
            };
            // placed as its PartRef in the layer: origin at its bottom left corner in the frame, x along its length
            part.Transformations.Transformation.Add(new ReferenceType
            {
                GUID = "{" + Guid.NewGuid().ToString().ToUpper() + "}",
                Position = new CoordinateSystemType
                {
                    ReferencePoint = Coordinate(corners.BLPbyFrameBP, true),
                    XVector = Coordinate(frame.RotationToXYZTransform.OfVector(beam.BP.Right.Normal).Normalize(), false),
                    YVector = Coordinate(frame.RotationToXYZTransform.OfVector(beam.BP.FenceSide.Normal).Normalize(), false)
                }
            });

            // Grouping runs before Cuts is read, so the loop sees the cut list as
            // GroupAlongSideCuts leaves it.
            item.Beam.GroupAlongSideCuts();
            foreach (var cut in item.Beam.Cuts.OrderBy(x => x.DistanceFromStart1))
            {
                var processing = _cutsManager.CalculateCut(frame, beam, cut);
                // A cut the manager returns as null has no BTLx processing and is left out of the
                // part, while the remaining cuts are still added.
                if (processing == null)
                    continue;
                // Each kept processing carries the cut it came from in ProcessedCut.
                processing.ProcessedCut = cut;
                part.Processings.Items.Add(processing);
            }
            if (frame.Frame.FrameAnalyzerConfig.MarkingConfig != null)
            {
                // Each marking gives up to two processings, its position lines and its mark; a
                // null in either is dropped, so a marking with neither adds nothing.
                foreach (var marking in _cutsManager.AddPositionMarkings(item.Beam, frame, role).Concat(_cutsManager.AddDetailsPositionMarkings(item.Beam, frame)))
                    part.Processings.Items.AddRange(new ProcessingBaseType[] { marking.PositionLines, marking.Mark }.Where(p => p != null));
            }
            // A null label result is replaced by an empty list, so the part is still returned with
            // its cuts and markings.
            part.Processings.Items.AddRange(_cutsManager.CreateBeamLabelMarking(beam, role, frame) ?? new List<TextType>());
            return part;
        }

        /// <summary>
        /// Points are converted to rounded millimetres; with toMillimeters false the components are
        /// copied as they are, which is how the normalized X and Y direction vectors are written.
        /// </summary>
        private CoordinateType Coordinate(XYZ p, bool toMillimeters)
        {
            var doc = _docH.CurrentProjectDocument;
            return toMillimeters
                ? new CoordinateType { X = p.X.ConvertToMillimetersFromApiWithRounding(doc), Y = p.Y.ConvertToMillimetersFromApiWithRounding(doc), Z = p.Z.ConvertToMillimetersFromApiWithRounding(doc) }
                : new CoordinateType { X = p.X, Y = p.Y, Z = p.Z };
        }
    }
}
