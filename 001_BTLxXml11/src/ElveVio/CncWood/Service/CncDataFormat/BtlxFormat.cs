/*
 * Turns parsed frames into BTLx 1.1 documents and writes them as XML files.
 * FormatDataForPersistance builds one document per frame, skips frames that yield no parts and
 * queues each document under a unique file name; PersistData must run afterwards to write the
 * queue into the folders the provider resolves. Each non-virtual layer adds its beams and sheets
 * as parts, plus a layer composite that references them when one can be built; the frame's
 * composite element then references that layer. One cuts manager is shared by every part this
 * instance builds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using BTLxXml;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces;
using ElveVio.CncWood.Service.CncDataFormat.BtlxParsers;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.Revit.Extentions.Common;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Utilities;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    /// <summary>BTLx 1.1: one document per frame; its members and sheets are the parts, its layers and the frame the composites.</summary>
    public class BtlxFormat : ICncFormat
    {
        /// <summary>
        /// Resolves file names and output folders from a frame's configuration; it is used both
        /// when queuing and when writing.
        /// </summary>
        private readonly FileNameAndFolderCachedProvider _fileNameAndFolderCachedProvider;
        private readonly BtlxCutsManager _cutsManager;

        public BtlxFormat(DocumentContainer docH, FileNameAndFolderCachedProvider fileNameAndFolderCachedProvider)
        {
            DocH = docH;
            _fileNameAndFolderCachedProvider = fileNameAndFolderCachedProvider;
            _cutsManager = new BtlxCutsManager(docH);
        }

        public DocumentContainer DocH { get; set; }

        /// <summary>File name and document of each frame, filled by FormatDataForPersistance.</summary>
        public List<Tuple<string, BTLx>> JobsForPersistance { get; } = new List<Tuple<string, BTLx>>();

        /// <summary>
        /// Appends to JobsForPersistance without clearing it, so repeated calls accumulate; the
        /// result is true if the queue holds any job, including jobs from earlier calls.
        /// </summary>
        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            foreach (var frame in parsedFrames)
            {
                var btlx = CreateDocument(frame);
                if (!btlx.Project.Parts.Part.Any())
                    continue;
                // The name is generated from the frame's own configuration for that single frame,
                // then made unique by the provider.
                var fileName = _fileNameAndFolderCachedProvider.UniqueFileName(_fileNameAndFolderCachedProvider.Provide(frame.Frame.FrameAnalyzerConfig).FileNameProvider.GenerateFileName(new List<IParsedHost> { frame }));
                JobsForPersistance.Add(Tuple.Create(fileName, btlx));
            }
            return JobsForPersistance.Any();
        }

        private BTLx CreateDocument(IParsedHost frame)
        {
            var config = frame.Frame.FrameAnalyzerConfig;
            var btlx = new BTLx
            {
                Version = BTLxVersion.Item11,
                Language = "en",
                ParsedFrame = frame,
                FileHistory = new BTLxFileHistory { InitialExportProgram = new ProgramInfoType { ProgramName = "ElveVio", UserName = DocH.UiApp?.Application?.Username } },
                Project = new ProjectType { Name = config.ExportConfig.ProjectNameValue, Parts = new ProjectTypeParts(), Composites = new ProjectTypeComposites() }
            };
            var element = new FrameComopositionProvider(DocH, config).Provide(frame);
            var layerProvider = new CompositionLayerProvider(DocH, config);
            var referenceProvider = new PartAsLayerReferenceProvider(DocH, new PointByFrameBoundigPlanesProviderBTLx(DocH));
            // Virtual layers, by either flag, contribute neither parts nor composites.
            foreach (var layer in frame.ParsedLayers.Where(l => !l.IsVirtual && !l.IsVirtualByCompoundLayerStructureInfo))
            {
                var parts = CreateLayerParts(frame, layer);
                btlx.Project.Parts.Part.AddRange(parts);
                // A composite layer is requested only when there are parts; parts of a layer that
                // gets none stay in the document but no composite references them.
                var compositeLayer = parts.Any() ? layerProvider.Provide(new CompositionLayerProviderArgs(frame, layer)) : null;
                if (compositeLayer == null) // no parts, or the layer lacks its compound layer
                    continue;
                foreach (var part in parts)
                    compositeLayer.PartRefs.PartRef.AddRange(referenceProvider.Provide(new PartAsLayerReferenceProviderArgs(frame, layer, compositeLayer, part)));
                btlx.Project.Composites.CompositeLayer.Add(compositeLayer);
                // The layer's first transformation supplies the guid and position by which the
                // frame composite references it, so a composite layer needs at least one
                // transformation.
                var layerPosition = compositeLayer.Transformations.Transformation[0];
                // Without a frame composite the layer is still added, just not referenced.
                element?.LayerRefs.LayerRef.Add(new ReferenceType { GUID = layerPosition.GUID, Position = layerPosition.Position });
            }
            if (element != null)
                btlx.Project.Composites.CompositeElement.Add(element);
            return btlx;
        }

        /// <summary>Members of the layer's framing and its sheets (panels, CLT) as parts.</summary>
        private List<PartType> CreateLayerParts(IParsedHost frame, IParsedLayer layer)
        {
            var beamProvider = new BeamAsBtlxPartProvider(DocH, _cutsManager);
            var sheetProvider = new SheatingAsPartProvider(DocH, _cutsManager);
            // Beams come from a framing layer, a combined layer's framing or a CLT layer; other
            // layer types give none.
            var beams = (layer as ParsedLayerFrame ?? (layer as ParsedLayerCombined)?.Framings)?.ParsedBeams ?? (layer as ParsedLayerCLT)?.ParsedBeams;
            // Sheets likewise come from a paneling layer, a combined layer's panels or a CLT
            // layer.
            var sheets = (layer as ParsedLayerPaneling ?? (layer as ParsedLayerCombined)?.Panels)?.Sheets ?? (layer as ParsedLayerCLT)?.Sheets;
            // Sheets the provider rejects with null are dropped; beams are not filtered.
            var sheetParts = (sheets ?? new List<IParsedSheat>()).Select(s => sheetProvider.Provide(new SheatingAsPartProviderArgs(frame, layer, s))).Where(p => p != null).ToList();
            // Each sheet's member role comes from the designation of the layer's first sub-layer.
            sheetParts.ForEach(p => p.MemberRole = HelperUtils.DefineComponentType(layer.Layers[0].LayerDesignation));
            // Beam parts come first, then sheet parts.
            return (beams ?? new List<IParsedBeamWithCuts>()).Select(b => beamProvider.Provide(new BeamAsPartProviderArgs(frame, layer, b))).Concat(sheetParts).ToList();
        }

        public bool PersistData()
        {
            bool savedAtLeastOne = false;
            Logger.Init(false, false, false);
            foreach (var job in JobsForPersistance)
            {
                string folderPath = _fileNameAndFolderCachedProvider.Provide(job.Item2.ParsedFrame.Frame.FrameAnalyzerConfig).FolderCreator.Create();
                // A blank folder skips the job silently; a missing folder hides the progress
                // display, shows a warning and skips the job.
                if (string.IsNullOrWhiteSpace(folderPath))
                    continue;
                if (!Directory.Exists(folderPath))
                {
                    ProgressUtilities.Hide(false);
                    System.Windows.Forms.MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageCustomFolderNotFoundRunConfig"), folderPath), Ac.Mui.Localization.GetString("commandExportToCnc"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    continue;
                }
                // The file name is made valid before the join, and a path that fails the length
                // check is skipped.
                var path = Path.Combine(folderPath, job.Item1.FixFileNameValid());
                if (!InputOutputUtilities.CheckFilePathLength(path, true))
                    continue;
                Serializer.SerializeXml(job.Item2, path);
                // A save counts only if the file exists afterwards, and only then is the path
                // logged.
                if (InputOutputUtilities.FileExists(path))
                {
                    savedAtLeastOne = true;
                    Logger.WriteLine(path);
                }
            }
            // False when no file was written, including when the queue is empty.
            return savedAtLeastOne;
        }

        /// <summary>
        /// BTLx reference side of a member side: 1 back (opposite the fence), 2 bottom (table), 3 front (fence), 4 top;
        /// 5 the start face (Right: lengths are measured from it), 6 the end face. opposite: the side across the member.
        /// </summary>
        public static uint GetRederenceSide(CutPosition position, bool opposite = false)
        {
            uint side;
            switch (position)
            {
                case CutPosition.BottomMin: side = 1; break;
                case CutPosition.FenceSide: side = 3; break;
                case CutPosition.TopSide: side = 4; break;
                case CutPosition.Right: side = 5; break;
                case CutPosition.Left: side = 6; break;
                // Any position not listed above maps to 2.
                default: side = 2; break;
            }
            if (!opposite)
                return side;
            // The end faces swap through 11 - side (5 and 6); the long sides map through (side +
            // 1) % 4 + 1, so 1→3, 2→4, 3→1 and 4→2.
            return side > 4 ? 11 - side : (side + 1) % 4 + 1;
        }

        /// <summary>
        /// Walls map to wall, floors and ceilings to ceiling and roofs to roof; any other element
        /// gets StoreyType.Item.
        /// </summary>
        public static StoreyType DefineElementStoreyType(Element host)
        {
            if (host is Wall)
                return StoreyType.wall;
            if (host is Floor || host is Ceiling)
                return StoreyType.ceiling;
            if (host is RoofBase)
                return StoreyType.roof;
            return StoreyType.Item;
        }
    }
}
