/*
 * Maps a machine type to the ICncFormat that writes its files. Each format gets a
 * FileNameAndFolderCachedProvider built from the document, the host type, the machine and the
 * extension that format writes.
 */
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    public static class CncFormatUtils
    {
        /// <summary>
        /// The format class serving a machine; null for a machine with no format yet.
        /// machineFormat = false asks for the data format under a machine format (Spida: BTLx).
        /// </summary>
        public static ICncFormat CreateMachineCncDataFormat(CncType machine, ExportedHostType exportedHostType, DocumentContainer docH, bool machineFormat)
        {
            // Both Hundegger types share one format, as do both Weinmann types; Spida is the only
            // machine whose result depends on machineFormat.
            switch (machine)
            {
                case CncType.Hundegger:
                case CncType.Hundegger2:
                    return new HundeggerSc1Format(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".xml", machine));
                case CncType.TopsOneSix: // MiTek iN4 Hornet saw (EHX)
                    return new MiTekEHXSawFrameFormat(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".ehx", machine));
                case CncType.BtlX:
                    return new BtlxFormat(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".btlx", machine));
                case CncType.Spida:
                    // With machineFormat true Spida gets its own .ssf format; with false it gets
                    // the BTLx format, still keyed to the Spida machine for its file names.
                    return machineFormat ? new SpidaFormat(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".ssf", machine))
                        : (ICncFormat)new BtlxFormat(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".btlx", machine));
                case CncType.WeinmannCombimat:
                case CncType.WeinmannLK873:
                    return new Implementations.WupMachine.WupFormat(docH, new FileNameAndFolderCachedProvider(docH, exportedHostType, ".wup", machine));
                // Any other machine gets null, so a caller has to check the result before calling
                // FormatDataForPersistance.
                default:
                    return null;
            }
        }
    }
}
