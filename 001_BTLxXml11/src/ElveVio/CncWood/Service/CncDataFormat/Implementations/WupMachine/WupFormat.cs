/*
 * Writes WUP files in two calls. FormatDataForPersistance analyses every parsed frame into a Wup,
 * groups the Wups and gives each group a target path. PersistData then writes each group's lines
 * to its file. The job list is the only state the two calls share, so PersistData writes nothing
 * until a format call has filled it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine
{
    // Weinmann machines: one WUP file per frame, or one for all frames when the assembly station joins them (frames side by side,
    // ClearSpacing apart, siding trimming lines joined). Nailing settings: SheathingNailingConfigFile in the export configuration's folder.
    public class WupFormat : ICncFormat
    {
        private readonly FileNameAndFolderCachedProvider _files;
        private readonly List<Tuple<string, List<Wup>>> _jobs = new List<Tuple<string, List<Wup>>>();

        public WupFormat(DocumentContainer docH, FileNameAndFolderCachedProvider files)
        {
            DocH = docH;
            _files = files;
        }

        public DocumentContainer DocH { get; set; }

        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            // Clearing first makes a repeated format call replace the earlier jobs, and an empty
            // or null input leaves no jobs and returns false.
            _jobs.Clear();
            if (parsedFrames == null || parsedFrames.Count == 0) return false;
            var provider = new WupProvider(DocH);
            var wups = parsedFrames.Select(f => provider.Provide().Analyze(f,
                SheathingNailingConfigFile.Load(f.Frame.FrameAnalyzerConfig.ExportConfig.GetDirectoryByConfigName()))).ToList();
            // Only the first frame's station settings decide grouping and spacing for every frame.
            var station = parsedFrames[0].Frame.FrameAnalyzerConfig.ExportConfig.AssemblyStationConfig;
            var groups = station?.JointToOneFile == true ? new List<List<Wup>> { wups } : wups.Select(w => new List<Wup> { w }).ToList();
            var trimmer = new SidingLayerTrimmer(DocH, new BlockedAreaCreator(DocH));
            foreach (var group in groups)
            {
                // Frames after the first are laid end to end, while the first keeps its X0: with
                // X0 0, lx 10 and ClearSpacing 1, the second frame starts at 11. Groups of one
                // frame skip this loop.
                for (int i = 1; i < group.Count; i++)
                    group[i].X0 = group[i - 1].X0 + group[i - 1].lx + (station?.ClearSpacing ?? 0);
                trimmer.ConnectSidingTrimingTopBottomOperations(group, station?.ClearSpacing ?? 0);
                var hosts = group.Select(w => w.Host.FramedHost).ToList();
                // The folder and the file name come from the first frame of the group's
                // configuration and are built from all of the group's hosts.
                var files = _files.Provide(hosts[0].Frame.FrameAnalyzerConfig);
                _jobs.Add(Tuple.Create(Path.Combine(files.FolderCreator.Create(), _files.UniqueFileName(files.FileNameProvider.GenerateFileName(hosts))), group));
            }
            return _jobs.Count > 0;
        }

        public bool PersistData()
        {
            // A job writes its frames' lines in group order, each frame's ELM line followed by its
            // layers; File.WriteAllLines replaces any existing file at that path.
            foreach (var job in _jobs)
                File.WriteAllLines(job.Item1, job.Item2.SelectMany(w => w.GetLines()));
            return _jobs.Count > 0;
        }
    }
}
