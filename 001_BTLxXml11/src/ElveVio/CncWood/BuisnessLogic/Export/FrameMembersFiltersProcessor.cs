/*
 * Decides which members of each selected frame go to CNC export by testing them against the
 * frame's configured element and part filters. The public entry either strips failing members
 * silently, or first counts them per layer, logs each one and shows a report. That report's dialog
 * result decides whether to cancel, strip the failing members or keep everything. The stripping
 * pass changes each frame's layers in place and records removed members as excluded. It may also
 * swap in structural connection elements or mark layers virtual, then replaces the caller's list
 * with only the frames still kept.
 */
using ElveVio;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport;
using ElveVio.Utilities;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Autodesk.Revit.DB;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace ElveVio.CncWood.BuisnessLogic.Export
{
    public class FrameMembersFiltersProcessor
    {
        /// <param name="automaticallySkipFilteredElements">False for display Report</param>

        public static bool FilterFrameMembersByConfigurationFilter(ref List<CncFrame> selectedFramesForExport, bool automaticallySkipFilteredElements)
        {
            // The logger is initialised first because the report branch below reads
            // FrameCncExportLogger.LogItems to decide whether anything failed.
            FrameCncExportLogger.Init();

            if (automaticallySkipFilteredElements)
            {
                // Quiet mode skips counting, logging and the report, and returns the quiet pass's
                // result, which is always true.
                return FilterOutMembersQuietly(ref selectedFramesForExport);
            }
             
            // i and both totals go up once per qualifying layer, so a frame with two filled layers
            // adds two to them, while totalFrames is the number of frames.
            int i = 0;
            int totalFrames = selectedFramesForExport.Count;
            int totalExportableFrames = 0;
            int totalNotExportableFrames = 0;

            foreach (CncFrame f in selectedFramesForExport)
            {
                // Only non-null layers that have main elements are examined; other layers count
                // toward neither total.
                List<FrameLayerM> layers
                     = f.Layers.FindAll(x => x != null && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));
                if (!CollectionUtils.IsNullOrEmptyIList(layers))
                {
                    foreach (FrameLayerM layer in layers)
                    {
                        ProgressUtilities.SetStatus(string.Format(Localization.GetString("messageFilteringFrameElements"), ++i, selectedFramesForExport.Count, f.HostElement.Id.IntegerValue));

                        int layerExclutedElementsCount = 0;

                        // With a part filter configured, whole elements and parts are each checked
                        // by their own filter; otherwise only the main elements are checked
                        // against the element filter.
                        if (f.FrameAnalyzerConfig.FramePartFiltering != null)
                        {
                            foreach (Autodesk.Revit.DB.Element el in layer.LayerElements)
                            {
                                // An exception thrown inside Belongs is swallowed, so that member
                                // is treated as passing and is neither counted nor logged.
                                try
                                {

                                    if (!f.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(el))
                                    {
                                        layerExclutedElementsCount++;

                                        FrameCncExportLogger.Log(new CncExportLogItem(f.HostElement, el)
                                        {
                                            Message = Localization.GetString("messageDoesNotMeetsFilterCriteria")

                                        });
                                    }
                                }
                                catch { }

                            }


                            foreach (Part el in layer.LayerParts)
                            {
                                try
                                {

                                    if (!f.FrameAnalyzerConfig.FramePartFiltering.Belongs(el))
                                    {
                                        layerExclutedElementsCount++;

                                        FrameCncExportLogger.Log(new CncExportLogItem(f.HostElement, el)
                                        {
                                            Message = Localization.GetString("messageDoesNotMeetsFilterCriteria")

                                        });
                                    }
                                }
                                catch { }

                            }


                        }
                        else
                        {

                            foreach (Autodesk.Revit.DB.Element el in layer.LayerMainElements)
                            {
                                try
                                {

                                    if (!f.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(el))
                                    {
                                        layerExclutedElementsCount++;

                                        FrameCncExportLogger.Log(new CncExportLogItem(f.HostElement, el)
                                        {
                                            Message = Localization.GetString("messageDoesNotMeetsFilterCriteria")

                                        });
                                    }
                                }
                                catch { }

                            }
                        }



                        // A layer counts as not exportable only when the failure count equals its
                        // main-element count: 3 main elements with 3 failures is not exportable, 3
                        // with 2 failures is. In the part-filter branch the count adds failing
                        // elements and failing parts, but it is still compared with the
                        // main-element count.
                        if (layer.LayerMainElements.Count != layerExclutedElementsCount)
                        {
                            totalExportableFrames++;
                        }
                        else
                        {
                            totalNotExportableFrames++;
                        }
                    }
                }
            }



            ProgressUtilities.SetStatus("");
            // The report appears only when at least one member was logged; otherwise nothing is
            // removed and the call returns true.
            if (!CollectionUtils.IsNullOrEmptyIList(FrameCncExportLogger.LogItems))
            {
                ProgressUtilities.Hide(false);

                // If ShowReport returns false, export is aborted. If it returns true, DResult
                // decides: Cancel aborts, OK strips the failing members, and any other result
                // continues with all members kept.
                if (FrameCncExportLogger.ShowReport(totalFrames, totalExportableFrames, totalNotExportableFrames, Visibility.Visible))
                {
                    if (ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport.CncExportLogMainView.DResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                    else if (ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport.CncExportLogMainView.DResult == System.Windows.Forms.DialogResult.OK)
                    {
                        FilterOutMembersQuietly(ref selectedFramesForExport);
                    }

                    // Progress was hidden while the report was open and is shown again before
                    // export continues.
                    ProgressUtilities.Show();
                }
                else
                {
                    return false;
                }
            }

           


            return true;

        }

        /// <summary>
        /// Always returns true. Its effect is the in-place change to the layers and the replacement
        /// of the caller's list with a new list that holds only the kept frames, in their original
        /// order.
        /// </summary>
        internal static bool FilterOutMembersQuietly(ref List<CncFrame> selectedFramesForExport)
{
    List<CncFrame> res = new List<CncFrame>();

    foreach (CncFrame frame in selectedFramesForExport)
    {
        List<FrameLayerM> mainFrameLayers
            = frame.Layers.FindAll(x => x != null && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));

        if (!CollectionUtils.IsNullOrEmptyIList(mainFrameLayers))
        {
            foreach (FrameLayerM layer in mainFrameLayers)
            {
                // Failing members are collected before removal so they can be recorded in
                // ExcludedLayerElements. Belongs runs twice per member, so it must give the same
                // answer both times for the recorded set and the removed set to match.
                List<Element> toRemoveElements
                    = layer.LayerElements.FindAll(x =>
                        !frame.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(x));


                layer.LayerElements?.RemoveAll(x =>
                        !frame.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(x));

                

                List<Part> toRemoveElementsParts = new List<Part>();

                // Parts use the part filter when one exists and fall back to the element filter
                // otherwise, the same choice the report pass makes.
                if (frame.FrameAnalyzerConfig.FramePartFiltering != null)
                {
                    toRemoveElementsParts.AddRange(layer.LayerParts.FindAll(x =>
                         !frame.FrameAnalyzerConfig.FramePartFiltering.Belongs(x)));

                   
                    layer.LayerParts.RemoveAll(x =>
                        !frame.FrameAnalyzerConfig.FramePartFiltering.Belongs(x));
                }
                else
                {
                    toRemoveElementsParts = layer.LayerParts.FindAll(x =>
                        !frame.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(x));

                    layer.LayerParts.RemoveAll(x =>
                        !frame.FrameAnalyzerConfig.FrameElementsFiltering.Belongs(x));
                }




                if (!CollectionUtils.IsNullOrEmptyIList(toRemoveElements))
                {
                    layer.ExcludedLayerElements.AddRange(toRemoveElements);
                }

                if (!CollectionUtils.IsNullOrEmptyIList(toRemoveElementsParts))
                {
                    layer.ExcludedLayerElements.AddRange(toRemoveElementsParts);
                }
            }
        }

        // Main layers are evaluated again after removal, so a main layer whose members all failed
        // no longer qualifies here.
        List<FrameLayerM> allFrameMainLayers = frame.Layers.FindAll(x =>
                x != null && x.IsMain && !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements));

        bool useStrucuralConnectionForCncExportFlag = false;

        // When no main layer has main elements and wooden details are exported, main layers
        // holding structural connection elements take those as their LayerElements. The connection
        // list is then emptied so those elements are not held twice, and the frame is kept.
        if (CollectionUtils.IsNullOrEmptyIList(allFrameMainLayers) && frame.FrameAnalyzerConfig.ExportConfig.DetailsExportSetup.ExportWoodenDetails)
        {
            allFrameMainLayers  = frame.Layers.FindAll(x =>
                x != null && x.IsMain && !CollectionUtils.IsNullOrEmptyIList(x.LayerStrucutralConnectionElements));


             if (!CollectionUtils.IsNullOrEmptyIList(allFrameMainLayers))
            {
                foreach (FrameLayerM mainFrameLayer in allFrameMainLayers)
                {
                    mainFrameLayer.LayerElements = mainFrameLayer.LayerStrucutralConnectionElements;
                    mainFrameLayer.LayerStrucutralConnectionElements = new List<Element>();
                }
                useStrucuralConnectionForCncExportFlag = true;
            }
        }

        // A frame is kept as it is if the structural-connection swap happened or if a main layer
        // still holds main elements.
        if (useStrucuralConnectionForCncExportFlag || (!CollectionUtils.IsNullOrEmptyIList(allFrameMainLayers)
                                 && allFrameMainLayers.Any(mainFrameLayer => !CollectionUtils.IsNullOrEmptyIList(mainFrameLayer.LayerMainElements))))
        {
            res.Add(frame);
        }
        else if (frame.Layers.Any(x => !CollectionUtils.IsNullOrEmptyIList(x.LayerMainElements)))
        {
            // Otherwise, if some layer still has main elements, main layers with a non-empty
            // LayerPartsWithExcluded are marked IsVirtual and the frame is kept. A frame that
            // matches neither rule is dropped.
            allFrameMainLayers = frame.Layers.FindAll(x =>
                         x != null && x.IsMain && !CollectionUtils.IsNullOrEmptyIList(x.LayerPartsWithExcluded ));

            if (!CollectionUtils.IsNullOrEmptyIList(allFrameMainLayers))
            {
                allFrameMainLayers.ForEach(x => x.IsVirtual = true);
                res.Add(frame);
            }
        }
    }

    // Assigning through ref replaces the caller's list reference; the original list object itself
    // is not altered.
    selectedFramesForExport = res;

    return true;
}
    }
}
