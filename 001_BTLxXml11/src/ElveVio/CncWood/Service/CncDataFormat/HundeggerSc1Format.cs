/*
 * Turns parsed framing hosts into CNC job objects, one job per output file, and then writes those
 * jobs out as XML. FormatDataForPersistance walks the non-virtual framing layers of each host and
 * builds a part per beam through CreatePart, which maps every parsed cut to a machining operation
 * through the Create helpers and adds end saw cuts, labels and position markings. Parts are split
 * off by details and by a separate-files parameter, merged into quantities by
 * AgregatePartsForQuantity with PartsAreSame, and reordered. They are then wrapped in jobs and
 * queued together with their file name and configuration. PersistData must run afterwards on the
 * same instance; it serializes each queued job into the folder that the cached provider creates.
 * The _partId counter is state shared between the formatter, which resets it per batch, and
 * CreatePart, which advances it.
 */
using Ac.Products;
using Autodesk.Revit.DB;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.Common.Grouping;
using ElveVio.Common.Ordering.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.ElementUtils;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.Cuts;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.AlongSideCutParsers;
using ElveVio.Revit.Extentions.Common;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using HundeggerScValueObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    /// <summary>
    /// Implements the two-step CNC format contract. FormatDataForPersistance only fills the
    /// in-memory job queue, and nothing reaches disk until PersistData is called on the same
    /// instance.
    /// </summary>
    public class HundeggerSc1Format : ICncFormat
    {
        #region Props/fields
        /// <summary>
        /// Supplies two things. The application user name of the active UI document becomes the
        /// operator of each job. The current project document is the one that every unit conversion
        /// in this class is done against.
        /// </summary>
        public DocumentContainer DocH { get; set; }
        /// <summary>
        /// Queue shared by the two phases. FormatDataForPersistance appends (file name,
        /// configuration, job) entries and PersistData reads them in order. The configuration
        /// travels with each job because the output folder is resolved from it again at save time.
        /// A job is therefore saved with the folder settings of the frame or group that produced
        /// it.
        /// </summary>
        private List<Tuple<string, FrameAnalyzerConfiguration, JobType>> JobsForPersistance { get; set; } = new List<Tuple<string, FrameAnalyzerConfiguration, JobType>>();

        #endregion

        #region constructors
        /// <summary>
        /// Running fallback part number for beams that have no CNC part number of their own. It is
        /// set back to 1 at the start of every frame group or single frame, so fallback numbers
        /// restart per batch. For example, three unnumbered beams in one frame become parts 1, 2
        /// and 3.
        /// </summary>
        int _partId = 1;
        /// <summary>
        /// Maps a frame configuration to its file-name provider and its folder creator. It is used
        /// to name files while formatting, and used again in PersistData to obtain the output
        /// folder.
        /// </summary>
        BuisnessLogic.CncDataFormat.Implementations.FileNameAndFolderCachedProvider _fileNameAndFolderCachedProvider;

        /// <summary>
        /// Source of the member ordering strategies. OrderMemebers picks the strategy whose Guid
        /// matches the configuration and otherwise falls back to ordering by element id.
        /// </summary>
        BuisnessLogic.Providers.OrderByParameterInfosProvider _membersOrderingCollectionProvider;

        /// <summary>
        /// Stores the document container and the shared name/folder provider, and builds the
        /// ordering provider once for the standard structural member marking category. Every export
        /// from this instance therefore draws its ordering choices from that one category.
        /// </summary>
        public HundeggerSc1Format(DocumentContainer docH, BuisnessLogic.CncDataFormat.Implementations.FileNameAndFolderCachedProvider fileNameAndFolderCachedProvider)
        {
            DocH = docH;
            _fileNameAndFolderCachedProvider = fileNameAndFolderCachedProvider;

            _membersOrderingCollectionProvider = new BuisnessLogic.Providers.OrderByParameterInfosProvider(docH, Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.MarkingUiCategory.StandardStructuralMember);
        }
        #endregion

        #region methods
        /// <summary>
        /// Builds jobs for every parsed host and appends them to the queue. There are two modes: a
        /// joined mode that merges several frames into shared files, and a per-frame mode that
        /// gives each frame its own files. Returns true when the queue holds at least one job
        /// afterwards, and that count includes jobs left from earlier calls. Any exception abandons
        /// the remaining work and returns false, keeping whatever was already queued.
        /// </summary>
        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            try
            {
                // A null or empty list skips all work, so the result then depends only on jobs
                // queued before this call.
                if (!parsedFrames.IsNullOrEmptyIList())
                {
                    // Joined mode needs two things: a frame asking for JointToOneFile and more
                    // than one frame. A single frame always takes the per-frame path below, even
                    // if joining is switched on for it.
                    if (parsedFrames.Any(x => x.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JointToOneFile) && parsedFrames.Count > 1)
                    {
                        // One frame asking for separation is enough to split the whole input, so
                        // in effect this flag applies to all frames at once.
                        bool separateFramesByValues = parsedFrames.Any(x => x.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.SeparateFramesByFileNameParameter);
                        // The first frame carrying a joined-name parameter other than the default
                        // combined-marks entry wins. The default entry is treated as no parameter
                        // at all. In that case grouping uses host sort marks and file names keep
                        // their generated form.
                        ParameterInfoBase joinedFileNameParameter = parsedFrames.Find(x => x.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JoinedFileNameParameter != null &&
                                                                                           x.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JoinedFileNameParameter.mlCode != "labelDefaultCombinedFrameMarks")?.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JoinedFileNameParameter;

                        // Frames sharing a key go to the same set of files. With separation off,
                        // every frame gets the key "" and a single group results. With separation
                        // on, the key is the parameter value, or the host sort mark when no
                        // parameter was chosen. For example, hosts whose values are A, A and B
                        // give two groups: A with two frames and B with one.
                        var frameGroups = parsedFrames.GroupBy(x =>
                            separateFramesByValues ? (joinedFileNameParameter == null ? x.Frame.HostElement.Get_FMSortMark() : ParameterInfoBase.GetParameter(x.Frame.HostElement, joinedFileNameParameter).GetParameterValueString(false)) : "");

                        foreach (var frameGroup in frameGroups)
                        {
                            // Materialized once because the group is read again below, for the
                            // host lookup and for file name generation.
                            var frames = frameGroup.ToList();
                            // Fallback part numbers restart for each group, so unnumbered beams in
                            // different groups can carry the same number.
                            _partId = 1;
                            // Holds the main parts of all frames in the group, keyed by the value
                            // of each beam's separate-files parameter. Parts with equal keys from
                            // different frames merge into one file.
                            Dictionary<string, List<PartType>> dictionaryOfParts = new Dictionary<string, List<PartType>>();
                            // Holds detail parts moved out of the main files, keyed by the details
                            // file suffix of the frame that owned them. Frames with the same
                            // suffix therefore share one details file.
                            Dictionary<string, List<PartType>> dictionaryOfGroupParts = new Dictionary<string, List<PartType>>();
                            foreach (IParsedHost frame in frameGroup)
                            {
                                foreach (var layer in frame.ParsedLayers)
                                {
                                    // Layers marked virtual, either directly or through the
                                    // compound layer structure, are skipped and contribute no
                                    // parts.
                                    if (!layer.IsVirtualByCompoundLayerStructureInfo && !layer.IsVirtual)
                                    {
                                        // Only framing layers carry beams. A combined layer
                                        // contributes its inner framing, while any other layer
                                        // type leaves framing null and is skipped by the check
                                        // below.
                                        ParsedLayerFrame framing = layer as ParsedLayerFrame;
                                        ParsedLayerCombined combinedFramings = layer as ParsedLayerCombined;
                                        if (combinedFramings != null) framing = combinedFramings.Framings;

                                        // The null-conditional makes the expression null when
                                        // framing is null, and null == true is false. So this
                                        // passes only for a framing layer that holds at least one
                                        // beam.
                                        if (!framing?.ParsedBeams.IsNullOrEmptyIList() == true)
                                        {
                                            var partTypes = new List<PartType>();

                                            // The frame's sort mark is the default unit name for
                                            // all parts of this frame.
                                            string formattedPartName = frame.Frame.HostElement.GetFM_SortMark(true);
                                            var hostMarkFMWPartNumber = frame.Frame.HostElement.GetParameterValueString((BuiltInParameter)(-1150420));

                                            // A non-blank value of that built-in parameter on the
                                            // host replaces the sort mark as the unit name.
                                            if (!string.IsNullOrWhiteSpace(hostMarkFMWPartNumber))
                                            {
                                                formattedPartName = hostMarkFMWPartNumber;
                                            }
                                            foreach (IParsedBeamWithCuts analyzedBeam in framing.ParsedBeams)
                                            {
                                                // CreatePart returns null when anything fails while
                                                // building a beam's operations. Such beams are left
                                                // out of the job without notice.
                                                PartType part = CreatePart(analyzedBeam, frame.Frame.FrameAnalyzerConfig);
                                                if (part != null)
                                                {
                                                    // When the host is a view, each part is named by its
                                                    // own beam's host mark instead of one frame-wide
                                                    // name.
                                                    if (frame.Frame.HostElement is View)
                                                    {
                                                        part.Unit = analyzedBeam.ParsedBeam.HostMark();
                                                    }
                                                    else
                                                    {
                                                        // Uses the frame name first, and falls back to the
                                                        // beam's host mark when the frame has neither a sort
                                                        // mark nor the parameter value.
                                                        part.Unit = !string.IsNullOrWhiteSpace(formattedPartName) ? formattedPartName : analyzedBeam.ParsedBeam.HostMark();
                                                    }
                                                    partTypes.Add(part);
                                                }
                                            }
                                            // With separate detail export on, detail members are
                                            // taken out of the main list before grouping. They
                                            // therefore never also appear in the main files.
                                            if (frame.Frame.FrameAnalyzerConfig.ExportConfig.DetailsExportSetup.ExportWoodDetailsToSeparateFile)
                                            {
                                                var detailesParts = partTypes.FindAll(x => x.ParsedBeam.ParsedBeam.E.IsDetail());
                                                if (!detailesParts.IsNullOrEmptyIList())
                                                {
                                                    // Removing by the same IsDetail test as the FindAll
                                                    // above keeps the detail list and the main list
                                                    // disjoint.
                                                    partTypes.RemoveAll(x => x.ParsedBeam.ParsedBeam.E.IsDetail());
                                                    var seczejid = frame.Frame.FrameAnalyzerConfig.ExportConfig.DetailsExportSetup.DetailsFileNameSuffix;
                                                    if (dictionaryOfGroupParts.ContainsKey(seczejid))
                                                        dictionaryOfGroupParts[seczejid].AddRange(detailesParts);
                                                    else
                                                        dictionaryOfGroupParts.Add(seczejid, detailesParts);
                                                }
                                            }

                                            // Splits the remaining parts by the string value of
                                            // the configured separate-files parameter on each
                                            // beam. An empty key leaves the generated file name
                                            // unchanged later, while any other key is inserted
                                            // into it.
                                            foreach (var partsGroupedByName in partTypes.GroupBy(x => ParameterInfoBase.GetParameter(x.ParsedBeam?.ParsedBeam?.E, frame.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.SeparateFilesParameter).GetParameterValueString(false)))
                                            {
                                                if (dictionaryOfParts.ContainsKey(partsGroupedByName.Key))
                                                    dictionaryOfParts[partsGroupedByName.Key].AddRange(partsGroupedByName.ToList());
                                                else
                                                    dictionaryOfParts.Add(partsGroupedByName.Key, partsGroupedByName.ToList());
                                            }
                                        }
                                    }
                                }
                            }

                            // Main parts are exported before detail parts. That order decides
                            // which one keeps the plain name when both produce the same file name.
                            List<Dictionary<string, List<PartType>>> dicsAvaliableForExport = new List<Dictionary<string, List<PartType>>>();
                            dicsAvaliableForExport.Add(dictionaryOfParts);
                            dicsAvaliableForExport.Add(dictionaryOfGroupParts);
                            // Records names issued within this group so that repeats can be
                            // numbered. The list starts empty for each group, so repeats are only
                            // detected inside one group.
                            var listOfNamesForFile = new List<string>();
                            foreach (var dictionaryOfPart in dicsAvaliableForExport)
                            {
                                foreach (var kv in dictionaryOfPart)
                                {
                                    // An empty part list produces no job.
                                    if (!kv.Value.IsNullOrEmptyIList())
                                    {
                                        // The first frame with a host element stands for the whole
                                        // group. Its host is passed to aggregation and supplies
                                        // the panel type attribute.
                                        var platformDoc = frames.Find(x => x.Frame.HostElement != null)?.Frame.HostElement;
                                        // The first frame's configuration governs ordering,
                                        // attributes, file naming and later the output folder for
                                        // the entire group, whatever the other frames in it are
                                        // set to.
                                        var aggregatedParts = AgregatePartsForQuantity(kv.Value, platformDoc, frameGroup.FirstOrDefault().Frame.FrameAnalyzerConfig);

                                        if (!aggregatedParts.IsNullOrEmptyIList())
                                        {
                                            var host = platformDoc;

                                            var jobData = new JobType();
                                            // The operator attribute is the user name of the
                                            // running Revit application.
                                            jobData.Operator = DocH.ActiveUiDocument.Application.Application.Username;
                                            jobData.Parts = aggregatedParts.ToArray();

                                            // Panel type falls back to the host's name when the
                                            // host has no category, and stays empty when there is
                                            // no host.
                                            var panelType = "";
                                            if (host != null)
                                            {
                                                panelType = host.Name;
                                                if (host.Category != null)
                                                {
                                                    // A category name ending in a lowercase s loses that
                                                    // letter, so "Walls" becomes "Wall". A name without
                                                    // a trailing s is kept as is.
                                                    panelType = host.Category.Name.EndsWith("s") ? host.Category.Name.Substring(0, host.Category.Name.Length - 1) : host.Category.Name;
                                                }
                                            }
                                            // Fills the job's attribute definitions with the five
                                            // project-info entries.
                                            FillJobProjectInfoAttributes(jobData, panelType, frameGroup.FirstOrDefault().Frame.FrameAnalyzerConfig);
                                            // The file name is generated for all frames of the
                                            // group together, so the provider sees every frame
                                            // that went into this file.
                                            var fileName = _fileNameAndFolderCachedProvider.Provide(frameGroup.FirstOrDefault().Frame.FrameAnalyzerConfig).FileNameProvider
                                                .GenerateFileName(frames);
                                            if (!string.IsNullOrWhiteSpace(kv.Key))
                                            {
                                                // Splitting on underscores places the key as the
                                                // third name segment when there are more than two
                                                // segments, as the second when there are exactly
                                                // two, and in front of a name without underscores.
                                                // For example, key K turns P1_W01_v2.xml into
                                                // P1_W01_K_v2.xml, A_B.xml into A_K_B.xml, and
                                                // Wall.xml into K_Wall.xml.
                                                var fileNameSplit = fileName.Split('_').ToList();
                                                fileNameSplit.Insert((fileNameSplit.Count > 2 ? 2 : fileNameSplit.Count == 1 ? 0 : 1), kv.Key);
                                                fileName = string.Join("_", fileNameSplit);
                                            }

                                            // The extension is read after the insertion. It stays
                                            // intact because the key is never placed after the
                                            // last segment.
                                            string ext = Path.GetExtension(fileName);
                                            // A joined-name parameter replaces the generated name
                                            // completely. The new name is the first non-blank
                                            // parameter value among the group's frames, plus the
                                            // key, plus the extension read above. For example,
                                            // value Lot7, key K and extension .xml give
                                            // Lot7_K.xml. When no frame has a value, the generated
                                            // name is kept.
                                            if (joinedFileNameParameter != null)
                                            {
                                                var joinedFrame = frames.Find(x => !string.IsNullOrWhiteSpace(ParameterInfoBase.GetParameter(x.Frame.HostElement, joinedFileNameParameter).GetParameterValueString(false)));
                                                if (joinedFrame != null)
                                                {
                                                    fileName = ParameterInfoBase.GetParameter(joinedFrame.Frame.HostElement, joinedFileNameParameter).GetParameterValueString(
                                                        false);
                                                    if (!string.IsNullOrWhiteSpace(kv.Key))
                                                    {
                                                        fileName += "_" + kv.Key;
                                                    }
                                                    fileName += ext;
                                                }
                                            }
                                            // Repeated names are numbered by how often the bare
                                            // name has appeared so far, counting this one. The
                                            // bare name is recorded before renaming, so three jobs
                                            // named W01 become W01, W01(2) and W01(3).
                                            var nameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
                                            listOfNamesForFile.Add(nameWithoutExt);
                                            var findCount = listOfNamesForFile.FindAll(x => x == nameWithoutExt).Count;
                                            if (findCount > 1)
                                            {
                                                nameWithoutExt = string.Format("{0}({1})", nameWithoutExt, findCount);
                                                fileName = nameWithoutExt + ext;
                                            }
                                            // Queued with the group's first configuration, which
                                            // PersistData uses again to find the folder.
                                            JobsForPersistance.Add(Tuple.Create(fileName, frameGroup.FirstOrDefault().Frame.FrameAnalyzerConfig, jobData));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Per-frame mode. This name list is shared by all frames in the call, so
                        // equal names coming from different frames are numbered as well.
                        var listOfNamesForFile = new List<string>();
                        foreach (IParsedHost frame in parsedFrames)
                        {
                            var dataForPersistance = new List<PartType>();

                            // Follows the same unit name rule as joined mode: the sort mark,
                            // replaced by the built-in parameter value when that value is not
                            // blank.
                            string formattedPartName = frame.Frame.HostElement.GetFM_SortMark(true);
                            var hostMarkFMWPartNumber = frame.Frame.HostElement.GetParameterValueString((BuiltInParameter)(-1150420));

                            if (!string.IsNullOrWhiteSpace(hostMarkFMWPartNumber))
                            {
                                formattedPartName = hostMarkFMWPartNumber;
                            }
                            // Fallback part numbers restart for every frame.
                            _partId = 1;
                            foreach (var layer in frame.ParsedLayers)
                            {
                                // Virtual layers are skipped, and only framing layers or combined
                                // layers that hold beams contribute, exactly as in joined mode.
                                if (layer.IsVirtualByCompoundLayerStructureInfo || layer.IsVirtual) continue;
                                ParsedLayerFrame framing = layer as ParsedLayerFrame;
                                ParsedLayerCombined combinedFramings = layer as ParsedLayerCombined;
                                if (combinedFramings != null) framing = combinedFramings.Framings;

                                if (!framing?.ParsedBeams.IsNullOrEmptyIList() == true)
                                {
                                    foreach (IParsedBeamWithCuts analyzedBeam in framing.ParsedBeams)
                                    {
                                        PartType part = CreatePart(analyzedBeam, frame.Frame.FrameAnalyzerConfig);
                                        if (part != null)
                                        {
                                            // View hosts name each part after its own beam's host
                                            // mark. Other hosts use the frame name, with the beam
                                            // mark as fallback.
                                            if (frame.Frame.HostElement is View)
                                            {
                                                part.Unit = analyzedBeam.ParsedBeam.HostMark();
                                            }
                                            else
                                            {
                                                part.Unit = !string.IsNullOrWhiteSpace(formattedPartName) ? formattedPartName : analyzedBeam.ParsedBeam.HostMark();
                                            }
                                            dataForPersistance.Add(part);
                                        }
                                    }
                                }
                            }

                            // A frame without any buildable part produces no job.
                            if (!dataForPersistance.IsNullOrEmptyIList())
                            {

                                // Lists the files for this frame in order: the details group first
                                // when present, then one group per separate-files value.
                                var groups =
                                    new List<IGrouping<string, PartType>>();
                                // Detail members are moved into their own group keyed by the
                                // details suffix, so they are left out of the main groups.
                                if (frame.Frame.FrameAnalyzerConfig.ExportConfig.DetailsExportSetup.ExportWoodDetailsToSeparateFile)
                                {
                                    var detailesParts = dataForPersistance.FindAll(x => x.ParsedBeam.ParsedBeam.E.IsDetail());
                                    if (!detailesParts.IsNullOrEmptyIList())
                                    {
                                        dataForPersistance.RemoveAll(x => x.ParsedBeam.ParsedBeam.E.IsDetail());
                                        groups.Add(new Grouping<string, PartType>(frame.Frame.FrameAnalyzerConfig.ExportConfig.DetailsExportSetup.DetailsFileNameSuffix,
                                            detailesParts));
                                    }
                                }

                                // Groups the remaining parts by the string value of the
                                // separate-files parameter. An empty value keeps the generated
                                // file name unchanged.
                                var mainGroup = dataForPersistance.GroupBy(x => ParameterInfoBase.GetParameter(x.ParsedBeam?.ParsedBeam?.E, frame.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.SeparateFilesParameter).GetParameterValueString(false));
                                if (mainGroup.Any()) groups.AddRange(mainGroup);

                                if (groups.Any())
                                {
                                    foreach (IGrouping<string, PartType> pts in groups)
                                    {
                                        // Quantities are merged and members ordered within one
                                        // group only, so equal parts in different groups stay
                                        // separate.
                                        var aggregatedParts = AgregatePartsForQuantity(pts.ToList(), frame.Frame.HostElement, frame.Frame.FrameAnalyzerConfig);

                                        if (!aggregatedParts.IsNullOrEmptyIList())
                                        {
                                            var host = frame.Frame.HostElement;
                                            var jobData = new JobType();
                                            jobData.Operator = DocH.ActiveUiDocument.Application.Application.Username;
                                            jobData.Parts = aggregatedParts.ToArray();

                                            // Panel type is derived exactly as in joined mode: the
                                            // singular category name, else the element name, else
                                            // empty.
                                            var panelType = "";
                                            if (host != null)
                                            {
                                                panelType = host.Name;
                                                if (host.Category != null)
                                                {
                                                    panelType = host.Category.Name.EndsWith("s") ? host.Category.Name.Substring(0, host.Category.Name.Length - 1) : host.Category.Name;
                                                }
                                            }
                                            FillJobProjectInfoAttributes(jobData, panelType, frame.Frame.FrameAnalyzerConfig);
                                            // Here the file name is generated for this single
                                            // frame only.
                                            var fileName = _fileNameAndFolderCachedProvider.Provide(frame.Frame.FrameAnalyzerConfig).FileNameProvider
                                                .GenerateFileName(new List<IParsedHost> { frame });
                                            // Uses the same insertion rule as joined mode: third
                                            // segment, second segment, or in front of a
                                            // one-segment name.
                                            if (!string.IsNullOrWhiteSpace(pts.Key))
                                            {
                                                var fileNameSplit = fileName.Split('_').ToList();
                                                fileNameSplit.Insert((fileNameSplit.Count > 2 ? 2 : fileNameSplit.Count == 1 ? 0 : 1), pts.Key);
                                                fileName = string.Join("_", fileNameSplit);
                                            }

                                            // The bare name is made by removing every occurrence
                                            // of the provider's extension string, not only a
                                            // trailing one. The same extension is appended again
                                            // when a repeat has to be numbered.
                                            string nameWithoutExt =
                                                fileName.Replace(_fileNameAndFolderCachedProvider.Provide(frame.Frame.FrameAnalyzerConfig).FileNameProvider.FileExtention,
                                                    "");
                                            listOfNamesForFile.Add(nameWithoutExt);
                                            var findCount = listOfNamesForFile.FindAll(x => x == nameWithoutExt).Count;
                                            // Repeats across all frames of this call become
                                            // name(2), name(3) and so on, counted on the bare
                                            // name.
                                            if (findCount > 1)
                                            {
                                                nameWithoutExt = string.Format("{0}({1})", nameWithoutExt, findCount);
                                                fileName = nameWithoutExt + _fileNameAndFolderCachedProvider.Provide(frame.Frame.FrameAnalyzerConfig).FileNameProvider.FileExtention;
                                            }
                                            // Queued with this frame's configuration, which later
                                            // decides the folder.
                                            JobsForPersistance.Add(Tuple.Create(fileName, frame.Frame.FrameAnalyzerConfig, jobData));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception ends formatting with false. Jobs queued before the failure remain
                // in the queue.
                return false;
            }
            // True only when at least one job, new or left from earlier calls, is waiting for
            // PersistData.
            return JobsForPersistance.Any();
        }

        /// <summary>
        /// Replaces the job's attribute definitions with exactly five entries in fixed slots:
        /// creator, software, project name, object number and panel type. The titles are fixed
        /// text. Only the hints carry data, taken from the constant creator text, the running
        /// package, the export configuration and the panel type passed in.
        /// </summary>
        private void FillJobProjectInfoAttributes(JobType job, string panelType, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            job.AttDefs = new AttDefType[5];
            var attribut1 = new AttDefType();
            attribut1.Name = UserAttDefEnumerateType.User_Attribut_1;
            attribut1.Title = @"File Created by";
            attribut1.Hint = @"""Northbeam Systems"" CNC Exporter";
            job.AttDefs[0] = attribut1;

            var attribut2 = new AttDefType();
            attribut2.Name = UserAttDefEnumerateType.User_Attribut_2;
            attribut2.Title = @"Software";
            // The software hint is the package display name and display version, joined by a
            // space.
            attribut2.Hint = $@"{CurrentPackage.Component.DisplayName + " " + CurrentPackage.Component.DisplayVersion}";
            job.AttDefs[1] = attribut2;

            var attribut3 = new AttDefType();
            attribut3.Name = UserAttDefEnumerateType.User_Attribut_3;
            attribut3.Title = @"Project Name";
            // Project name and object number are copied unchanged from the export configuration,
            // so a null value stays null in the hint.
            attribut3.Hint = frameAnalyzerConfig.ExportConfig.ProjectNameValue;
            job.AttDefs[2] = attribut3;

            var attribut4 = new AttDefType();
            attribut4.Name = UserAttDefEnumerateType.User_Attribut_4;
            attribut4.Title = @"Object Number";
            attribut4.Hint = frameAnalyzerConfig.ExportConfig.ObjectNumberValue;
            job.AttDefs[3] = attribut4;

            var attribut5 = new AttDefType();
            attribut5.Name = UserAttDefEnumerateType.User_Attribut_5;
            attribut5.Title = @"Panel Type";
            // The panel type is the caller's value, already reduced to a singular category name or
            // the element name.
            attribut5.Hint = panelType;
            job.AttDefs[4] = attribut5;
        }

        /// <summary>
        /// Collapses equal parts into one entry whose ReqQuantity counts them, then orders the
        /// result. The first part of each set of equals is kept and later equals are dropped, and
        /// ReqQuantity is written on the input objects themselves. For example, [A, B, A2, C] with
        /// A2 equal to A gives [A (2), B (1), C (1)] before ordering. If anything throws, the input
        /// list is ordered without merging, and any quantities already written are kept.
        /// </summary>
        public List<PartType> AgregatePartsForQuantity(List<PartType> parts, Element host, FrameAnalyzerConfiguration frameAnalyzerConfiguration)
        {
            var ret = new List<PartType>();
            try
            {
                // Holds indices already counted into some earlier part. Such parts are never
                // chosen as a representative again.
                var usedIndexes = new List<int>();
                for (int i = 0; i < parts.Count; i++)
                {
                    if (!usedIndexes.Any(index => index == i))
                    {
                        usedIndexes.Add(i);
                        var similarPartCount = new List<PartType>();
                        // Each representative is compared against every other part, including
                        // earlier ones. The part itself is counted without comparison, so every
                        // set holds at least one part.
                        for (int j = 0; j < parts.Count; j++)
                        {
                            if (j == i)
                            {
                                similarPartCount.Add(parts[i]);
                            }
                            else if (PartsAreSame(parts[i], parts[j]))
                            {
                                usedIndexes.Add(j);
                                similarPartCount.Add(parts[j]);
                            }
                        }
                        // The quantity is the size of the set, which is at least 1.
                        parts[i].ReqQuantity = similarPartCount.Count;
                        ret.Add(parts[i]);
                    }
                }
            }
            catch
            {
                ret = parts;
            }
            // Ordering runs on both the merged list and the fallback list.
            return OrderMemebers(ret, frameAnalyzerConfiguration);
        }

        /// <summary>
        /// Reorders parts by the member ordering that the configuration selects. The strategy whose
        /// Guid equals the configuration's MembersOrderingSetup Guid is used. If the provider
        /// yields nothing or no entry matches, ordering is by element id. Any exception leaves the
        /// list in its incoming order.
        /// </summary>
        private List<PartType> OrderMemebers(List<PartType> agragatedParts, FrameAnalyzerConfiguration frameAnalyzerConfiguration)
        {
            try
            {
                IOrderBy<List<Element>> orderBy = _membersOrderingCollectionProvider?.Provide()?.Find(x => x.Guid == frameAnalyzerConfiguration?.ExportConfig.MembersOrderingSetup.Guid) ??
                                                  new Common.Ordering.Implementations.OrderByElementsId();

                // The strategy orders Revit elements, not parts. So the parts' elements are
                // ordered first, and the parts are then sorted to follow them.
                var orderedMembers = orderBy.Order(agragatedParts.Select(x => x.ParsedBeam.ParsedBeam.E).ToList());
                // Each part is sorted by the position of its element in the ordered list. For
                // example, ordered elements E3, E1, E2 put the part of E3 first. A part whose
                // element is missing gets index -1 and comes first. OrderBy is stable, so parts
                // sharing an element keep their relative order.
                agragatedParts = agragatedParts.OrderBy(d => orderedMembers.FindIndex(x => x.Id == d.ParsedBeam.ParsedBeam.E.Id)).ToList();
            }
            catch (Exception)
            {
                // ignored
            }

            return agragatedParts;
        }

        /// <summary>
        /// Decides whether two parts are the same piece for quantity merging. Part number, name and
        /// dimension kind must match exactly, and length, width and height must match within
        /// IsDoublesEqual tolerance. Then the operations must pair up one to one, in any order. Any
        /// exception counts as different.
        /// </summary>
        private bool PartsAreSame(PartType p1, PartType p2)
        {
            try
            {
                if (p1.PartId == p2.PartId && p1.Name == p2.Name && p1.Dimension == p2.Dimension &&
                   p1.Length.IsDoublesEqual(p2.Length) && p1.Width.IsDoublesEqual(p2.Width) && p1.Height.IsDoublesEqual(p2.Height))
                {
                    // No operations on either side is a match. Operations on only one side fall
                    // through to false.
                    if (p1.Operations == null && p2.Operations == null)
                    {
                        return true;
                    }
                    if (p1.Operations != null && p2.Operations != null)
                    {
                        // The same null rule applies one level down, to the item arrays.
                        if (p1.Operations.Items == null && p2.Operations.Items == null)
                        {
                            return true;
                        }
                        if (p1.Operations.Items != null && p2.Operations.Items != null)
                        {
                            // Operations with different counts can never pair up one to one.
                            if (p1.Operations.Items.Count() == p2.Operations.Items.Count())
                            {
                                int count = p1.Operations.Items.Count();
                                // Tracks p2 operations already paired, so that each one pairs with
                                // only one p1 operation.
                                var usedIndexes = new List<int>();
                                for (int i = 0; i < count; i++)
                                {
                                    bool isFind = false;
                                    for (int j = 0; j < count; j++)
                                    {
                                        if (usedIndexes.Any(x => x == j))
                                            continue;
                                        // Only operations of the same runtime type are compared,
                                        // each type by its own fields. Types without a branch
                                        // below never pair. So a part holding such an operation,
                                        // for example a tenon, contour or hip/ridge cut, never
                                        // merges with another part.
                                        if (p1.Operations.Items.ElementAt(i).GetType() == p2.Operations.Items.ElementAt(j).GetType())
                                        {
                                            var type = p1.Operations.Items.ElementAt(i).GetType();
                                            if (type == typeof(SawCutType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as SawCutType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as SawCutType;
                                                // Saw cuts pair when side and orientation match
                                                // exactly, and angle, bevel and length position
                                                // match within tolerance.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&
                                                    p1Cut.Orientation == p2Cut.Orientation &&
                                                    p1Cut.Angle.IsDoublesEqual(p2Cut.Angle) &&
                                                    p1Cut.Bevel.IsDoublesEqual(p2Cut.Bevel) &&
                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas))
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(SeatCutType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as SeatCutType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as SeatCutType;
                                                // Seat cuts pair on side, position, length, depth
                                                // held in CrossMeas2, length orientation, and
                                                // rotation, angle and bevel.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&
                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas) &&
                                                    p1Cut.Length.IsDoublesEqual(p2Cut.Length) &&
                                                    p1Cut.CrossMeas2.IsDoublesEqual(p2Cut.CrossMeas2) &&
                                                    p1Cut.LengthOrientation == p2Cut.LengthOrientation &&
                                                    p1Cut.Rotation.IsDoublesEqual(p2Cut.Rotation) &&
                                                    p1Cut.Angle.IsDoublesEqual(p2Cut.Angle) &&
                                                    p1Cut.Bevel.IsDoublesEqual(p2Cut.Bevel))
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(BirdsMouthType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as BirdsMouthType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as BirdsMouthType;
                                                // Birdsmouths pair on side, spike drilling flag,
                                                // roof slope, position and depth.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide
                                                    && p1Cut.RafterSpikeDrilling == p2Cut.RafterSpikeDrilling
                                                    && p1Cut.RoofSlopeAngle.IsDoublesEqual(p2Cut.RoofSlopeAngle)
                                                    && p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas)
                                                    && p1Cut.Depth.IsDoublesEqual(p2Cut.Depth)
                                                )
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(DrillingType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as DrillingType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as DrillingType;
                                                // Drillings pair on side, position, diameter,
                                                // countersink size, hole depth, both cross measures,
                                                // angle and bevel.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&

                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas) &&
                                                     p1Cut.DrillDiam.IsDoublesEqual(p2Cut.DrillDiam) &&
                                                     p1Cut.CountersinkDepth.IsDoublesEqual(p2Cut.CountersinkDepth) &&
                                                     p1Cut.CountersinkDiam.IsDoublesEqual(p2Cut.CountersinkDiam) &&
                                                     p1Cut.HoleDepth.IsDoublesEqual(p2Cut.HoleDepth) &&
                                                     p1Cut.CrossMeas1.IsDoublesEqual(p2Cut.CrossMeas1) &&
                                                     p1Cut.CrossMeas2.IsDoublesEqual(p2Cut.CrossMeas2) &&
                                                     p1Cut.Angle.IsDoublesEqual(p2Cut.Angle) &&
                                                     p1Cut.Bevel.IsDoublesEqual(p2Cut.Bevel)
                                                )
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(HousingType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as HousingType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as HousingType;
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide
                                                    && p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas)
                                                    && p1Cut.Length.IsDoublesEqual(p2Cut.Length)
                                                    && p1Cut.LengthOrientation == p2Cut.LengthOrientation
                                                    && p1Cut.WidthOrientation == p2Cut.WidthOrientation
                                                   && p1Cut.CrossMeas1.IsDoublesEqual(p2Cut.CrossMeas1)
                                                    && p1Cut.CrossMeas2.IsDoublesEqual(p2Cut.CrossMeas2)
                                                    && p1Cut.Angle.IsDoublesEqual(p2Cut.Angle)
                                                    && p1Cut.Bevel.IsDoublesEqual(p2Cut.Bevel)
                                                )
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(MortiseType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as MortiseType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as MortiseType;
                                                // Mortises pair on side, location, position, corner
                                                // radius, size, depth, cross measure, and whether
                                                // the cross measure was given.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&
                                                    p1Cut.LengthLocation == p2Cut.LengthLocation &&
                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas) &&
                                                    p1Cut.CornerRadius.IsDoublesEqual(p2Cut.CornerRadius) &&
                                                    p1Cut.Length.IsDoublesEqual(p2Cut.Length) &&
                                                    p1Cut.Width.IsDoublesEqual(p2Cut.Width) &&
                                                    p1Cut.Depth.IsDoublesEqual(p2Cut.Depth) &&
                                                    p1Cut.CrossMeasSpecified == p2Cut.CrossMeasSpecified &&
                                                    p1Cut.CrossMeas.IsDoublesEqual(p2Cut.CrossMeas) &&
                                                    p1Cut.Angle.IsDoublesEqual(p2Cut.Angle))
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(MarkingType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as MarkingType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as MarkingType;
                                                // Markings pair on side, position, spacing, and
                                                // whether a cross measure was given.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&
                                                    p1Cut.CrossMeasSpecified == p2Cut.CrossMeasSpecified &&
                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas) &&
                                                    p1Cut.DoubleMarkingDist.IsDoublesEqual(p2Cut.DoubleMarkingDist)
                                                   )
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(LayoutLineType))
                                            {
                                                var p1Cut = p1.Operations.Items.ElementAt(i) as LayoutLineType;
                                                var p2Cut = p2.Operations.Items.ElementAt(j) as LayoutLineType;
                                                // Layout lines pair on side, reference edge,
                                                // position and spacing.
                                                if (p1Cut.ReferenceSide == p2Cut.ReferenceSide &&
                                                    p1Cut.ReferenceEdge == p2Cut.ReferenceEdge &&
                                                    p1Cut.LengthMeas.IsDoublesEqual(p2Cut.LengthMeas) &&
                                                    p1Cut.DoubleMarkingDist.IsDoublesEqual(p2Cut.DoubleMarkingDist)
                                                    )
                                                {
                                                    isFind = true;
                                                    usedIndexes.Add(j);
                                                    break;
                                                }
                                            }

                                            else if (type == typeof(HHTextType))
                                            {
                                                // Text outputs pair with any other text output
                                                // regardless of content, so parts that differ only
                                                // in label text still merge.
                                                isFind = true;
                                                usedIndexes.Add(j);
                                                break;
                                            }
                                        }
                                    }
                                    // A p1 operation without a partner ends the comparison at
                                    // once.
                                    if (!isFind)
                                    {
                                        return false;
                                    }
                                }
                                // Each i that survives adds exactly one index, so reaching here
                                // means every operation has paired.
                                if (usedIndexes.Count == count)
                                    return true;

                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached on a header mismatch, one-sided nulls, unequal counts or an exception.
            return false;
        }

        /// <summary>
        /// Builds one machine part from a parsed beam: identity, then size, then the ordered
        /// operation list. Operation items and their choice tags are kept in two parallel lists
        /// that stay aligned index by index. A beam without cuts gets an empty operation list, with
        /// no end cuts, labels or markings. Any exception discards the part and returns null.
        /// </summary>
        PartType CreatePart(IParsedBeamWithCuts analyzedBeam, FrameAnalyzerConfiguration frameAnalyzerConfiguration)
        {
            try
            {
                var hmm = new PartType();
                hmm.ParsedBeam = analyzedBeam;
                // The name comes from the beam's CNC part name or id.
                hmm.Name = analyzedBeam.ParsedBeam.BeamCNCPartNameOrId();
                hmm.PartId = analyzedBeam.ParsedBeam.BeamCNCPartNumberAsInt();
                // -1 marks a beam without its own CNC part number. It takes the running counter,
                // which then advances. For example, beams numbered 5, none, none in a fresh frame
                // become 5, 1 and 2.
                if (hmm.PartId == -1)
                {
                    hmm.PartId = _partId;
                    _partId++;
                }
                // The grade is read from the beam's FM Wood Grade parameter.
                hmm.Grade = analyzedBeam.ParsedBeam.E.GetParameterValueString("FM Wood Grade");
                hmm.Dimension = PartDimensionEnumerationType.Rectangular;

                // I-beams switch the dimension kind and add chord height and web width. These come
                // from the type parameters FM tf and tw, converted to millimetres.
                if ((analyzedBeam.ParsedBeam.E as FamilyInstance).IsIBeam())
                {
                    hmm.Dimension = PartDimensionEnumerationType.IBeam;
                    var tf = (analyzedBeam.ParsedBeam.E as FamilyInstance).Symbol.GetParameterValueAsDoubleNotNullable("FM tf");
                    hmm.ChordHeight = tf.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                    var tw = (analyzedBeam.ParsedBeam.E as FamilyInstance).Symbol.GetParameterValueAsDoubleNotNullable("tw");
                    hmm.WebWidth = tw.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                }

                // Sizes come from the beam's solids, converted from API units to millimetres with
                // rounding.
                hmm.Length = analyzedBeam.ParsedBeam.L_by_Solids.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                hmm.LengthSpecified = true;
                hmm.Width = analyzedBeam.ParsedBeam.W_by_Solids.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                hmm.Height = analyzedBeam.ParsedBeam.H_by_Solids.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);

                // Operations is always set, so even a part with no cuts carries empty arrays.
                hmm.Operations = new OperationsType();
                // Every Add to itemList below is paired with an Add to choiceList, because the
                // choice array tags each item by its position.
                var itemList = new List<object>();
                var choiceList = new List<ItemsChoiceType>();

                if (!analyzedBeam.Cuts.IsNullOrEmptyIList())
                {
                    // Hip/ridge line cuts first have their along-side cuts grouped, before the
                    // sort below.
                    if (analyzedBeam.Cuts.Any(x => x.Type == CutType.HipRidgeLineCut))
                    {
                        analyzedBeam.GroupAlongSideCuts();
                    }
                    // Cuts are sorted by distance from the start. At equal distance, other cuts
                    // come first, then right machine operations, then left ones, because false
                    // sorts before true in each ThenBy. For example, a drilling, a left saw cut
                    // and a right saw cut all at 0 come out in the order drilling, right, left.
                    analyzedBeam.Cuts = analyzedBeam.Cuts.OrderBy(x => x.DistanceFromStart1).
                        ThenBy(x => x.Type == CutType.MachineOperation && x.Position == CutPosition.Left).
                        ThenBy(x => x.Type == CutType.MachineOperation && x.Position == CutPosition.Right).ToList();

                    // The helper removes clean cuts that collide with tenons and sets the two
                    // flags read below. toProcess suppresses the start square cut and
                    // haveWasTopSide suppresses the end square cut.
                    bool haveWasTopSide = false;
                    bool toProcess = false;
                    CutParsingHelperUtils.RemoveCleanCutsWhitchInterferenceWithTenons(analyzedBeam, ref haveWasTopSide, ref toProcess);

                    if (!toProcess)
                    {
                        // Unless a right-end machine operation is already square, a square saw cut
                        // is added at the start. It has a 90° angle and bevel, reference side 3
                        // and length measure 0. The parsed angles are compared in radians (π/2),
                        // while the emitted values are in degrees.
                        if (!analyzedBeam.Cuts.Any(cI =>
                                          cI is MachineOperation &&
                                          cI.Type == CutType.MachineOperation &&
                                          (cI as MachineOperation).Position == CutPosition.Right
                                          && (cI as MachineOperation).Angle.IsDoublesEqual(Math.PI / 2.0)
                                          && (cI as MachineOperation).Bevel.IsDoublesEqual(Math.PI / 2.0)))
                        {
                            SawCutType sawCut = new SawCutType();
                            sawCut.Angle = 90;
                            sawCut.Bevel = 90;
                            sawCut.ReferenceSide = 3;
                            sawCut.Orientation = PartEndEnumerationType.Right;
                            sawCut.LengthMeas = 0;

                            itemList.Add(sawCut);
                            choiceList.Add(ItemsChoiceType.SawCut);
                        }
                    }

                    // Each parsed cut becomes at most one operation. Unknown types are ignored,
                    // and a helper that returns null adds nothing.
                    foreach (ICut cI in analyzedBeam.Cuts)
                    {
                        switch (cI.Type)
                        {
                            case CutType.MachineOperation:

                                SawCutType machinedCut = CreateSawCutOperation(analyzedBeam.ParsedBeam, cI as MachineOperation);
                                if (machinedCut != null)
                                {
                                    itemList.Add(machinedCut);
                                    choiceList.Add(ItemsChoiceType.SawCut);
                                }
                                break;
                            case CutType.ArcCut:
                                ArchCutType boyCurve = CreateArchCutOperation(analyzedBeam.ParsedBeam, cI as ArcCut);
                                if (boyCurve != null)
                                {
                                    itemList.Add(boyCurve);
                                    choiceList.Add(ItemsChoiceType.ArchCut);
                                }
                                break;

                            case CutType.VCutOperation:
                                VCutType boyCutV = CreateVCutType(analyzedBeam.ParsedBeam, cI as VCutOperation);
                                if (boyCutV != null)
                                {
                                    itemList.Add(boyCutV);
                                    choiceList.Add(ItemsChoiceType.VCut);
                                }
                                break;
                            // A seat cut may be replaced by its alternative. With the flat
                            // longitudinal cut command set to HipRidgeCut and a rip-cut
                            // alternative present, a hip/ridge cut is written. Otherwise, or if
                            // building that cut fails, a lap is written from the seat cut itself.
                            case CutType.SeatCut:
                                var seatCutAlternative = cI as SeatCut;
                                if (seatCutAlternative != null)
                                {
                                    bool alternativeWasApplied = false;
                                    if (frameAnalyzerConfiguration.ExportConfig.FrameElementsConfig.FlatLongitudinalCutCommand == FlatLongitudinalCutType.HipRidgeCut)
                                    {
                                        var alternativeCut = seatCutAlternative.AlternativeCut as RipCut;
                                        if (alternativeCut != null)
                                        {
                                            HipRidgeCutType seatCut = CreateHipRidgeCut(analyzedBeam.ParsedBeam, alternativeCut);
                                            if (seatCut != null)
                                            {
                                                itemList.Add(seatCut);
                                                choiceList.Add(ItemsChoiceType.HipRidgeCut);
                                                alternativeWasApplied = true;
                                            }
                                        }
                                    }

                                    if (!alternativeWasApplied)
                                    {
                                        SeatCutType seatCut = CreateSeatCut(analyzedBeam.ParsedBeam, seatCutAlternative);
                                        if (seatCut != null)
                                        {
                                            seatCut.SplinterFree = HHBooleanType.False;
                                            itemList.Add(seatCut);
                                            choiceList.Add(ItemsChoiceType.Lap);
                                        }
                                    }
                                }
                                break;
                            // Rectangular hole cuts are written as laps through CreateSeatCut,
                            // with splinter-free turned off.
                            case CutType.RectHoleCut:
                                SeatCutType seatCut2 = CreateSeatCut(analyzedBeam.ParsedBeam, cI as SeatCut);
                                if (seatCut2 != null)
                                {
                                    seatCut2.SplinterFree = HHBooleanType.False;
                                    itemList.Add(seatCut2);
                                    choiceList.Add(ItemsChoiceType.Lap);
                                }
                                break;
                            case CutType.BirdMouthSimple:
                                BirdsMouthType birdsMoouthCut = CreateBirdsMouthCut(analyzedBeam.ParsedBeam, cI as BirdMouthSimple);
                                if (birdsMoouthCut != null)
                                {
                                    birdsMoouthCut.SplinterFree = HHBooleanType.False;
                                    itemList.Add(birdsMoouthCut);
                                    choiceList.Add(ItemsChoiceType.BirdsMouth);
                                }
                                break;
                            // All three drilling kinds share one mapping.
                            case CutType.QuadDrillCut:
                            case CutType.TripleDrillCut:
                            case CutType.DrillCut:

                                DrillingType drillCut = CreateDrillCut(analyzedBeam.ParsedBeam, cI as DrillCut);
                                if (drillCut != null)
                                {
                                    itemList.Add(drillCut);
                                    choiceList.Add(ItemsChoiceType.Drilling);
                                }
                                break;
                            // Housings backed by a machine operation use the machine-cut mapping.
                            // All others are read as HousingCut.
                            case CutType.Housing:
                                HousingType housingType = null;
                                if (cI is MachineOperation)
                                {
                                    housingType = CreateHousingFromMachineCut(analyzedBeam.ParsedBeam, cI as MachineOperation);
                                }
                                else
                                {
                                    housingType = CreateHousing(analyzedBeam.ParsedBeam, cI as HousingCut);
                                }
                                if (housingType != null)
                                {
                                    housingType.SplinterFree = HHBooleanType.False;
                                    itemList.Add(housingType);
                                    choiceList.Add(ItemsChoiceType.Housing);
                                }
                                break;
                            case CutType.HousingPartial:
                                HousingType housingTypePartial = CreateHousing(analyzedBeam.ParsedBeam, cI as HousingCut);
                                if (housingTypePartial != null)
                                {
                                    housingTypePartial.SplinterFree = HHBooleanType.False;
                                    itemList.Add(housingTypePartial);
                                    choiceList.Add(ItemsChoiceType.Housing);
                                }
                                break;
                            // Rectangular openings and longitudinal bolt holes become housings,
                            // and CreateRectOpening chooses the width orientation from the cut
                            // type.
                            case CutType.RectOpening:
                            case CutType.RectOpeningPartial:
                            case CutType.LongitudinalBoltHole:
                                HousingType housingRectType = CreateRectOpening(analyzedBeam.ParsedBeam, cI as RectHoleCut);
                                if (housingRectType != null)
                                {
                                    housingRectType.SplinterFree = HHBooleanType.False;
                                    itemList.Add(housingRectType);
                                    choiceList.Add(ItemsChoiceType.Housing);
                                }
                                break;


                            // Both rectangle mortise cuts and rectangle tenon cuts are written as
                            // mortises. CreateMortiseCut tells them apart only for the default
                            // corner shape.
                            case CutType.RectangleMortiseCut:
                            case CutType.RectangleTenonCut:

                                MortiseType housing = CreateMortiseCut(analyzedBeam.ParsedBeam, cI as MortiseCut);
                                if (housing != null)
                                {
                                    itemList.Add(housing);
                                    choiceList.Add(ItemsChoiceType.Mortise);
                                }
                                break;

                            case CutType.HipRidgeLineCut:
                                HipRidgeCutType birdsMoouthCutOperation = CreateHipRidgeCut(analyzedBeam.ParsedBeam, cI as MachineOperation);
                                if (birdsMoouthCutOperation != null)
                                {
                                    itemList.Add(birdsMoouthCutOperation);
                                    choiceList.Add(ItemsChoiceType.HipRidgeCut);
                                }
                                break;
                            // Mirrors the seat cut rule. With the command set to Lap and a
                            // seat-cut alternative present, a lap is written; otherwise the rip
                            // cut becomes a hip/ridge cut.
                            case CutType.RipCut:

                                var ripCut = cI as RipCut;
                                if (ripCut != null)
                                {
                                    bool alternativeWasApplied = false;
                                    if (frameAnalyzerConfiguration.ExportConfig.FrameElementsConfig.FlatLongitudinalCutCommand == FlatLongitudinalCutType.Lap)
                                    {
                                        var alternativeCut = ripCut.AlternativeCut as SeatCut;
                                        if (alternativeCut != null)
                                        {
                                            SeatCutType seatCut = CreateSeatCut(analyzedBeam.ParsedBeam, alternativeCut);
                                            if (seatCut != null)
                                            {
                                                seatCut.SplinterFree = HHBooleanType.False;
                                                itemList.Add(seatCut);
                                                choiceList.Add(ItemsChoiceType.Lap);
                                                alternativeWasApplied = true;
                                            }
                                        }
                                    }

                                    if (!alternativeWasApplied)
                                    {
                                        HipRidgeCutType birdsMoouthCutOperation1 = CreateHipRidgeCut(analyzedBeam.ParsedBeam, ripCut);
                                        if (birdsMoouthCutOperation1 != null)
                                        {
                                            itemList.Add(birdsMoouthCutOperation1);
                                            choiceList.Add(ItemsChoiceType.HipRidgeCut);
                                        }
                                        break;
                                    }
                                }
                                break;
                            // Hip/valley and sloping birdsmouths both read the cut as
                            // BirdMouthHipValley and differ only in the output type.
                            case CutType.BirdMouthHipValley:
                                ValleyRafterBirdsmouthType valleyRafterBirdsmouth = CreateValleyRafterBirdsmouth(analyzedBeam.ParsedBeam, cI as BirdMouthHipValley);
                                if (valleyRafterBirdsmouth != null)
                                {
                                    itemList.Add(valleyRafterBirdsmouth);
                                    choiceList.Add(ItemsChoiceType.ValleyRafterBirdsmouth);
                                }
                                break;
                            case CutType.BirdMouthSloping:
                                SlopingBirdsmouthType slopingBirdsmouthType = CreateSlopingBirdsmouth(analyzedBeam.ParsedBeam, cI as BirdMouthHipValley);
                                if (slopingBirdsmouthType != null)
                                {
                                    itemList.Add(slopingBirdsmouthType);
                                    choiceList.Add(ItemsChoiceType.SlopingBirdsmouth);
                                }
                                break;
                            case CutType.DovetailMortise:
                                DovetailMortiseType dovetailMortiseCut = CreateDovtailMortiseCut(analyzedBeam.ParsedBeam, cI as DovetailMortise);
                                if (dovetailMortiseCut != null)
                                {
                                    itemList.Add(dovetailMortiseCut);
                                    choiceList.Add(ItemsChoiceType.DovetailMortise);
                                }
                                break;
                            // Tenons derived from a dovetail mortise detail and plain dovetail
                            // tenons both produce the dovetail tenon choice.
                            case CutType.DovetailTenonFromMortiseDetail:
                                var boyFromRobotPartTypeDovetailTypeFromMortiseDetail = CreateDovetailMortiseTenonTypeCut(analyzedBeam.ParsedBeam, cI as TenonFromDovetailMortiseDetail);
                                if (boyFromRobotPartTypeDovetailTypeFromMortiseDetail != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeDovetailTypeFromMortiseDetail);
                                    choiceList.Add(ItemsChoiceType.DovetailTenon);
                                }
                                break;
                            case CutType.DovetailTenon:
                                var boyFromRobotPartTypeDovetailType = CreateDovetailTenonTypeCut(analyzedBeam.ParsedBeam, cI as DovetailTenon);
                                if (boyFromRobotPartTypeDovetailType != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeDovetailType);
                                    choiceList.Add(ItemsChoiceType.DovetailTenon);
                                }
                                break;
                            case CutType.TenonCut:
                                var boyFromRobotPartTypeTenonType = CreateTenonTypeCut(analyzedBeam.ParsedBeam, cI as Tenon);
                                if (boyFromRobotPartTypeTenonType != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeTenonType);
                                    choiceList.Add(ItemsChoiceType.Tenon);
                                }
                                break;
                            case CutType.ArchTenonCutAtTheEnd:
                                var boyFromRobotPartTypeProfileArch = CreateProfileContourTypeCut(analyzedBeam.ParsedBeam, cI as ProfileArchCotour);
                                if (boyFromRobotPartTypeProfileArch != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeProfileArch);
                                    choiceList.Add(ItemsChoiceType.ProfileContour);
                                }
                                break;
                            case CutType.ProfileContourCut:
                                var boyFromRobotPartTypeContour = CreateContourTypeCut(analyzedBeam.ParsedBeam, cI as ProfileContourCut, frameAnalyzerConfiguration);
                                if (boyFromRobotPartTypeContour != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeContour);
                                    choiceList.Add(ItemsChoiceType.Contour);
                                }
                                break;
                            case CutType.BraceShoulder:
                                var boyFromRobotPartTypeBraceShoulder = CreateBraceShoulderTypeCut(analyzedBeam.ParsedBeam, cI as BraceShoulder);
                                if (boyFromRobotPartTypeBraceShoulder != null)
                                {
                                    itemList.Add(boyFromRobotPartTypeBraceShoulder);
                                    choiceList.Add(ItemsChoiceType.BraceShoulder);
                                }
                                break;
                            // Layout position cuts become markings built from their own position
                            // and layout length.
                            case CutType.LayoutPositionMarkCut:
                                var layputMarkingForCut = CreateLayoutMarkingOperation(analyzedBeam, cI as LayoutPositionMarkCut);
                                if (layputMarkingForCut != null)
                                {
                                    itemList.Add(layputMarkingForCut);
                                    choiceList.Add(ItemsChoiceType.Marking);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // Unless a left-end machine operation is already square, a square saw cut
                    // closes the far end at the beam's solid length. For example, a 3000 mm beam
                    // gets a Left saw cut at length measure 3000.
                    if (!haveWasTopSide)
                    {
                        if (!analyzedBeam.Cuts.Any(cI =>
                                          cI is MachineOperation &&
                                          cI.Type == CutType.MachineOperation &&
                                          (cI as MachineOperation).Position == CutPosition.Left
                                          && (cI as MachineOperation).Angle.IsDoublesEqual(Math.PI / 2.0)
                                          && (cI as MachineOperation).Bevel.IsDoublesEqual(Math.PI / 2.0)))
                        {
                            SawCutType sawCut = new SawCutType();
                            sawCut.Angle = 90;
                            sawCut.Bevel = 90;
                            sawCut.ReferenceSide = 3;
                            sawCut.Orientation = PartEndEnumerationType.Left;
                            sawCut.LengthMeas = analyzedBeam.ParsedBeam.L_by_Solids.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                            itemList.Add(sawCut);
                            choiceList.Add(ItemsChoiceType.SawCut);
                        }
                    }

                    // Beam labels come after the machining operations.
                    List<HHTextType> labels = CreateBeamLabelMarking(analyzedBeam.ParsedBeam, frameAnalyzerConfiguration);
                    if (!labels.IsNullOrEmptyIList())
                    {
                        foreach (HHTextType label in labels)
                        {
                            itemList.Add(label);
                            choiceList.Add(ItemsChoiceType.TextOutput);
                        }
                    }

                    // Position markings, their arrows and their labels are added last, sorted by a
                    // length measure read through reflection.
                    var toAdd = AddPositionMarkings(analyzedBeam, frameAnalyzerConfiguration);

                    if (!toAdd.IsNullOrEmptyIList())
                    {
                        toAdd = toAdd.OrderBy(
                            x => GetLenghtMeas(x.Item1)).ToList();
                        itemList.AddRange(toAdd.Select(x => x.Item1).ToList());
                        choiceList.AddRange(toAdd.Select(x => x.Item2).ToList());
                    }

                }

                // Both arrays are written together, which keeps the items and their choice tags
                // aligned.
                hmm.Operations.Items = itemList.ToArray();
                hmm.Operations.OperationChoiseTypeArray = choiceList.ToArray();
                return hmm;

            }
            catch
            {

            }
            // A failure anywhere above lands here, and the caller drops the beam.
            return null;
        }

        /// <summary>
        /// Builds a free contour in this order: a start point, then speed, depth and
        /// radius-correction parameters, then one line per profile curve to that curve's end point.
        /// Points are distances from the cut's X and Y distance planes, in millimetres. Any
        /// exception returns null.
        /// </summary>
        ContourType CreateContourTypeCut(IParsedBeam beamM, ProfileContourCut cut, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            try
            {
                var ret = new ContourType();
                ret.ReferenceSide = cut.Position.GetRederenceSide();
                ret.LengthMeas = cut.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                ret.CrossMeas1 = cut.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                ret.CrossMeas2 = 0;

                ret.ContourPoint = new ContourPointType();
                // The contour starts at the first curve's start point, and each later line ends
                // where its curve ends, so the path follows the curves in list order.
                var distanceFromStartX = cut.ProfileCurves[0].GetEndPoint(0).DistanceTo(cut.XDistancePlane);
                var distanceFromStartY = cut.ProfileCurves[0].GetEndPoint(0).DistanceTo(cut.YDistancePlane);
                // With PointZSpecified false, the XML serializer leaves Z out, so the 0 below is
                // not written.
                ret.ContourPoint.PointZSpecified = false;
                ret.ContourPoint.PointX = distanceFromStartX.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                ret.ContourPoint.PointY = distanceFromStartY.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                ret.ContourPoint.PointZ = 0;

                ret.DisplayWorkingPlane = HHBooleanType.False;

                var itemList = new List<object>();

                var parameterSpeedType = new ParameterSpeedType();


                // The feed speed is taken straight from the configuration without conversion.
                parameterSpeedType.Speed = frameAnalyzerConfig.ExportConfig.FrameElementsConfig.ContourCutSpeed;

                itemList.Add(parameterSpeedType);


                var parameterDepthType = new ParameterDepthType();
                // The depth is the configured offset plus the cut's own depth, both in API units,
                // converted once after adding.
                double depth = frameAnalyzerConfig.ExportConfig.FrameElementsConfig.ContourCutDepthOffset + cut.CutDepth;
                parameterDepthType.Depth = depth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                itemList.Add(parameterDepthType);

                // The tool radius is corrected to the left when the tool side is Left, and to the
                // right in every other case.
                var parameterRadiusCorrectionType = new ParameterRadiusCorrectionType
                { RadiusOffset = cut.ToolSideOrientation == VectorDirection.Left ? RadiusCorrectionEnumerationType.RpLeft : RadiusCorrectionEnumerationType.RpRight };

                itemList.Add(parameterRadiusCorrectionType);

                foreach (var profileCurve in cut.ProfileCurves)
                {
                    var distanceFromStartX1 = profileCurve.GetEndPoint(1).DistanceTo(cut.XDistancePlane);
                    var distanceFromStartY1 = profileCurve.GetEndPoint(1).DistanceTo(cut.YDistancePlane, true, -1, 1);
                    var contourLine = new ContourLineType();
                    contourLine.EndPointX = distanceFromStartX1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    contourLine.EndPointY = distanceFromStartY1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    itemList.Add(contourLine);
                }


                ret.Items = itemList.ToArray();
                return ret;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Provides the sort key for position markings. It reads a LengthMeas property by
        /// reflection and unboxes it as a double. Items without such a property, or with a
        /// non-double one, give 0 and sort first.
        /// </summary>
        double GetLenghtMeas(object x)
        {
            try
            {
                return (double)x.GetType().GetProperty("LengthMeas").GetValue(x);
            }
            catch { }
            return 0;

        }

        /// <summary>
        /// Collects markings, arrow layout lines and text labels for each marking info on the beam,
        /// as (item, choice tag) pairs for CreatePart to append. A marking info whose marking
        /// cannot be built, or has a negative length measure or spacing, contributes nothing at
        /// all, not even a label.
        /// </summary>
        List<Tuple<object, ItemsChoiceType>> AddPositionMarkings(IParsedBeamWithCuts analyzedBeam, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            var retVal = new List<Tuple<object, ItemsChoiceType>>();

            foreach (var markingInfo in analyzedBeam.ParsedBeam.BeamMarkings())
            {
                var lmt = CreateLayoutMarkingOperation(analyzedBeam, markingInfo.Position, markingInfo.Loop);
                if (lmt != null && lmt.LengthMeas.IsMoreOrEqual(0) && lmt.DoubleMarkingDist.IsMoreOrEqual(0))
                {
                    // Stud position markings are added whenever stud member positions are set to
                    // be printed.
                    if (markingInfo.MarkType == ElveVio.GeometryAnalyzer.Models.MarkingInfoType.StudsPositionMarking
                        && frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.PrintMembersPositions)
                    {
                        retVal.Add(new Tuple<object, ItemsChoiceType>(lmt, ItemsChoiceType.Marking));
                    }
                    else if (( // если это шпилька или пустое значение без использоания
                            markingInfo.Beam.E.IsStudByContainsOrEmptyUsage() &&
                            frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.PrintMembersPositions) ||
                        frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule
                             .PrintMembersPositions)
                    {
                        // Other markings are added only on the bounding faces.
                        if (markingInfo.IsOnBounding)
                        {
                            // Markings on sides 1 or 3 may be moved to side 2 or 4 when projection
                            // to a side is enabled: TopLeft selects 2, and any other choice
                            // selects 4. The stud rule is checked first, and the plate rule only
                            // when the stud rule does not apply.
                            if (lmt.ReferenceSide == 1 ||
                                lmt.ReferenceSide == 3)
                            {
                                if (markingInfo.Beam.E.IsStudByContainsOrEmptyUsage() &&
                                    frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.PrintMembersPositionsProjectedToSide)
                                {
                                    lmt.ReferenceSide =
                                        frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule
                                            .MembersPositionsProjectedToSide ==
                                        Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopLeft
                                            ? 2
                                            : 4;
                                }
                                else if (frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule
                                         .PrintMembersPositionsProjectedToSide)
                                {
                                    lmt.ReferenceSide =
                                        frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule
                                            .MembersPositionsProjectedToSide ==
                                        Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopLeft
                                            ? 2
                                            : 4;
                                }
                            }
                            retVal.Add(new Tuple<object, ItemsChoiceType>(lmt, ItemsChoiceType.Marking));
                            if (analyzedBeam.ParsedBeam.E.IsStudByContainsOrEmptyUsage() ? frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.PrintSidePositionArrows : frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.PrintSidePositionArrows)
                            {
                                // An arrow or X layout line is added when the helper can place
                                // one; it returns null when the member touches both planes.
                                var lt = CreatLayoutMarkingIfBeamIsFlushWithOneSideOrCenter(analyzedBeam, markingInfo.Position, markingInfo.Loop);
                                if (lt != null)
                                {
                                    retVal.Add(new Tuple<object, ItemsChoiceType>(lt, ItemsChoiceType.LayoutLine));
                                }
                            }
                        }
                    }
                    // A position label is tried whenever either rule marks position members,
                    // whether or not the marking itself was added above.
                    if (frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers || frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
                    {
                        var layoutMarkingLabel =
                            CreateLayoutMarkingLabel(analyzedBeam, markingInfo, frameAnalyzerConfig);
                        if (layoutMarkingLabel != null)
                        {
                            retVal.Add(new Tuple<object, ItemsChoiceType>(layoutMarkingLabel, ItemsChoiceType.TextOutput));
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds a marking from a parsed layout position cut. Its distance from the start becomes
        /// the position and its layout length becomes the marking spacing, both in millimetres.
        /// Returns null on any exception.
        /// </summary>
        MarkingType CreateLayoutMarkingOperation(IParsedBeamWithCuts parsedBeam, LayoutPositionMarkCut cut)
        {
            try
            {
                var ret = new MarkingType();
                ret.ReferenceSide = cut.Position.GetRederenceSide();
                ret.LengthMeas = cut.DistanceFromStart1.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                ret.DoubleMarkingDistSpecified = true;
                ret.DoubleMarkingDist = cut.LayoutLength.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                return ret;
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// Builds a marking from the outline of a member meeting this beam. Position and spacing
        /// are filled only when exactly two outline curves are perpendicular to the beam's location
        /// line. Otherwise only the side is set and the length measure keeps its default. There is
        /// no try/catch here, so an exception reaches CreatePart and drops the whole part.
        /// </summary>
        MarkingType CreateLayoutMarkingOperation(IParsedBeamWithCuts parsedBeam, CutPosition position, List<Curve> faceCurves)
        {
            #region Notes
            /*
               ___________
              |           |
    StartPoint|    ---    |EndPoint
              |___________|
            */
            #endregion


            var ret = new MarkingType();
            ret.ReferenceSide = position.GetRederenceSide();

            if (!faceCurves.IsNullOrEmptyIList())
            {
                var curvesWhitchPerpendicularToLocationLine =
                    faceCurves.FindAll(x => x.IsLinesPerpendicular(parsedBeam.ParsedBeam.LC_by_Solids));

                if (!curvesWhitchPerpendicularToLocationLine.IsNullOrEmptyIList() && curvesWhitchPerpendicularToLocationLine.Count == 2)
                {
                    // Ordering along the right plane's normal fixes which edge is last, and the
                    // middle point of that edge gives the length measure.
                    curvesWhitchPerpendicularToLocationLine =
                        curvesWhitchPerpendicularToLocationLine.OrderCurvesByDirection(parsedBeam.ParsedBeam.BP.Right.Normal);

                    ret.LengthMeas = (curvesWhitchPerpendicularToLocationLine.LastOrDefault().GetMiddlePointOfCurve()
                                     .DistanceFromStart(parsedBeam.ParsedBeam.BP.StartPlaneForDistance))
                                     .ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);

                    ret.DoubleMarkingDistSpecified = true;

                    // The spacing is the distance between the two parallel edges, so edges 45 mm
                    // apart give 45.
                    ret.DoubleMarkingDist = (curvesWhitchPerpendicularToLocationLine.FirstOrDefault().GetDistanceBetweenParallelLines(
                                           curvesWhitchPerpendicularToLocationLine.LastOrDefault()))
                                           .ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                }
            }


            return ret;
        }

        /// <summary>
        /// Builds an arrow or X layout line showing whether a member is flush with a side. The last
        /// perpendicular outline edge, ordered along the location line, is intersected with the
        /// side's bounding plane and with its shifted copy. Finding both intersections yields null.
        /// Otherwise the line sits at that edge's middle, with the edge spacing as its length. Any
        /// exception returns null.
        /// </summary>
        LayoutLineType CreatLayoutMarkingIfBeamIsFlushWithOneSideOrCenter(
            IParsedBeamWithCuts parsedBeam, CutPosition position, List<Curve> faceCurves)
        {
            LayoutLineType ret = null;
            try
            {
                Plane boundingPlaneShifted = null;
                Plane boundingPlane = parsedBeam.ParsedBeam.GetPlaneForOpeningCenterDistanceFromSide(position, ref boundingPlaneShifted);
                if (boundingPlane != null && boundingPlaneShifted != null)
                {
                    var foundCurves = faceCurves.FindAll(x => x.IsLinesPerpendicular(parsedBeam.ParsedBeam.LC_by_Solids));
                    if (!foundCurves.IsNullOrEmptyIList())
                    {
                        foundCurves =
                            foundCurves.OrderCurvesByDirection(parsedBeam.ParsedBeam.LoctionLineDirection());

                        var interFlush1 = foundCurves.LastOrDefault().CurvePlaneIntersection(boundingPlane);
                        var interFlushShifted = foundCurves.LastOrDefault().CurvePlaneIntersection(boundingPlaneShifted);
                        // A line is built only when at least one of the two planes misses the
                        // edge.
                        if (interFlush1 == null || interFlushShifted == null)
                        {
                            ret = new LayoutLineType();
                            ret.ReferenceSide = position.GetRederenceSide();

                            var middlePoint = foundCurves.LastOrDefault().GetMiddlePointOfCurve();
                            ret.LengthMeas = middlePoint.DistanceFromStart(parsedBeam.ParsedBeam.BP.StartPlaneForDistance)
                                .ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                            ret.DoubleMarkingDist = (foundCurves.FirstOrDefault().GetDistanceBetweenParallelLines(
                                                           foundCurves.LastOrDefault()))
                                                           .ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                            // A hit on the bounding plane gives an arrow from the minimum edge. A
                            // hit on the shifted plane only gives an arrow from the maximum edge.
                            // No hit gives an X from the minimum edge.
                            if (interFlush1 != null) //intersection was found
                            {
                                ret.ReferenceEdge = ReferenceEdgeEnumerationType.Qmin;
                                ret.LayoutType = LayoutTypeEnumeration.Arrow;
                            }
                            else if (interFlushShifted != null) // shifted intersection was found
                            {
                                ret.ReferenceEdge = ReferenceEdgeEnumerationType.Qmax;
                                ret.LayoutType = LayoutTypeEnumeration.Arrow;
                            }
                            else // no intersection were found
                            {
                                ret.ReferenceEdge = ReferenceEdgeEnumerationType.Qmin;
                                ret.LayoutType = LayoutTypeEnumeration.X;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Builds a text label at a member's position on this beam. It needs exactly two outline
        /// curves perpendicular to the location line; the first one after ordering along that line
        /// supplies the length measure. Returns null when the curves do not qualify or no text can
        /// be produced.
        /// </summary>
        HHTextType CreateLayoutMarkingLabel(IParsedBeamWithCuts parsedBeam, ElveVio.GeometryAnalyzer.Models.MarkingInfo mi, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            var foundCurves = mi.Loop.FindAll(x => x.IsLinesPerpendicular(parsedBeam.ParsedBeam.LC_by_Solids));
            if (!foundCurves.IsNullOrEmptyIList() && foundCurves.Count == 2)
            {
                foundCurves =
                    foundCurves.OrderCurvesByDirection(parsedBeam.ParsedBeam.LoctionLineDirection());

                // Side 2 is used when there is no marking configuration. Otherwise
                // GetMarkReferenceSide maps the configured mark position side.
                int referenceSide = 2;
                if (frameAnalyzerConfig.MarkingConfig != null)
                {
                    referenceSide = (mi.Beam?.E).IsStudByContainsOrEmptyUsage() || mi.MarkType == ElveVio.GeometryAnalyzer.Models.MarkingInfoType.StudsPositionMarking ?
                        GetMarkReferenceSide(frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionSide) : GetMarkReferenceSide(frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionSide);
                }
                var middlePoint = foundCurves.FirstOrDefault().GetMiddlePointOfCurve();
                var distanceFromStart = middlePoint.DistanceFromStart(parsedBeam.ParsedBeam.BP.StartPlaneForDistance);
                // The initial cross measure is the full width W_by_Solids for bottom positions and
                // 0 otherwise, swapped when the label is on side 4.
                var crossMeas = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? parsedBeam.ParsedBeam.W_by_Solids : 0;
                if (referenceSide == 4) crossMeas = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? 0 : parsedBeam.ParsedBeam.W_by_Solids;

                if (middlePoint != null)
                {
                    try
                    {
                        // This refines the cross measure. d is the distance from the member's mid
                        // point to its projection on the side's bounding plane: bottom positions
                        // use W − d and others use d, swapped on side 4. For example, W = 140 mm
                        // and d = 20 mm give 120 for a bottom position on side 2. If this throws,
                        // the initial value stays.
                        var distanceToProjection =
                            middlePoint.DistanceTo(parsedBeam.ParsedBeam.BP.GetBoundingPlaneByPosition(mi.Position).PointProjectionOnPlane(middlePoint));
                        crossMeas = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? parsedBeam.ParsedBeam.W_by_Solids - distanceToProjection : 0 + distanceToProjection;
                        if (referenceSide == 4) crossMeas = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? 0 + distanceToProjection : parsedBeam.ParsedBeam.W_by_Solids - distanceToProjection;

                    }
                    catch { }

                }

                // Text is placed Left for bottom positions and Right otherwise, reversed on side
                // 4.
                var textPlacementEnum = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? TextPlacementEnumerationType.Left : TextPlacementEnumerationType.Right;
                if (referenceSide == 4) textPlacementEnum = mi.Position == CutPosition.Bottom || mi.Position == CutPosition.BottomMin ? TextPlacementEnumerationType.Right : TextPlacementEnumerationType.Left;


                var fontSizeEnum = (mi.Beam?.E).IsStudByContainsOrEmptyUsage() || mi.MarkType == ElveVio.GeometryAnalyzer.Models.MarkingInfoType.StudsPositionMarking ?
                         frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.PositionNamingRule.TextPositioningRule.TextFontSize : frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.PositionNamingRule.TextPositioningRule.TextFontSize;

                string text = "";
                // The text source goes by priority. Stud position markings use the detail
                // element's CNC part number, then come the plate rule's position name and then the
                // stud rule's. Blank text yields no label.
                if (mi.MarkType == ElveVio.GeometryAnalyzer.Models.MarkingInfoType.StudsPositionMarking
                && frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
                {
                    text = mi.MarkingDetailElement.GetCNCPartNumber();
                }
                else if ((mi.Beam?.E).IsPlateByContains() &&
                         frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkPositionMembers)
                {
                    text = frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.GeneratePositionName(mi.Beam?.E);
                }
                else if ((mi.Beam?.E).IsStudByContainsOrEmptyUsage() &&
                         frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkPositionMembers)
                {
                    text = frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.GeneratePositionName(mi.Beam?.E);
                }

                if (!string.IsNullOrWhiteSpace(text))
                {
                    return CreateTextType(distanceFromStart, crossMeas, referenceSide, text, fontSizeEnum,
                        textPlacementEnum);
                }
            }

            return null;

        }


        /// <summary>
        /// Builds a drilling. Holes at the Left or Right positions use reference side 1 and keep
        /// their second cross measure. Other positions map their own side and set the second cross
        /// measure to zero.
        /// </summary>
        DrillingType CreateDrillCut(IParsedBeam beamM, DrillCut cI)
        {
            try
            {
                var teenone = new DrillingType();
                if (cI.Position == CutPosition.Left || cI.Position == CutPosition.Right)
                {
                    teenone.ReferenceSide = 1;
                }
                else
                {
                    teenone.ReferenceSide = cI.Position.GetRederenceSide();
                }


                teenone.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenone.DrillDiam = cI.Diameter.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenone.CountersinkDepth = cI.CountersinkDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenone.CountersinkDiam = cI.CountersinkDiam.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenone.HoleDepth = cI.Depth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenone.CrossMeas1 = cI.CrossMeas1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                if (cI.Position == CutPosition.Left || cI.Position == CutPosition.Right)
                {
                    teenone.CrossMeas2 = cI.CrossMeas2.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                }
                else
                {
                    teenone.CrossMeas2 = 0;
                }

                teenone.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                teenone.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                // Splinter-free is on for any non-blank value other than "no", ignoring case. So
                // "No" and blank give False, and "yes" gives True.
                teenone.SplinterFree = !string.IsNullOrWhiteSpace(cI.SplinterFree) && cI.SplinterFree.ToLower() != "no" ? HHBooleanType.True : HHBooleanType.False;
                return teenone;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a mortise. An explicit shape is converted. An unknown shape defaults to Round for
        /// rectangle mortises and Square for rectangle tenon cuts. The length location is always
        /// centred and the cross measure is always marked as given.
        /// </summary>
        MortiseType CreateMortiseCut(IParsedBeam beamM, MortiseCut cI)
        {
            try
            {
                var teenthree1 = new MortiseType();

                teenthree1.ReferenceSide = cI.Position.GetRederenceSide();
                if (cI.Shape != TenonShape.Unknown)
                {
                    teenthree1.Shape = ConvertToTenonShape(cI.Shape);
                }
                else
                {
                    teenthree1.Shape = cI.Type == CutType.RectangleMortiseCut ? CornerEnumerationType.Round : CornerEnumerationType.Square;
                }
                teenthree1.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenthree1.CornerRadius = cI.CornerRadius.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenthree1.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                teenthree1.Width = cI.CutWidth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenthree1.Depth = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                teenthree1.CrossMeasSpecified = true;
                teenthree1.CrossMeas = cI.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                teenthree1.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                teenthree1.LengthLocation = LeftCenterRightEnumerationType.Center;

                return teenthree1;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a birdsmouth. The slope comes from the cut's first inclination in degrees and the
        /// depth from the connection edge depth on the cut side, with spike drilling turned off.
        /// </summary>
        BirdsMouthType CreateBirdsMouthCut(IParsedBeam beamM, BirdMouthSimple cI)
        {
            try
            {
                var fourthfive = new BirdsMouthType();
                fourthfive.ReferenceSide = cI.Position.GetRederenceSide();
                fourthfive.RafterSpikeDrilling = HHBooleanType.False;

                fourthfive.RoofSlopeAngle = cI.Inclination1.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                fourthfive.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                fourthfive.Depth = cI.DepthOfConnectionEdgeToCutPositionSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                return fourthfive;
            }
            catch { }
            return null;

        }

        /// <summary>
        /// Builds a lap from a seat cut. The length measure is rounded to one decimal and the other
        /// values to two. CrossMeas2 carries the cut depth and the length orientation is centred.
        /// </summary>
        SeatCutType CreateSeatCut(IParsedBeam beamM, SeatCut cI)
        {
            try
            {
                var threefour = new SeatCutType();
                threefour.ReferenceSide = cI.Position.GetRederenceSide();
                threefour.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                threefour.CrossMeas1 = cI.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                threefour.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                threefour.CrossMeas2 = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                threefour.LengthOrientation = LeftCenterRightEnumerationType.Center;

                threefour.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                threefour.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                threefour.Rotation = cI.RotationAngle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                return threefour;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a saw cut on reference side 3. A Left position gives Left orientation and every
        /// other position gives Right.
        /// </summary>
        SawCutType CreateSawCutOperation(IParsedBeam beamM, MachineOperation cI)
        {
            try
            {
                var sawCut = new SawCutType();
                {
                    sawCut.ReferenceSide = 3;
                    sawCut.Orientation = cI.Position == CutPosition.Left ? PartEndEnumerationType.Left : PartEndEnumerationType.Right;

                    sawCut.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    sawCut.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    sawCut.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);


                    return sawCut;
                }
            }
            catch { }
            return null;

        }
        /// <summary>
        /// Builds an arch cut with centred orientation. Only side, depth, length and position are
        /// written.
        /// </summary>
        ArchCutType CreateArchCutOperation(IParsedBeam beamM, ArcCut cI)
        {
            try
            {
                ArchCutType archCutType = new ArchCutType();

                archCutType.ReferenceSide = cI.Position.GetRederenceSide();
                archCutType.Depth = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                archCutType.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                archCutType.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                archCutType.LengthOrientation = LeftCenterRightEnumerationType.Center;

                return archCutType;


            }
            catch { }
            return null;

        }
        /// <summary>
        /// Builds a housing from a machine operation. Width orientation is Center for rectangular
        /// opening types and Right otherwise. CreatePart calls this only for Housing cuts, so it
        /// comes out Right there. CrossMeas2 carries the cut depth.
        /// </summary>
        HousingType CreateHousingFromMachineCut(IParsedBeam beamM, MachineOperation cI)
        {
            try
            {
                var housingAlternativeCut = new HousingType();
                housingAlternativeCut.ReferenceSide = cI.Position.GetRederenceSide();

                housingAlternativeCut.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                housingAlternativeCut.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                housingAlternativeCut.LengthOrientation = LeftCenterRightEnumerationType.Center;

                housingAlternativeCut.Width = cI.CutWidth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                if (cI.Type == CutType.RectOpening || cI.Type == CutType.RectOpeningPartial)
                {
                    housingAlternativeCut.WidthOrientation = LeftCenterRightEnumerationType.Center;
                }
                else
                {
                    housingAlternativeCut.WidthOrientation = LeftCenterRightEnumerationType.Right;
                }
                housingAlternativeCut.CrossMeas1 = cI.CrossMeas1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                housingAlternativeCut.CrossMeas2 = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                housingAlternativeCut.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                housingAlternativeCut.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                return housingAlternativeCut;


            }
            catch { }
            return null;

        }

        /// <summary>
        /// Builds a housing from a housing cut, centred in both length and width, with CrossMeas2
        /// carrying the cut depth.
        /// </summary>
        HousingType CreateHousing(IParsedBeam beamM, HousingCut cI)
        {
            try
            {
                var twofive = new HousingType();

                twofive.ReferenceSide = cI.Position.GetRederenceSide();
                twofive.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.LengthOrientation = LeftCenterRightEnumerationType.Center;
                twofive.Width = cI.CutWidth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.WidthOrientation = LeftCenterRightEnumerationType.Center;
                twofive.CrossMeas1 = cI.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.CrossMeas2 = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Rotation = cI.RotationAngle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                return twofive;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a housing from a rectangular hole. Openings and partial openings are centred in
        /// width. The other type CreatePart sends here, the longitudinal bolt hole, is aligned
        /// Right.
        /// </summary>
        HousingType CreateRectOpening(IParsedBeam beamM, RectHoleCut cI)
        {
            try
            {
                var twofive = new HousingType();

                twofive.ReferenceSide = cI.Position.GetRederenceSide();
                twofive.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Length = cI.CutLenght.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.LengthOrientation = LeftCenterRightEnumerationType.Center;
                twofive.Width = cI.CutWidth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                if (cI.Type == CutType.RectOpening || cI.Type == CutType.RectOpeningPartial)
                {
                    twofive.WidthOrientation = LeftCenterRightEnumerationType.Center;
                }
                else
                {
                    twofive.WidthOrientation = LeftCenterRightEnumerationType.Right;
                }
                twofive.CrossMeas1 = cI.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.CrossMeas2 = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                twofive.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                twofive.Rotation = cI.Rotation.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);


                return twofive;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a hip/ridge cut from a machine operation. Its angle goes to Angle1 or Angle2
        /// according to the cut face side, and a combined cut fills the slot for its own side. A
        /// down face and an up face therefore give both angles. HipHeight takes CrossMeas2 and
        /// CrossMeas takes the cut depth.
        /// </summary>
        HipRidgeCutType CreateHipRidgeCut(IParsedBeam beamM, MachineOperation cI)
        {
            try
            {
                var retVal = new HipRidgeCutType();
                retVal.ReferenceSide = cI.Position.GetRederenceSide();

                SetHipRidgeCutSideAngle(retVal, cI.CutFaceSide, cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2));
                if (cI.CombinedCut != null)
                {
                    SetHipRidgeCutSideAngle(retVal, cI.CombinedCut.CutFaceSide, cI.CombinedCut.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2));
                }

                retVal.HipHeight = cI.CrossMeas2.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                retVal.CrossMeas = cI.CutDepth.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                return retVal;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Builds a hip/ridge cut from a rip cut: a single angle in Angle1 with Angle2 at zero. The
        /// hip height comes from the distance to the reference side and the cross measure from the
        /// depth.
        /// </summary>
        HipRidgeCutType CreateHipRidgeCut(IParsedBeam beamM, RipCut cI)
        {
            try
            {
                var housingAlternativeCut = new HipRidgeCutType();
                housingAlternativeCut.ReferenceSide = cI.Position.GetRederenceSide();

                housingAlternativeCut.Angle1 = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                housingAlternativeCut.Angle2 = 0;
                housingAlternativeCut.HipHeight = cI.DistanceFromReferenceSide.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                housingAlternativeCut.CrossMeas = cI.Depth.ConvertToMillimetersFromApiWithRounding(DocH.CurrentProjectDocument, true, true);
                return housingAlternativeCut;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Down faces write Angle2 and every other side writes Angle1. A second call for the same
        /// side overwrites the first.
        /// </summary>
        void SetHipRidgeCutSideAngle(HipRidgeCutType sawCut, PositionSide cutFaceSide, double angle)
        {
            if (cutFaceSide == PositionSide.Down)
            {
                sawCut.Angle2 = angle;
            }
            else
            {
                sawCut.Angle1 = angle;
            }
        }

        /// <summary>
        /// Builds a valley rafter birdsmouth. The cut's orientation is parsed by name into the
        /// part-end enum, and the method returns null if no member has that name. Linear values are
        /// rounded to one decimal and angles to two.
        /// </summary>
        ValleyRafterBirdsmouthType CreateValleyRafterBirdsmouth(IParsedBeam beamM, BirdMouthHipValley cI)
        {
            try
            {
                var twoeight = new ValleyRafterBirdsmouthType();
                PartEndEnumerationType orientation1 = PartEndEnumerationType.Right;

                if (Enum.TryParse(cI.Orientation.ToString(), out orientation1))
                {
                    twoeight.ReferenceSide = cI.Position.GetRederenceSide();
                    twoeight.RidgeOrientation = orientation1;
                    twoeight.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    twoeight.AngleLeft = cI.AngleLeft.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    twoeight.AngleRight = cI.AngleRight.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    twoeight.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    twoeight.CrossMeas = cI.CutCenterDistanceFromRightSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    twoeight.HipHeight = cI.RidgeHeight.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    twoeight.BirdsmouthDepthPlumb = cI.BMPlumbDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    twoeight.PurlinWidthLeft = cI.PurlinLeft.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    twoeight.PurlinWidthRight = cI.PurlinRight.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    return twoeight;
                }
            }
            catch { }
            return null;

        }

        /// <summary>
        /// Uses the same mapping as the valley rafter birdsmouth, written as a sloping birdsmouth
        /// with the relief cut set to No.
        /// </summary>
        SlopingBirdsmouthType CreateSlopingBirdsmouth(IParsedBeam beamM, BirdMouthHipValley cI)
        {
            try
            {
                var threenine = new SlopingBirdsmouthType();
                PartEndEnumerationType orientation = PartEndEnumerationType.Right;

                if (Enum.TryParse(cI.Orientation.ToString(), out orientation))
                {
                    threenine.ReferenceSide = cI.Position.GetRederenceSide();
                    threenine.RidgeOrientation = orientation;
                    threenine.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    threenine.AngleLeft = cI.AngleLeft.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    threenine.AngleRight = cI.AngleRight.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    threenine.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    threenine.CrossMeas = cI.CutCenterDistanceFromRightSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    threenine.HipHeight = cI.RidgeHeight.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    threenine.BirdsmouthDepthPlumb = cI.BMPlumbDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    threenine.PurlinWidthLeft = cI.PurlinLeft.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    threenine.PurlinWidthRight = cI.PurlinRight.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    threenine.ReliefCut = ReliefCutEnumerationType.No;

                    return threenine;
                }
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// Builds a V cut. The reference side comes from the first side, the orientation is parsed
        /// by name (null if there is no match), and CrossMeas2 comes from the cut centre's distance
        /// to the right side. Linear values use one decimal.
        /// </summary>
        VCutType CreateVCutType(IParsedBeam beamM, VCutOperation cI)
        {
            try
            {
                var wcut = new VCutType();
                PartEndEnumerationType orientation1 = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out orientation1))
                {
                    wcut.ReferenceSide = cI.ReferenceSide1.GetRederenceSide();
                    wcut.Orientation = orientation1;

                    wcut.Bevel1 = cI.Bevel1.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    wcut.Bevel2 = cI.Bevel2.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);


                    wcut.Angle1 = cI.Angle1.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    wcut.Angle2 = cI.Angle2.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                    wcut.CrossMeas1 = cI.CrossMeas1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);

                    wcut.CrossMeas2 = cI.CutCenterDistanceFromRightSide.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    wcut.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 1);
                    return wcut;
                }
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// Builds a dovetail tenon derived from a mortise detail. It matches
        /// CreateDovetailTenonTypeCut except that its length comes from CutLength. Returns null
        /// when the orientation name does not parse or on any exception.
        /// </summary>
        DovetailTenonType CreateDovetailMortiseTenonTypeCut(IParsedBeam beamM, TenonFromDovetailMortiseDetail cI)
        {
            try
            {
                PartEndEnumerationType orientation1 = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out orientation1))
                {
                    return
                        new DovetailTenonType()
                        {
                            Orientation = orientation1,
                            ReferenceSide = cI.Position.GetRederenceSide(),
                            Offset = cI.Offset.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            CrossMeas = cI.CrossMeas.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Depth = cI.Depth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            MiddlePlane = cI.MiddlePlane.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Rotation = cI.Rotation.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Cone = cI.Cone.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Length = cI.CutLength.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Width = cI.Width.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2)
                        };
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a dovetail tenon from a parsed dovetail tenon cut, with all lengths in
        /// millimetres and angles in degrees, to two decimals.
        /// </summary>
        DovetailTenonType CreateDovetailTenonTypeCut(IParsedBeam beamM, DovetailTenon cI)
        {
            try
            {
                PartEndEnumerationType orientation1 = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out orientation1))
                {

                    return
                        new DovetailTenonType()
                        {
                            Orientation = orientation1,
                            ReferenceSide = cI.Position.GetRederenceSide(),
                            Offset = cI.Offset.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            CrossMeas = cI.CrossMeas.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Depth = cI.Depth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            MiddlePlane = cI.MiddlePlane.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Rotation = cI.Rotation.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Cone = cI.Cone.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Length = cI.Length.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Width = cI.Width.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2)
                        };

                }
            }
            catch
            {
            }
            return null;

        }

        /// <summary>
        /// Builds a tenon. The corner radius is always written but flagged as given only for the
        /// Radius shape. BackCut is taken from the cut's offset.
        /// </summary>
        TenonType CreateTenonTypeCut(IParsedBeam beamM, Tenon cI)
        {
            try
            {
                var tenon = new TenonType();
                PartEndEnumerationType orientation1 = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out orientation1))
                {
                    tenon.Orientation = orientation1;
                    tenon.ReferenceSide = cI.Position.GetRederenceSide();
                    tenon.Shape = ConvertToTenonShape(cI.Shape);
                    tenon.CornerRadius = cI.Radius.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.CornerRadiusSpecified = tenon.Shape == CornerEnumerationType.Radius;
                    tenon.BackCut = cI.Offset.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.CrossMeas = cI.CrossMeas.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Depth = cI.Depth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Bevel = cI.Bevel.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Rotation = cI.Rotation.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Length = cI.Length.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    tenon.Width = cI.Width.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                    return tenon;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Radius maps to Radius and SquareKerf maps to Square. Every other shape, Unknown
        /// included, becomes Round.
        /// </summary>
        CornerEnumerationType ConvertToTenonShape(TenonShape cIShape)
        {
            switch (cIShape)
            {
                case TenonShape.Radius:
                    return CornerEnumerationType.Radius;
                case TenonShape.SquareKerf:
                    return CornerEnumerationType.Square;
                default:
                    return CornerEnumerationType.Round;
            }
        }

        /// <summary>
        /// Builds an arch profile contour at the end of the beam. FirstArc is Concave when the
        /// start arch text equals "concave", ignoring case, and Convex for any other text. A null
        /// text throws, and the method returns null.
        /// </summary>
        ProfileContourType CreateProfileContourTypeCut(IParsedBeam beamM, ProfileArchCotour cI)
        {
            try
            {
                PartEndEnumerationType rippEnum = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out rippEnum))
                {
                    return
                        new ProfileContourType()
                        {
                            Orientation = rippEnum,
                            ReferenceSide = cI.Position.GetRederenceSide(),
                            LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            ContourLength = cI.ContourLegth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Angle = cI.Pitch.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            StartDepth = cI.StartingDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            EndDepth = cI.EndDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            StartOffset = cI.BeginHeel.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            EndOffset = cI.EndHeel.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            CenterOffset = cI.MiddleStep.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            OffsetDepth = cI.OffsetDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            FirstArc = cI.StartArch.ToLower() == "concave" ? FirstArcEnumerationType.Concave : FirstArcEnumerationType.Convex,
                            ArcQuantity = cI.NumberArches
                        };
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a brace shoulder. Splinter-free follows the cut's flag and is False only when
        /// that flag is false.
        /// </summary>
        BraceShoulderType CreateBraceShoulderTypeCut(IParsedBeam analyzedBeamParsedBeam, BraceShoulder cI)
        {
            try
            {
                PartEndEnumerationType rippEnum = PartEndEnumerationType.Right;
                if (Enum.TryParse(cI.Orientation.ToString(), out rippEnum))
                {
                    return
                        new BraceShoulderType
                        {
                            Orientation = rippEnum,
                            ReferenceSide = cI.Position.GetRederenceSide(),
                            LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Angle = cI.Angle.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Depth1 = cI.Depth1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            Depth2 = cI.Depth2.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2),
                            SplinterFree = cI.SplinterFree == false ? HHBooleanType.False : HHBooleanType.True

                        };
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds a dovetail mortise. The cross measure comes from the cut's offset and the
        /// reference edge is copied unchanged.
        /// </summary>
        DovetailMortiseType CreateDovtailMortiseCut(IParsedBeam beamM, DovetailMortise cI)
        {
            try
            {
                var dovetailMortiseType = new DovetailMortiseType();

                dovetailMortiseType.ReferenceSide = cI.Position.GetRederenceSide();
                dovetailMortiseType.LengthMeas = cI.DistanceFromStart1.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.CrossMeas = cI.Offset.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.Depth = cI.CutDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.AddDepth = cI.AddDepth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.MiddlePlane = cI.MiddlePlane.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.ReferenceEdge = cI.ReferenceEdge;
                dovetailMortiseType.Rotation = cI.Rotation.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.Width = cI.CutWidth.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
                dovetailMortiseType.Cone = cI.Cone.ConvertToDecimalDegreesFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);

                return dovetailMortiseType;

            }
            catch { }
            return null;
        }

        /// <summary>
        /// Chooses the marking rules for a beam label in a fixed priority: plates, then studs, then
        /// wood details, each only when its rule marks members. Returns null when no rule applies,
        /// when there is no marking configuration, or on any exception.
        /// </summary>
        List<HHTextType> CreateBeamLabelMarking(IParsedBeam beamM, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            try
            {
                if (frameAnalyzerConfig?.MarkingConfig != null)
                {
                    if (beamM.E.IsPlateByContains() && frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules.CommonNamingRule.MarkMembers)
                    {
                        return CreateBeamLabelMarking(beamM, frameAnalyzerConfig.MarkingConfig.PlatesMarkingRules);
                    }
                    if (beamM.E.IsStudByContainsOrEmptyUsage() && frameAnalyzerConfig.MarkingConfig.StudsMarkingRules.CommonNamingRule.MarkMembers)
                    {
                        return CreateBeamLabelMarking(beamM, frameAnalyzerConfig.MarkingConfig.StudsMarkingRules);
                    }
                    if (beamM.E.IsDetail() && frameAnalyzerConfig.MarkingConfig.WoodenDetailsMarkingRules.CommonNamingRule.MarkMembers)
                    {
                        return CreateBeamLabelMarking(beamM, frameAnalyzerConfig.MarkingConfig.WoodenDetailsMarkingRules);
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Builds label text objects according to the rule's text placement. ByCenter puts one
        /// label at the offset from the start, aligned left. MiddleOfElement puts one at half the
        /// length, centred. NearBoundingLeft puts one at the length minus the offset, aligned
        /// right, and NearBoundingRight writes both end labels. The cross measure is half of b() in
        /// every case. For example, a length of 3000 and an offset of 150 give 150 and 2850. Blank
        /// text or any other placement returns null.
        /// </summary>
        List<HHTextType> CreateBeamLabelMarking(IParsedBeam beamM, Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.CNCMarkingRule rules)
        {
            string text = rules.GenerateMarkName(beamM.E);

            if (!string.IsNullOrWhiteSpace(text))
            {
                int referenceSide = GetMarkReferenceSide(rules.CommonNamingRule.MarkingSide);
                var distanceFromRight = rules.MarkNamingRule.TextPositioningRule.TextPositionOffset;
                if (rules.MarkNamingRule.TextPositioningRule.TextPlacement ==
                    Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.TextPositioningType.ByCenter)
                {
                    var labelMarkingType = CreateTextType(distanceFromRight,
                        beamM.b() / 2, referenceSide, text,
                        rules.MarkNamingRule.TextPositioningRule.TextFontSize,
                        TextPlacementEnumerationType.Center, LeftCenterRightEnumerationType.Left);
                    if (labelMarkingType != null)
                    {
                        return new List<HHTextType> { labelMarkingType };
                    }
                }
                else if (rules.MarkNamingRule.TextPositioningRule.TextPlacement ==
                         Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.TextPositioningType.MiddleOfElement)
                {
                    var labelMarkingType = CreateTextType(beamM.L_by_Solids / 2,
                        beamM.b() / 2, referenceSide, text,
                        rules.MarkNamingRule.TextPositioningRule.TextFontSize,
                        TextPlacementEnumerationType.Center, LeftCenterRightEnumerationType.Center);
                    if (labelMarkingType != null)
                    {
                        return new List<HHTextType> { labelMarkingType };
                    }
                }
                else if (rules.MarkNamingRule.TextPositioningRule.TextPlacement ==
                         Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.TextPositioningType.NearBoundingLeft)
                {
                    var labelMarkingType = CreateTextType(beamM.L_by_Solids - distanceFromRight,
                        beamM.b() / 2, referenceSide, text,
                        rules.MarkNamingRule.TextPositioningRule.TextFontSize,
                        TextPlacementEnumerationType.Center, LeftCenterRightEnumerationType.Right);
                    if (labelMarkingType != null)
                    {
                        return new List<HHTextType> { labelMarkingType };
                    }
                }
                else if (rules.MarkNamingRule.TextPositioningRule.TextPlacement ==
                         Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.TextPositioningType.NearBoundingRight)
                {
                    var brtTop = CreateTextType(distanceFromRight,
                        beamM.b() / 2, referenceSide, text,
                        rules.MarkNamingRule.TextPositioningRule.TextFontSize,
                        TextPlacementEnumerationType.Center, LeftCenterRightEnumerationType.Left);
                    var brtBottom = CreateTextType(beamM.L_by_Solids - distanceFromRight,
                        beamM.b() / 2, referenceSide, text,
                        rules.MarkNamingRule.TextPositioningRule.TextFontSize,
                        TextPlacementEnumerationType.Center, LeftCenterRightEnumerationType.Right);
                    List<HHTextType> lbrt = new List<HHTextType>();
                    if (brtTop != null)
                    {
                        lbrt.Add(brtTop);
                    }
                    if (brtBottom != null)
                    {
                        lbrt.Add(brtBottom);
                    }
                    return lbrt;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the configured side to a reference side: TopLeft to 2, BottomLeft to 4, TopRight to
        /// 1, BottomRight to 3, and anything else to 2.
        /// </summary>
        int GetMarkReferenceSide(Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum configMarkSide)
        {
            int referenceSide = 2;
            if (configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopLeft || configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.BottomLeft)
            {
                referenceSide = configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopLeft ? 2 : 4;
            }
            else if (configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopRight || configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.BottomRight)
            {
                referenceSide = configMarkSide == Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.LayoutMarkingSideEnum.TopRight ? 1 : 3;
            }
            return referenceSide;
        }

        /// <summary>
        /// Creates a text output at the given length and cross measures, both converted from API
        /// units to millimetres with two decimals. Placement and cross measure are always flagged
        /// as given, and the alignment defaults to Right.
        /// </summary>
        HHTextType CreateTextType(double lengthMeas, double crossMeas, int referenceSide, string text,
            Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.FontSizeEnumerationType fontSizeEnum, TextPlacementEnumerationType textPlacementEnum,
             LeftCenterRightEnumerationType textAlignement = LeftCenterRightEnumerationType.Right)
        {
            var ret = new HHTextType();
            ret.ReferenceSide = referenceSide;
            ret.LengthMeas = lengthMeas.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
            ret.Text = text;
            ret.TextAlignment = textAlignement;
            if (referenceSide == 2 || referenceSide == 3)
            {
                ret.TextDirection = TextDirectionEnumerationType.Normal;
            }
            else
            {
                ret.TextDirection = TextDirectionEnumerationType.Normal;
            }
            ret.FontSize = fontSizeEnum;
            ret.TextPlacement = textPlacementEnum;
            ret.TextPlacementSpecified = true;
            ret.CrossMeasSpecified = true;
            ret.CrossMeas = crossMeas.ConvertToMillimetersFromApiWithRoundingSpecified(DocH.CurrentProjectDocument, 2);
            return ret;
        }

        /// <summary>
        /// сохранение файлов для формата
        /// </summary>
        public bool PersistData()
        {
            // Writes every queued job as XML. A job whose folder path is blank is skipped
            // silently. A non-blank folder that does not exist hides the progress display and
            // shows a warning, and then the loop continues. Returns true when at least one file
            // exists after writing.
            bool savedAtLeastOne = false;
            Logger.Init(false, false, false);
            foreach (var row in JobsForPersistance)
            {
                // The folder is created from the configuration stored with the job, so jobs from
                // different frames can go to different folders.
                string folderPath = _fileNameAndFolderCachedProvider.Provide(row.Item2).FolderCreator.Create();
                if (!string.IsNullOrWhiteSpace(folderPath) && Directory.Exists(folderPath))
                {
                    // The name is made valid for the file system before it is joined to the
                    // folder.
                    string fileName = row.Item1.FixFileNameValid();
                    var path = Path.Combine(folderPath, fileName);
                    // Paths that fail the length check are skipped without a message.
                    if (InputOutputUtilities.CheckFilePathLength(path, true))
                    {
                        Serializer.SerializeXml(row.Item3, path);
                        // Success is judged by the file existing afterwards, and each saved path
                        // is logged.
                        if (InputOutputUtilities.FileExists(path))
                        {
                            savedAtLeastOne = true;
                            Logger.WriteLine(path);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(folderPath) && !Directory.Exists(folderPath))
                {
                    ProgressUtilities.Hide(false);
                    System.Windows.Forms.MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageCustomFolderNotFoundRunConfig"), folderPath), Ac.Mui.Localization.GetString("commandExportToCnc"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            return savedAtLeastOne;
        }


        #endregion
    }
}
