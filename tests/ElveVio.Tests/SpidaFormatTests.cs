/*
 * Exports a framed wall as Spida under a comma-decimal culture and checks the member names, the
 * end-cut lines that follow the two plates and one line under the fourth member.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using Xunit;

namespace ElveVio.Tests
{
    /// <summary>
    /// Sharing this xUnit collection keeps the test from running in parallel with others that use
    /// the same export configuration.
    /// </summary>
    [Collection("ExportConfiguration.xml")]
    public class SpidaFormatTests
    {
        [Fact]
        public void ExportCommand_WritesOneMemberLinePerPartFollowedByItsCuts()
        {
            // on a system whose decimal separator is a comma
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string file;
            // The finally block restores the culture even if the export throws.
            try { file = BtlxFormatTests.Export(CncType.Spida, "frame_wall.xml"); }
            finally { CultureInfo.CurrentCulture = culture; }
            // Removing PEC lines means the index offsets below count only the remaining lines.
            var lines = File.ReadAllLines(file).Select(l => l.Trim()).Where(l => !l.StartsWith("PEC")).ToList();

            Assert.Equal(".ssf", Path.GetExtension(file));
            Assert.Equal(new[] { "BottomPlate", "TopPlate", "Stud", "Stud", "Stud" }, lines.Where(l => l.StartsWith("MEM,")).Select(l => l.Split(',')[3]));
            var bottomPlate = lines.FindIndex(l => l.StartsWith("MEM,1,BP,"));
            // an ECT for each end cut: the bottom plate's mitred start and square end, the top plate's square ends
            Assert.Equal(new[] { "ECT,45,90,0,1", "ECT,90,90,0,2" }, lines.Skip(bottomPlate + 1).Take(2));
            // Offset 5 assumes exactly two lines sit between the bottom plate's end cuts and
            // these.
            Assert.Equal(new[] { "ECT,90,90,0,1", "ECT,90,90,0,2" }, lines.Skip(bottomPlate + 5).Take(2));
            // "22.5" shows the export writes a decimal point despite the de-DE culture.
            Assert.StartsWith("HCD,1455,22.5,20,", lines[lines.FindIndex(l => l.StartsWith("MEM,4,SD,")) + 3]);
        }
    }
}
