/*
 * Runs the CNC export for the TopsOneSix machine on a text-edited copy of frame_wall.xml and
 * checks the EHX XML it writes. Export saves the machine configuration and a default marking
 * configuration whose naming rules name plates and studs by one parameter. It then runs the
 * command, deletes the marking file and returns the root of W1.ehx. The tests read nested values
 * with V and compare them as text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CncWood.Commands;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using Xunit;

namespace ElveVio.Tests
{
    // frame_wall.xml (see CncExportTests) exported for the MiTek iN4 Hornet saw (TopsOneSix): inches, one panel of boards per wall.
    [Collection("ExportConfiguration.xml")]
    public class MiTekEhxTests
    {
        // plates and studs named by their "Framing Member" parameter
        static XElement Export(Func<string, string> edit, out Result result)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "elvevio-ehx-" + Guid.NewGuid().ToString("N"))).FullName;
            var model = Path.Combine(folder, "wall.model");
            // The edit works on the raw model text, and the result goes to a copy in the output
            // folder, so the fixture file itself is untouched.
            File.WriteAllText(model, edit(File.ReadAllText(ModelFiles.PathOf("frame_wall.xml"))));
            var dir = Path.GetDirectoryName(ExportConfiguration.DefaultPath);
            new ExportConfiguration { Machine = CncType.TopsOneSix, OutputFolder = folder }.Save(ExportConfiguration.DefaultPath);
            var rule = new NamingRuleByParameter();
            rule.PartsWithParam.Add(new NamingPartParamInfo { P = new ParamInfo { Name = "Framing Member" } });
            var marking = new MarkingConfigVM();
            foreach (var r in new[] { marking.PlatesMarkingRules, marking.StudsMarkingRules })
                r.MarkLabelNamingRule = r.MemberTypeNamingRule = r.MemberTypeIdNamingRule = rule;
            // The configuration is saved as the default in the folder beside the export
            // configuration, where the export reads it.
            marking.Persist(MarkingConfigRepository.DefaultConfigurationName, MarkingConfigVM.GetPath(dir));
            try
            {
                string message = "";
                result = new ExportToCncCommand().Execute(new ExternalCommandData { Application = ModelFiles.Open(model) }, ref message, new ElementSet());
            }
            finally { File.Delete(marking.FilePath); }
            var file = Path.Combine(folder, "W1.ehx");
            // Returns null when no W1.ehx was written; V then yields null for every path.
            return File.Exists(file) ? XDocument.Load(file).Root : null;
        }

        /// <summary>
        /// Walks child names separated by "/"; a missing element at any step gives null instead of
        /// an exception, as "Job/Level/LevelNo" does on a root without Job.
        /// </summary>
        static string V(XElement x, string path) => path.Split('/').Aggregate(x, (e, n) => e?.Element(n))?.Value;

        [Fact]
        public void ExportCommand_WritesTheWallAsEhxPanelWithOneBoardPerMember()
        {
            // The lazy match runs from id="105" to the first "stud" after it and keeps that prefix
            // through $1, so only stud 105 becomes "king stud".
            var root = Export(m => Regex.Replace(m, "(id=\"105\"[\\s\\S]*?)\"stud\"", "$1\"king stud\""), out var result);

            Assert.Equal(Result.Succeeded, result);
            Assert.Equal("W1 Level 1 1", V(root, "Job/JobID") + " " + V(root, "Job/Level/Description") + " " + V(root, "Job/Level/LevelNo"));
            var panel = root.Element("Job").Element("Level").Element("Bundle").Element("Panel");
            Assert.Null(panel.Element("Level")); // the panel's back reference to its level is not written
            // Label, height, thickness, wall length, category and load bearing are checked in one
            // line; the unedited wall gives INT and NO.
            Assert.Equal("W1 98.42 5.71 118.11 INT NO", string.Join(" ", new[] { "Label", "Height", "Thickness", "WallLength", "Category", "LoadBearing" }.Select(n => V(panel, n))));
            // label, family member, section, length; elevation x and y (from the panel's left and bottom), bottom view y (from its front)
            string Range(XElement b, string view, string c)
            {
                // Reads coordinate c of each Point as a number and gives the range from min to
                // max, such as "0-118.11" for a plate along the wall.
                var v = b.Element(view).Elements("Point").Select(p => double.Parse(V(p, c))).ToList();
                return v.Min() + "-" + v.Max();
            }
            var boards = panel.Elements("Board").Select(b => $"{V(b, "Label")}: {V(b, "FamilyMemberName")}={V(b, "FamilyMember")} {V(b, "Material/Size")} "
                + $"{V(b, "Material/ActualLength")} {Range(b, "ElevationView", "X")} {Range(b, "ElevationView", "Y")} {Range(b, "BottomView", "Y")}");
            Assert.Equal(new[]
            {
                "bottom plate: bottomplate=1 1.77x5.71 118.11 0-118.11 0-1.77 0-5.71",
                "top plate: topplate=3 1.77x5.71 118.11 0-118.11 96.65-98.43 0-5.71",
                "stud: stud=2 1.77x5.71 94.88 0-1.77 1.77-96.65 0-5.71",
                "stud: stud=2 1.77x5.71 94.88 58.17-59.94 1.77-96.65 0-5.71",
                "king stud: kingstud=10 1.77x5.71 94.88 110.63-112.4 1.77-96.65 0-5.71",
            }, boards);
            // board feet: 1.77 x 5.71 x 118.11 in / 144
            Assert.Equal("8.29", V(panel.Element("Board"), "BoardFeet"));
            // the bottom plate's angled end keeps both its corners
            Assert.Equal("118.11,0 112.4,5.71 0,5.71 0,0", string.Join(" ", panel.Element("Board").Element("BottomView").Elements("Point").Select(p => V(p, "X") + "," + V(p, "Y"))));
        }

        [Fact]
        public void ExportCommand_ExteriorLoadBearingWall_IsAnExtPanelInAnExtBundle()
        {
            // The first edit gives the wall type function="Exterior", and the second gives the
            // wall a Structural Yes/No parameter set to 1, placed right after its mark.
            var root = Export(m => m.Replace("name=\"Framed wall 145\"", "name=\"Framed wall 145\" function=\"Exterior\"")
                .Replace("<param builtin=\"ALL_MODEL_MARK\" value=\"W1\"/>", "<param builtin=\"ALL_MODEL_MARK\" value=\"W1\"/><param name=\"Structural\" value=\"1\" storage=\"Integer\" ptype=\"YesNo\"/>"), out _);

            var bundle = root.Element("Job").Element("Level").Element("Bundle");
            // The bundle label is EXT and the panel reads EXT and YES, against INT and NO for the
            // unedited wall.
            Assert.Equal("EXT EXT YES", V(bundle, "Label") + " " + V(bundle, "Panel/Category") + " " + V(bundle, "Panel/LoadBearing"));
        }
    }
}
