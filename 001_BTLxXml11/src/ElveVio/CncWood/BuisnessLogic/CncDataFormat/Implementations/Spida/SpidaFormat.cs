/*
 * Converts parsed timber frames into Spida saw text files. FormatDataForPersistance runs a BTLx
 * parser created for the Spida CNC type, then copies each resulting job into JobsForPersistance
 * with its file extension swapped for the one configured for that frame. PersistData reads that
 * list, so it writes nothing until the formatting step has added jobs. For each job it writes one
 * file: a header of APP, DTE, COM, VER, UNT, JOB and PAN records, then a MEM record per part
 * followed by that part's operation and corner-point records. Each record writer catches its own
 * exceptions, so a failing value drops only that record.
 */
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.Extentions.Common;
using ElveVio.Revit.Extentions.Data.StorageClasses.Abstract;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using Autodesk.Revit.DB;
using BTLxXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElveVio.CncWood.Service.CncDataFormat.BtlxParsers;
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.Spida
{
    public class SpidaFormat : ICncFormat
    {
        /// <summary>
        /// Revit document container. It supplies the application version for the APP header and the
        /// current project document for converting lengths to millimetres.
        /// </summary>
        private DocumentContainer _docH;
        public DocumentContainer DocH
        {
            get { return _docH; }
            set { _docH = value; }
        }

        //============
        private FileNameAndFolderCachedProvider _fileNameAndFolderCachedProvider;
        /// <summary>
        /// Built from the same document container in the constructor. Its Provide result, or null,
        /// becomes the coordinates of each PEC record.
        /// </summary>
        private PointByFrameBoundigPlanesProviderSpida _pointByFrameBoundigPlanesProvider;

        //====
        /// <summary>
        /// Контейнер для последующей записи - после формирования всех данных 
        /// </summary>
        private List<Tuple<string, BTLx>> JobsForPersistance { get; set; } = new List<Tuple<string, BTLx>>();

        //============
        public SpidaFormat(DocumentContainer docH, FileNameAndFolderCachedProvider fileNameAndFolderCachedProvider)
        {
            _docH = docH;
            _fileNameAndFolderCachedProvider = fileNameAndFolderCachedProvider;
            // The point provider depends only on the document, so it is created once here and
            // reused for every part and job.
            _pointByFrameBoundigPlanesProvider = new PointByFrameBoundigPlanesProviderSpida(docH);
        }

        //============
        public bool FormatDataForPersistance(List<IParsedHost> parsedFrames)
        {
            //= АЛГОРИТМ
            //== Т.к. Parser по данным является ДРУГОЙ для соответствующего формата станка, то для Spida делаем так -
            //== - Под Parser по данным сумащить Parser под формат спида. Получаем файлы, которые записываем в EXPORT-CNC-FILE в переименованном виде
            //=====

            try
            {
                // Builds a BtlxFormat parser for the Spida machine type and the exported host type
                // from the cached provider. It is later cast to BtlxFormat, so another returned
                // type would throw and end in the catch below.
                var machineParserToSpida = CncFormatUtils.CreateMachineCncDataFormat(CncType.Spida, _fileNameAndFolderCachedProvider.ExportedHostType, DocH, false);
                // The return value is ignored. Success is judged afterwards only by whether any
                // jobs were copied across.
                machineParserToSpida.FormatDataForPersistance(parsedFrames);

                //==
                var btlxData = ((BtlxFormat)machineParserToSpida).JobsForPersistance;
                // Each tuple pairs a file name with a BTLx job. The job object is shared with the
                // parser, not copied.
                foreach (Tuple<string, BTLx> jobForPersistance in btlxData)
                {
                    // Path.GetExtension keeps the leading dot. For "W1.btlx" it yields ".btlx".
                    string fileExt = Path.GetExtension(jobForPersistance.Item1);
                    // Replace swaps every occurrence of the old extension for the configured one,
                    // not just the suffix. If the configured extension is ".txt", "W1.btlx"
                    // becomes "W1.txt", so the variable still holds an extended name.
                    string fileNameWithoutExtension = jobForPersistance.Item1.Replace(fileExt, _fileNameAndFolderCachedProvider.Provide(jobForPersistance.Item2.ParsedFrame.Frame.FrameAnalyzerConfig).FileNameProvider.FileExtention);
                    // The list is never cleared, so calling this method again appends the new jobs
                    // after the earlier ones.
                    JobsForPersistance.Add(Tuple.Create(fileNameWithoutExtension, jobForPersistance.Item2));
                }

            }
            catch
            {
                // Any failure in creating, parsing or casting returns false. Entries already
                // appended before the failure stay in the list.
                return false;
            }

            //==
            return JobsForPersistance.Any();
        }

        //==========
        public bool PersistData()
        {
            // This becomes true once at least one job file is confirmed on disk. Jobs that fail
            // afterwards do not reset it.
            bool res = false;

            Logger.Init(false, false, false);
            // This stays 0 for every job. It is written into each PAN record and passed to
            // WritePart as the panel id used in MRK records.
            int panelNum = 0;
            foreach (Tuple<string, BTLx> jobToSpida in JobsForPersistance)
            {
                // The folder is resolved per job from that frame's analyzer config, so jobs from
                // different configs can go to different folders.
                string folderPath = _fileNameAndFolderCachedProvider.Provide(jobToSpida.Item2.ParsedFrame.Frame.FrameAnalyzerConfig).FolderCreator.Create();
                // Only a non-blank path to an existing folder gets a file. A blank path skips the
                // job with no message.
                if (!String.IsNullOrWhiteSpace(folderPath) && Directory.Exists(folderPath))
                {
                    string fileNameCorrected = jobToSpida.Item1;
                    // The name is made valid for the file system before it is combined with the
                    // folder.
                    fileNameCorrected = FileNameUtils.FixFileNameValid(fileNameCorrected);
                    string filePath = Path.Combine(folderPath, fileNameCorrected);

                    try
                    {
                        // If the path fails the length check, nothing is written and the job
                        // counts as not exported.
                        if (InputOutputUtilities.CheckFilePathLength(filePath, true))
                        {
                            // The false argument overwrites any existing file of the same name
                            // instead of appending to it.
                            using (var wr = new StreamWriter(filePath, false))
                            {
                                // The second PAN number is fixed at 1 for each file.
                                int panelId = 1;

                                //==
                                wr.WriteLine("APP,\"" + DocH.UiApp.Application.VersionName + " " + DocH.UiApp.Application.VersionNumber + "\"");
                                // Invariant culture keeps the separators fixed whatever the
                                // machine locale is, for example "DTE,03/07/2024,14:05".
                                wr.WriteLine("DTE," + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "," + System.DateTime.Now.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture));
                                wr.WriteLine("COM,Spida Saw Format file");
                                // The project number and name are wrapped in double quotes, but
                                // quotes inside the values are not escaped.
                                wr.WriteLine("COM,PROJECTNUMBER: \"" + jobToSpida.Item2.ParsedFrame.Frame.FrameAnalyzerConfig.ExportConfig.ObjectNumberValue + "\"");
                                wr.WriteLine("COM,PROJECTNAME: \"" + jobToSpida.Item2.ParsedFrame.Frame.FrameAnalyzerConfig.ExportConfig.ProjectNameValue + "\"");
                                wr.WriteLine("VER,2.0");
                                // Declares millimetres. PEC coordinates and the MEM fence length
                                // are converted to millimetres, while the other part and
                                // processing values are written as the BTLx data holds them.
                                wr.WriteLine("UNT,MM");
                                // Strips the configured extension to give the job name, so
                                // "W1.txt" becomes "W1", which is then used in both the JOB and
                                // PAN records.
                                string jobName = jobToSpida.Item1.Replace(_fileNameAndFolderCachedProvider.Provide(jobToSpida.Item2.ParsedFrame.Frame.FrameAnalyzerConfig).FileNameProvider.FileExtention, "");
                                wr.WriteLine($"JOB,{jobName}");
                                wr.WriteLine($"PAN,{jobName},{panelNum},{panelId}");

                                //==
                                foreach (var part in jobToSpida.Item2.Project.Parts.Part)
                                {
                                    // Parts are written in BTLx order. A part that fails shows a
                                    // message but leaves the file open for the next part.
                                    WritePart(wr, jobToSpida.Item2, part, panelNum);
                                }
                            }

                            //Проверка существования файла отгрузки
                            if (InputOutputUtilities.FileExists(filePath))
                            {
                                // Success is counted only after the file is found on disk once the
                                // writer has been disposed.
                                res = true;

                                Logger.WriteLine(filePath);
                            }
                        }
                    }
                    catch
                    {
                        // Exceptions while writing are swallowed. A partly written file may
                        // remain, and res is left unchanged for this job.
                        ;
                    }
                }
                else if (!String.IsNullOrWhiteSpace(folderPath) && !Directory.Exists(folderPath))
                {
                    // The progress display is hidden first so the warning is not covered. The loop
                    // then carries on with the remaining jobs.
                    ProgressUtilities.Hide(false);
                    MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageCustomFolderNotFoundRunConfig"), folderPath),
                        Ac.Mui.Localization.GetString("commandExportToCnc"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }

            return res;
        }

        //=======
        private void WritePart(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, int panelId)
        {
            try
            {
                //=== Header
                wr.WriteLine(FormattableString.Invariant($"     MEM,{part.UID},{part.Designation},{DefineMemberRole(btlxJob, part)},{part.Length},{part.Height},{part.Width},{part.TimberGrade},{DefineFenceLength(btlxJob, part)},{part.Count},P"));

                //== Iterate over all ProcessingBase
                if (part.Processings != null && part.Processings.Items != null &&
                    part.Processings.Items.Count > 0)
                {
                    //== Обработка угловых резов
                    List<ProcessingBaseType> sawCutOperation = part.Processings.Items.FindAll(x => x != null && x.ProcessedCut?.Type == CutType.JackOrRafterCut);
                    // This removes the jack/rafter cuts from the part's own processing list, so
                    // they are written once as ECT records ahead of everything else. Any later
                    // pass over the same BTLx job finds none.
                    part.Processings.Items.RemoveAll(x => x != null && x.ProcessedCut?.Type == CutType.JackOrRafterCut);
                    foreach (var cut in sawCutOperation)
                    {
                        // A jack/rafter cut that is not a JackRafterCutType instance is dropped
                        // without a record.
                        if (cut is JackRafterCutType sawCut)
                        {
                            WriteSawCutOperation(wr, btlxJob, part, sawCut);
                        }
                    }

                    //== 
                    foreach (var processing in part.Processings.Items)
                    {
                        // Null entries in the processing list are skipped rather than failing the
                        // part.
                        if (processing == null)
                            continue;

                        //== обработка текста
                        if (processing is TextType)
                        {
                            var txt = processing as TextType;
                            if (txt != null)
                            {
                                // Only the text type gets a PRT record. Any other processing type
                                // must have a ProcessedCut to be written at all.
                                WriteTextTypeOperation(wr, btlxJob, part, txt);
                            }
                        }//== обработка марки
                        else if (processing is MarkingType)
                        {
                            var txt = processing as MarkingType;
                            if (txt != null)
                            {
                                WriteMarkingLabelTypeOperation(wr, btlxJob, part, txt, panelId);
                            }
                        }
                        else if (processing.ProcessedCut != null)
                        {
                            // The cut type picks the writer, but the processing must also be of
                            // the matching class. For example, a HoldDown that is not a
                            // DrillingType writes nothing.
                            switch (processing.ProcessedCut.Type)
                            {
                                //== сверление
                                case CutType.Drilling:
                                case CutType.Connector:
                                case CutType.HoldDown:
                                    {
                                        if (processing is DrillingType drillingType)
                                        {
                                            WriteDrillCut(wr, btlxJob, part, drillingType);
                                        }
                                    }
                                    break;

                                //== фрезеровка
                                case CutType.HousingCut:
                                case CutType.DihedralCut:
                                case CutType.MortiseCut:
                                case CutType.CircularMortiseCut:
                                    {
                                        if (processing is MortiseType housingType)
                                        {
                                            WriteHousing(wr, btlxJob, part, housingType);
                                        }
                                    }
                                    break;

                                //== шипы
                                case CutType.SeatCut:
                                case CutType.NotchingCut:
                                    {
                                        if (processing is LapType seatCut)
                                        {
                                            WriteSeathingTypeCut(wr, btlxJob, part, seatCut);
                                        }
                                    }
                                    break;
                                // All other cut types produce no record for this part.
                                default:
                                    break;
                            }
                        }

                    }
                }

                //== 
                WriteMemberElevationViewPoints(wr, btlxJob, part);
            }
            catch (Exception ex)
            {
                // Shows the full exception text. The remaining records of this part, including its
                // corner points, are skipped, and the file continues with the next part.
                MessageBoxUtilities.ShowMessage1(ex.ToString(), MessageBoxIcon.Hand, true, true);
                ;
            }
        }

        //=========
        private string DefineMemberRole(BTLx btlxJob, BTLxXml.PartType part)
        {
            // Collapses the BTLx component types into five role names. For example, VerticalStud
            // and HorizontalStud both become "Stud", and any unlisted type becomes "Beam".
            switch (part.MemberRole)
            {
                case BTLxXml.ComponentType.TopPlate:
                    return "TopPlate";
                case BTLxXml.ComponentType.BottomPlate:
                    return "BottomPlate";
                case BTLxXml.ComponentType.Stud:
                case BTLxXml.ComponentType.VerticalStud:
                case BTLxXml.ComponentType.HorizontalStud:
                    return "Stud";
                case BTLxXml.ComponentType.Panel:
                case BTLxXml.ComponentType.Sheathing:
                    return "Sheathing";
                default:
                    return "Beam";
            }
        }

        //=========
        private double DefineFenceLength(BTLx btlxJob, BTLxXml.PartType part)
        {
            try
            {
                // A null ParsedBeam throws here, and the catch then falls back to the BTLx length.
                var parsedBeam = part.ParsedBeam.ParsedBeam;
                // Keeps the distinct cut-face points that lie on the fence-side plane within a
                // tolerance of 0.0001.
                var fencePnts = FaceInfo.CollectAllCutFacesPoints(parsedBeam.Faces).GetDistinctPoints().ToList().FindAll(p => parsedBeam.BP.FenceSide.IsOnPlane(p, 0.0001));
                // Projects those points onto the table-side plane and keeps the two farthest
                // apart, so their distance is the member's length along the fence.
                fencePnts = parsedBeam.BP.TableSide.Project(fencePnts).GetMostDistantTwoPoints();
                // Converts the distance from API units to millimetres with rounding, matching the
                // UNT,MM header.
                return MyUnit.ConvertFromApiWithRounding(fencePnts[0].DistanceTo(fencePnts[1]), DisplayUnitType.DUT_MILLIMETERS, UnitType.UT_Length, _docH.CurrentProjectDocument, true, true);
            }
            catch (Exception ex)
            {
                ;
            }
            // Reached only when the geometry path throws. It returns the part's own Length as
            // written in the BTLx data.
            return part.Length;
        }

        //========
        private void WriteSawCutOperation(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, JackRafterCutType sawCut)
        {
            try
            {
                // Start orientation maps to 1 and any other orientation to 2.
                int typ = sawCut.Orientation == JackRafterCutType_Orientation.start ? 1 : 2;
                // ECT record: angle, inclination, a fixed 0, then the end code.
                wr.WriteLine(FormattableString.Invariant($"         ECT,{sawCut.Angle},{sawCut.Inclination},{0},{typ}"));
            }
            catch (Exception ex)
            {
                ;
            }
        }

        //========
        private void WriteTextTypeOperation(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, TextType txt)
        {
            try
            {
                // Only the first text line is printed. An empty Text array throws and is
                // swallowed, so no PRT record is written.
                wr.WriteLine(FormattableString.Invariant($"         PRT,{txt.StartX},{txt.StartY},{txt.Text[0]},L,Arial,{txt.TextHeight}"));
            }
            catch (Exception ex)
            {
                ;
            }
        }

        //========
        private void WriteMemberElevationViewPoints(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part)
        {
            try
            {
                var parsedBeam = part.ParsedBeam.ParsedBeam;

                // The corners are taken from the two fence-side edges and then from the two
                // opposite edges. Each pair is read as start then end, giving a fixed eight-point
                // order in the output.
                XYZ pt0 = parsedBeam.BP.TableFenceL.GetEndPoint(0);
                XYZ pt1 = parsedBeam.BP.BoardTopFenceL.GetEndPoint(0);
                XYZ pt2 = parsedBeam.BP.BoardTopFenceL.GetEndPoint(1);
                XYZ pt3 = parsedBeam.BP.TableFenceL.GetEndPoint(1);

                XYZ pt4 = parsedBeam.BP.TableFenceOpositeL.GetEndPoint(0);
                XYZ pt5 = parsedBeam.BP.BoardTopOpositeFenceL.GetEndPoint(0);
                XYZ pt6 = parsedBeam.BP.BoardTopOpositeFenceL.GetEndPoint(1);
                XYZ pt7 = parsedBeam.BP.TableFenceOpositeL.GetEndPoint(1);

                List<XYZ> pts = new List<XYZ>();
                pts.Add(pt0);
                pts.Add(pt1);
                pts.Add(pt2);
                pts.Add(pt3);
                pts.Add(pt4);
                pts.Add(pt5);
                pts.Add(pt6);
                pts.Add(pt7);

                foreach (var pt in pts)
                {
                    // Each corner is passed to the provider together with the frame and its BP. A
                    // null result skips that corner, so fewer than eight PEC records can appear.
                    var providedPoint = _pointByFrameBoundigPlanesProvider.Provide(new PointByFrameBoundigPlanesProviderArgs(btlxJob.ParsedFrame, btlxJob.ParsedFrame.BP, pt));
                    if (providedPoint != null)
                    {
                        // Each coordinate is converted to rounded millimetres on its own before it
                        // is written.
                        var pntXNorm = MyUnit.ConvertFromApiWithRounding(providedPoint.X, DisplayUnitType.DUT_MILLIMETERS, UnitType.UT_Length, _docH.CurrentProjectDocument, true, true);
                        var pntYNorm = MyUnit.ConvertFromApiWithRounding(providedPoint.Y, DisplayUnitType.DUT_MILLIMETERS, UnitType.UT_Length, _docH.CurrentProjectDocument, true, true);
                        var pntZNorm = MyUnit.ConvertFromApiWithRounding(providedPoint.Z, DisplayUnitType.DUT_MILLIMETERS, UnitType.UT_Length, _docH.CurrentProjectDocument, true, true);

                        wr.WriteLine(FormattableString.Invariant($"         PEC,{pntXNorm},{pntYNorm},{pntZNorm}"));
                    }
                }

            }
            catch (Exception ex)
            {
                ;
            }
        }


        //========
        private void WriteMarkingLabelTypeOperation(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, MarkingType txt, int panelId)
        {
            try
            {
                PartType beam = null;
                if (txt.MarkingInfo != null && txt.MarkingInfo.Beam != null && txt.MarkingInfo.Beam.E != null)
                {
                    // Finds the part whose element UniqueId matches the marking's beam. If none
                    // matches, beam stays null.
                    beam = btlxJob.Project.Parts.Part.Find(x => x.ParsedBeam?.ParsedBeam?.E?.UniqueId == txt.MarkingInfo.Beam?.E?.UniqueId);
                }
                // A null beam leaves the UID and designation fields empty. The literal F, the
                // panel id and the trailing ", " are written in every case.
                wr.WriteLine(FormattableString.Invariant($"         MRK,{txt.StartX},{txt.Width},F,{panelId},{beam?.UID},{beam?.Designation}, "));
            }
            catch (Exception ex)
            {
                ;
            }
        }


        //========
        private void WriteDrillCut(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, DrillingType drill)
        {
            try
            {
                // HCD record: start X and Y, diameter, an empty field, then the font name Arial
                // and the value 8.
                wr.WriteLine(FormattableString.Invariant($"         HCD,{drill.StartX},{drill.StartY},{drill.Diameter},,Arial,8"));
            }
            catch (Exception ex)
            {
                ;
            }
        }
        //========
        private void WriteHousing(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, MortiseType housing)
        {
            try
            {
                // HCR record: start X and Y, width, length and shape radius, then an empty field,
                // Arial and 8.
                wr.WriteLine(FormattableString.Invariant($"         HCR,{housing.StartX},{housing.StartY},{housing.Width},{housing.Length},{housing.ShapeRadius},,Arial,8"));
            }
            catch (Exception ex)
            {
                ;
            }
        }

        //========
        private void WriteSeathingTypeCut(StreamWriter wr, BTLx btlxJob, BTLxXml.PartType part, LapType seatCut)
        {
            try
            {
                // TRN record: start X, length and depth, a literal F, then two empty fields.
                wr.WriteLine(FormattableString.Invariant($"         TRN,{seatCut.StartX},{seatCut.Length},{seatCut.Depth},F,,"));
            }
            catch (Exception ex)
            {
                ;
            }
        }
    }

}
