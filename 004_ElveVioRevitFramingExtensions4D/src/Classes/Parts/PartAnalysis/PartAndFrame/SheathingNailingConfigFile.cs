using System.IO;
using System.Xml.Serialization;
using ElveVio.Utilities.XmlExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // The CNC nailing settings of sheathing (WUP export, nailing command), kept in the export configuration's folder.
    public static class SheathingNailingConfigFile
    {
        public const string FileName = "SheathingNailingConfiguration.xml";

        // Reads the file; a missing file gives the default settings, which are then saved.
        public static SheatingNailingConfig Load(string folder)
        {
            var path = Path.Combine(folder, FileName);
            var config = path.DeserializeXmlFile<SheatingNailingConfig>();
            if (config != null)
                return config;
            config = new SheatingNailingConfig { CncNailingSettings = new CncNailingConfiguration() };
            for (int n = 1; n <= 2; n++)
                config.CncNailingSettings.LayersConfig.Add(Default(n));
            config.SerializeXmlFile(path);
            return config;
        }

        // Nails every 150 mm; lines 12 mm from sheet edges, 10 mm from the host's bottom and top; vertical lines' ends 10 mm in,
        // other lines' 12 mm in; lines under 50 mm (+ 2 x 12) dropped.
        private static CurrentCncNailingConfiguration Default(int layerNumber)
        {
            var c = new CurrentCncNailingConfiguration { SheathingLayerNumber = layerNumber };
            void Set(NailingLineOffsetType t, double mm) => c.Offsets.Add(new CncNailingOffset { Type = t, Value = mm / 304.8 });
            Set(NailingLineOffsetType.NailingSpacingInterior, 150);
            Set(NailingLineOffsetType.DistanceEdgeSideAndMiddle, 12);
            Set(NailingLineOffsetType.DistanceEdgeBottomAndTop, 10);
            Set(NailingLineOffsetType.DistanceEdgeOfPart, 12);
            Set(NailingLineOffsetType.CornerStapleByLongerSideOffset, 10);
            Set(NailingLineOffsetType.DistanceTransverseBacking, 50);
            return c;
        }
    }
}
