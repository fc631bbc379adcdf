/*
 * Wraps one analysed layer, passing its planes, members and parsed layer straight through, and
 * collects the machine operations, blocked-area loops and siding trims built for it. These
 * collections start empty with the object and are filled by other code; SheetingLayersTrimmer, for
 * one, appends its saw paths to Operations.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // A layer of a WUP frame: the analysed layer (members, nailing lines) and its machine operations.
    public class HostLayer
    {
        public HostLayer(LayerM layer)
        {
            Layer = layer;
        }

        public LayerM Layer { get; }
        public IParsedLayer ParsedLayer => Layer.ParsedHostLayer;
        /// <summary>
        /// Rebuilt on every read; a sub-layer whose frame list is null adds nothing.
        /// </summary>
        public List<TotalFrame> LayerFramesInfo => ParsedLayer.Layers.SelectMany(x => x.LayerTotalFrames ?? new List<TotalFrame>()).ToList();
        public Plane PE => Layer.PE;
        public Plane PI => Layer.PI;
        public List<MemberM> Components => Layer.Members;
        public List<List<Curve>> BlockedAreasLoops { get; } = new List<List<Curve>>();
        public SidingTrimingOperations SidingsTrimOperations { get; } = new SidingTrimingOperations();
        public List<ComponentOperation> Operations { get; } = new List<ComponentOperation>();

        public bool IsSidingLayer() => Layer.IsSidingLayer();
    }
}
