/*
 * Turns parsed wall frames into MiTek Shopnet markup jobs and writes each job to disk as XML.
 * FormatDataForPersistance builds one Panel per parsed frame, with its level, its sizes in decimal
 * inches, a load-bearing flag and boards taken from the framing layers. It then either merges the
 * panels through JoinFrames or makes one job per panel, and appends each job to JobsForPersistance
 * together with a file name and a source frame. PersistData must run afterwards; it resolves an
 * output folder for each queued job and serializes it there. The list is only ever appended to, so
 * repeated formatting calls keep adding jobs.
 */
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.EasyFrame;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.Cuts;
using ElveVio.Revit.Extentions.Common;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using Ac.Mui;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Level = ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO.Level;
using Panel = ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO.Panel;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw
{
    /// <summary>
    /// Implements ICncFormat with two steps: FormatDataForPersistance queues the jobs and
    /// PersistData writes them.
    /// </summary>
    public class MiTekEHXSawFrameFormat : ICncFormat
    {
        private DocumentContainer _docH;

        public DocumentContainer DocH
        {
            get => _docH;
            set => _docH = value;
        }

        FileNameAndFolderCachedProvider _fileNameAndFolderCachedProvider;
        /// <summary>
        /// Each tuple holds the file name, the job tree to serialize and the frame whose config
        /// PersistData uses to find the output folder; nothing in this class clears the list.
        /// </summary>
        public List<Tuple<string, MITEK_SHOPNET_MARKUP_LANGUAGE_FILE, IParsedHost>> JobsForPersistance { get; set; } = new List<Tuple<string, MITEK_SHOPNET_MARKUP_LANGUAGE_FILE, IParsedHost>>();
        /// <summary>
        /// Built in the constructor from the same document container; it turns one parsed beam into
        /// a wrapper whose P is the Board that gets exported.
        /// </summary>
        private IBeamAsPartProvider<In4HornetSawFramePartWrapper> _beamAsPartProvider;

        public MiTekEHXSawFrameFormat(DocumentContainer docH, FileNameAndFolderCachedProvider fileNameAndFolderCachedProvider)
        {
            DocH = docH;
            _fileNameAndFolderCachedProvider = fileNameAndFolderCachedProvider;
            _beamAsPartProvider = new BeamAsIn4HornetSawBoardProvider(docH);
        }

        /// <summary>
        /// Returns true when the list holds any job, including jobs from earlier calls, and false
        /// on any exception; in the one-job-per-panel path, jobs appended before the exception stay
        /// in the list.
        /// </summary>
        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            try
            {
                // A null or empty input adds nothing, so the result then depends only on jobs
                // already queued.
                if (!CollectionUtils.IsNullOrEmptyIList(parsedFrames))
                {
                    List<Panel> panels = new List<Panel>();
                    // Follows the input order, so the frames get 0, 1, 2 and so on; BundleLayer
                    // later copies the same value.
                    int wallSequence = 0;
                    foreach (var parsedFrame in parsedFrames)
                    {
                        // Each size is converted and then passed through Math.Round to two
                        // decimals, which uses banker's rounding by default, so a converted 96.125
                        // becomes 96.12. A host without a UniqueId gets a fresh GUID, which
                        // differs on every run.
                        Panel panel = new Panel
                        {
                            ParsedFrame = parsedFrame,
                            Level = AnalyzeFrameLevel(parsedFrame),
                            PanelGuid = parsedFrame.Frame.HostElement?.UniqueId ?? Guid.NewGuid().ToString(),
                            Label = parsedFrame.Frame.FrameAnalyzerConfig.MarkingConfig.FrameMarkingRules.GenerateComponentName(parsedFrame.Frame.HostElement, "0", _docH),
                            WallSequence = wallSequence++,
                            LayerPosition = 1,
                            Height = Math.Round(MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(parsedFrame.BoundingH, _docH.CurrentProjectDocument, 3), 2),
                            Thickness = Math.Round(MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(parsedFrame.BoundingThickness, _docH.CurrentProjectDocument, 3), 2),
                            WallLength = Math.Round(MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(parsedFrame.BoundingL, _docH.CurrentProjectDocument, 3), 2),
                            StudSpacing = Math.Round(MyUnit.ConvertToDecimalInchesFromApiWithRoundingSpecified(parsedFrame.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.PanelIn4StudSpacing, _docH.CurrentProjectDocument, 3), 2),
                            Start = 0,
                            Stop = 0,
                            LoadBearing = "NO",
                            Category = DefineElementDesignation(parsedFrame.Frame.HostElement)
                        };
                        // Set after the initializer because an object initializer cannot read the
                        // panel's own WallSequence or WallLength.
                        panel.BundleLayer = panel.WallSequence;
                        panel.Stop = panel.WallLength;
                        // LoadBearing stays "NO" unless the host is a HostObject that the Revit
                        // utility reports as bearing.
                        if (parsedFrame.Frame.HostElement is HostObject host)
                        {
                            panel.LoadBearing = HostObjectUtilities.IsBearing(host) ? "YES" : "NO";
                        }
                        panel.OnScreenInstruction = "OnScreenInstruction, Panel";
                        panel.BoardFeet = "BoardFeet, Panel";
                        panel.Boards = new List<Board>();

                        foreach (var parsedLayer in parsedFrame.ParsedLayers)
                        {
                            // Virtual layers never produce boards, whatever their concrete type.
                            if (parsedLayer.IsVirtualByCompoundLayerStructureInfo || parsedLayer.IsVirtual)
                            {
                                continue;
                            }

                            List<Board> newBoards = new List<Board>();
                            if (parsedLayer is ParsedLayerFrame parsedLayerFrame)
                            {
                                newBoards = AnalyzeFraming(parsedFrame, parsedLayer, parsedLayerFrame.ParsedBeams);
                            }
                            else if (parsedLayer is ParsedLayerCombined parsedLayerCombined)
                            {
                                // Framings can be null; AnalyzeFraming then returns an empty list
                                // and nothing is added.
                                newBoards = AnalyzeFraming(parsedFrame, parsedLayer, parsedLayerCombined.Framings?.ParsedBeams);
                            }
                            else if (parsedLayer is ParsedLayerPaneling || parsedLayer is ParsedLayerCLT)
                            {
                                continue;
                            }
                            if (!CollectionUtils.IsNullOrEmptyIList(newBoards))
                            {
                                panel.Boards.AddRange(newBoards);
                            }
                        }
                        panels.Add(panel);
                    }

                    // join frames.
                    if (parsedFrames.Any(x => x.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JointToOneFile) && parsedFrames.Count > 1)
                    {
                        // Frames are joined only when at least one frame requests it and there are
                        // two or more frames; a lone flagged frame still goes through the
                        // per-panel branch.
                        JoinFrames(panels);
                    }
                    else
                    {
                        foreach (var panel in panels)
                        {
                            // Each panel becomes a separate job with one level and one bundle, and
                            // the bundle takes the panel's INT/EXT category as its label.
                            var job = new MITEK_SHOPNET_MARKUP_LANGUAGE_FILE
                            {
                                Job = new Job
                                {
                                    JobID = panel.ParsedFrame.Frame.FrameAnalyzerConfig.MarkingConfig.FrameMarkingRules.GenerateFrameName(panel.ParsedFrame.Frame.HostElement, "0", _docH),
                                    Levels = new List<Level>
                            {
                                panel.Level
                            }
                                }
                            };
                            var bundle = new Bundle
                            {
                                Label = panel.Category,
                                BundleGuid = Guid.NewGuid().ToString(),
                                Panels = new List<Panel> { panel }
                            };
                            job.Job.Levels[0].Bundles = new List<Bundle> { bundle };
                            // The provider is looked up by the frame's own config, so frames with
                            // different configs can get names from different rules.
                            string fileName = this._fileNameAndFolderCachedProvider.Provide(panel.ParsedFrame.Frame.FrameAnalyzerConfig).FileNameProvider.GenerateFileName(new List<IParsedHost>() { panel.ParsedFrame });
                            JobsForPersistance.Add(new Tuple<string, MITEK_SHOPNET_MARKUP_LANGUAGE_FILE, IParsedHost>(fileName, job, panel.ParsedFrame));
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return this.JobsForPersistance.Any();
        }


        /// <summary>
        /// The Revit level's GUID and name are copied; a host without a level gets "-1" and "none".
        /// LevelNo stays 0 unless the helper finds an integer in the name.
        /// </summary>
        private Level AnalyzeFrameLevel(IParsedHost frame)
        {
            Level level = new Level();
            var rvtLevel = LevelUtils.GetLevel(frame.Frame.HostElement);
            level.LevelGuid = rvtLevel?.UniqueId ?? "-1";
            level.Description = rvtLevel?.Name ?? "none";
            level.LevelNo = 0;
            // "none" is not blank, so extraction is still attempted on the fallback name.
            if (!string.IsNullOrWhiteSpace(level.Description) &&
                 StringUtils.ExtractIntegerFromString(level.Description, out var levelNum))
            {
                level.LevelNo = levelNum;
            }
            return level;
        }

        /// <summary>
        /// partIndex increases only for boards the provider accepts, so indices run from 0 to n-1
        /// without gaps. It restarts on every call, so boards from different layers of one panel
        /// can share an index.
        /// </summary>
        private List<Board> AnalyzeFraming(IParsedHost frame, IParsedLayer layer, List<IParsedBeamWithCuts> parsedBeamWithCuts)
        {
            List<Board> boards = new List<Board>();
            if (!CollectionUtils.IsNullOrEmptyIList(parsedBeamWithCuts))
            {
                int partIndex = 0;
                foreach (var parsedBeam in parsedBeamWithCuts)
                {
                    bool tenonsCrossCuts = false;
                    bool tenonsFaceCuts = false;
                    // Changes parsedBeam before it is wrapped, so the board sees the cleaned cuts;
                    // the two flags it sets are not used here.
                    CutParsingHelperUtils.RemoveCleanCutsWhitchInterferenceWithTenons(parsedBeam, ref tenonsCrossCuts, ref tenonsFaceCuts);
                    var wrapper = _beamAsPartProvider.Provide(new BeamAsPartProviderArgs(frame, layer, parsedBeam));
                    if (wrapper != null)
                    {
                        wrapper.P.PartIndex = partIndex++;
                        boards.Add(wrapper.P);
                    }
                }
            }
            return boards;
        }

        /// <summary>
        /// The caller only reaches this when some panel carries the join flag, and Find depends on
        /// that. That first flagged frame supplies the split settings, naming rule and folder
        /// config for every group. Panels are grouped by split parameter value into files, then by
        /// level GUID into levels, then by bundle parameter into bundles.
        /// </summary>
        private void JoinFrames(List<Panel> panels)
        {
            var firstFrame = panels.Find(x => x.ParsedFrame.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JointToOneFile)
            .ParsedFrame;
            var splitParamInfo = firstFrame.Frame.FrameAnalyzerConfig.ExportConfig.FileNamingConfigByParams.SplitByParamInfo;
            var bundleSplitParamInfo = firstFrame.Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig.SplitBundlesByParamInfo;
            // A null parameter value groups with an empty one, so hosts with values "A", "A", null
            // and "" produce two files: one for "A" and one for the blank key.
            foreach (var panelsGrupedByFrames in panels.GroupBy(x => (splitParamInfo[x.ParsedFrame.Frame.HostElement] ?.ToString() ?? "")))
            {
                var frameGrupedPanels = panelsGrupedByFrames.Select(x => x).ToList();
                string fileName = this._fileNameAndFolderCachedProvider.Provide(firstFrame.Frame.FrameAnalyzerConfig).FileNameProvider.GenerateFileName(frameGrupedPanels.Select(x => x.ParsedFrame).ToList());
                MITEK_SHOPNET_MARKUP_LANGUAGE_FILE job = new MITEK_SHOPNET_MARKUP_LANGUAGE_FILE
                {
                    Job = new Job
                    {
                        JobID = GenerateJobName(firstFrame.Frame.FrameAnalyzerConfig.MarkingConfig.FrameMarkingRules.FrameNamingRule, frameGrupedPanels.Select(x => x.ParsedFrame).ToList())
                    },
                };

                List<Level> levels = new List<Level>();
                // Every panel whose host has no level shares the key "-1" and lands in a single
                // Level.
                foreach (var frameGrupedPanelsByLevel in frameGrupedPanels.GroupBy(x => x.Level.LevelGuid.ToString()))
                {
                    List<Panel> panelsByLevel = frameGrupedPanelsByLevel.Select(x => x).ToList();
                    List<Bundle> bundles = new List<Bundle>();
                    foreach (var bundleFromOneLevel in panelsByLevel.GroupBy(x => (bundleSplitParamInfo[x.ParsedFrame.Frame.HostElement]?.ToString() ?? "")))
                    {
                        var bundlePanels = bundleFromOneLevel.Select(x => x).ToList();
                        Bundle bundle = new Bundle
                        {
                            Label = String.IsNullOrWhiteSpace(bundleFromOneLevel.Key) ? bundlePanels[0].Category : bundleFromOneLevel.Key,
                            BundleGuid = Guid.NewGuid().ToString(),
                            Panels = bundlePanels
                        };
                        bundles.Add(bundle);
                    }

                    // The panels in a group share a GUID, so the first panel's description and
                    // number stand for the whole group.
                    var level = new Level
                    {
                        Description = panelsByLevel[0].Level.Description,
                        LevelNo = panelsByLevel[0].Level.LevelNo,
                        LevelGuid = panelsByLevel[0].Level.LevelGuid,
                        Bundles = bundles
                    };
                    levels.Add(level);
                }
                job.Job.Levels = levels;
                // Every group stores firstFrame, so PersistData resolves the folder for all joined
                // files from that one frame's config.
                JobsForPersistance.Add(new Tuple<string, MITEK_SHOPNET_MARKUP_LANGUAGE_FILE, IParsedHost>(fileName, job, firstFrame));
            }
        }

        /// <summary>
        /// Reuses the EasyFrame file name generator with an empty extension, so the job ID is the
        /// generated name without a file suffix.
        /// </summary>
        private string GenerateJobName(
            NamingRuleByParameter nameProvider,
            List<IParsedHost> frames)
        {
            var fileNameprovider = new FileNameProviderEasyFrame(_docH, nameProvider);
            fileNameprovider.FileExtention = "";
            return fileNameprovider.GenerateFileName(frames);
        }

        /// <summary>
        /// Returns true if at least one file exists after writing. Jobs whose folder is blank are
        /// skipped without notice; an existing but missing folder shows a warning for each such job
        /// and skips it.
        /// </summary>
        public bool PersistData()
        {
            bool saveSuccessfully = false;
            Logger.Init(false, false, false);
            foreach (var job in JobsForPersistance)
            {
                string customFolder = this._fileNameAndFolderCachedProvider.Provide(job.Item3.Frame.FrameAnalyzerConfig).FolderCreator.Create();
                if (!string.IsNullOrWhiteSpace(customFolder) && Directory.Exists(customFolder))
                {
                    // The name is made valid before it is joined to the folder, and the full path
                    // has to pass the length check or the job is skipped.
                    string fileName = FileNameUtils.FixFileNameValid(job.Item1);
                    string fullPath = Path.Combine(customFolder, fileName);
                    if (InputOutputUtilities.CheckFilePathLength(fullPath, true))
                    {
                        Serializer.SerializeXml(job.Item2, fullPath);
                        // Success is judged by the file being on disk after serialization, and
                        // only those paths are logged.
                        if (InputOutputUtilities.FileExists(fullPath))
                        {
                            saveSuccessfully = true;
                            Logger.WriteLine(fullPath);
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(customFolder) && !Directory.Exists(customFolder))
                {
                    // The progress display is hidden before the modal warning, which names the
                    // missing folder.
                    ProgressUtilities.Hide(false);
                    MessageBox.Show(string.Format(Localization.GetString("messageCustomFolderNotFoundRunConfig"), customFolder), Localization.GetString("commandExportToCnc"),
              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            return saveSuccessfully;
        }

        /// <summary>
        /// Returns "INT" only for a Wall whose type function is Interior; any other element,
        /// including null, gets "EXT".
        /// </summary>
        internal static string DefineElementDesignation(Element frameHost)
        {
            string category = "EXT";
            if (frameHost is Wall wall && wall.WallType.Function == WallFunction.Interior)
            {
                category = "INT";
            }

            return category;
        }
    }
}
