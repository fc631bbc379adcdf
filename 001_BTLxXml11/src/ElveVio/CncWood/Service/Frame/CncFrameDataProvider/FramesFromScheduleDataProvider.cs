/*
 * Builds the frames to export from the elements listed in the active schedule view. Provide keeps
 * the scheduled elements whose category matches the global frame host type (walls, floors or
 * roofs). If none match, ExtractPossibleFrames treats scheduled elements as studs and resolves the
 * framed hosts they belong to. Each host then becomes a WallAndFrames, and trusses and beam
 * systems are wrapped directly. Progress is shown during extraction. An exception ends processing,
 * and the list gathered so far is returned.
 */
using ElveVio.BimCore.Models.BimElement;
using ElveVio.BimCore.Services.ElementProviders;
using ElveVio.ElementExtentions;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Selection;
using ElveVio.Revit.FramingExtensions4D.Classes.Selection.FrameHost;
using ElveVio.Utilities;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using static ElveVio.CncWood.Service.ProgressMessages.ProgressMessagesService;
using System.Windows.Forms;
using ElveVio.ElementUtils;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider
{
    public class FramesFromScheduleDataProvider : ICncFrameDataProvider<WallAndFrames>
    {
        public List<WallAndFrames> Provide(DocumentContainer docH)
        {
            // Stays null when the frame host type matches none of the three switch cases, for
            // example Rafter, so it counts as empty and the stud-based fallback runs.
            List<Element> viewElements = null;
            List<WallAndFrames> res = new List<WallAndFrames>();
            try
            {
                // Only schedule views are processed. Any other view gets a message and an empty
                // list.
                if (docH.Doc.ActiveView.ViewType == ViewType.Schedule)
                {
                    ProgressUtilities.Show(Core.CommandName, true);
                    ProgressUtilities.SetStatus(GetMessage("AllFramesExtraction"));
                    // The null-conditional ToList leaves bimElements null if the provider returns
                    // null, and the emptiness check below then skips all processing.
                    var bimElements = new ScheduleElementsProvider(docH).Provide(docH.Doc.ActiveView as ViewSchedule)?.ToList();
                    if (!bimElements.IsNullOrEmptyIList())
                    {
                        switch (GLOBAL_STATE.FRAME_HOST_TYPE)
                        {
                            case FrameHostType.Wall:
                                // x.E? makes the comparison false for entries without an element,
                                // so those entries are dropped rather than throwing.
                                viewElements = bimElements.FindAll(x => x.E?.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Walls)?.Select(x => x.E)?.ToList();
                                break;
                            case FrameHostType.Floor:
                                viewElements = bimElements.FindAll(x => x.E?.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Floors)?.Select(x => x.E)?.ToList();
                                break;
                            case FrameHostType.Roof:
                                viewElements = bimElements.FindAll(x => x.E?.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Roofs)?.Select(x => x.E)?.ToList();
                                break;
                        }
                        // Fallback for when no scheduled element has the host category: elements
                        // accepted by the stud filter are resolved to the frame hosts that hold
                        // them.
                        if (viewElements.IsNullOrEmptyIList())
                        {
                            var frameHosts = ExtractPossibleFrames(docH, bimElements);
                            if (!frameHosts.IsNullOrEmptyIList())
                            {
                                viewElements = frameHosts.Select(x => x.FrameHost.DirectFrameHost).ToList();
                            }
                        }
                        ProgressUtilities.SetStatus("");
                        if (!viewElements.IsNullOrEmptyIList())
                        {
                            int frameCounter = 0;
                            foreach (var item in viewElements)
                            {
                                // Status shows the 1-based position, the total and the element id,
                                // for example "3 of 10" for the third of ten hosts.
                                ProgressUtilities.SetStatus(string.Format(GetMessage("MainFrameExtraction"), ++frameCounter, viewElements.Count, item.Id.IntegerValue));
                                // A failure on one element skips only that element, and the loop
                                // moves on to the next.
                                try
                                {
                                    // Trusses and beam systems are wrapped as they are, with no
                                    // main-frame lookup.
                                    if (item is Truss || item is BeamSystem)
                                    {
                                        res.Add(new WallAndFrames(new FramingHost(item)));
                                    }
                                    else if (item is not null && item is HostObject)
                                    {
                                        var hostObject = new FramingHost(item);
                                        // GetMainFrame is tried first. GetWoodLogFrame runs only
                                        // when that returns null and the host reports frame info.
                                        // Hosts that fit neither are left out without a message.
                                        WallAndFrames wallAndFrames = WallAndFrames.GetMainFrame(hostObject);
                                        if (wallAndFrames is null && hostObject.HasFrameInfo())
                                        {
                                            wallAndFrames = WallAndFrames.GetWoodLogFrame(hostObject);
                                        }
                                        if (wallAndFrames is not null)
                                        {
                                            res.Add(wallAndFrames);
                                        }
                                    }
                                }
                                catch { }
                            }
                            ProgressUtilities.Hide();
                        }
                        if(res.IsNullOrEmptyIList())
                        {
                            // Rafter mode gets its own wording for an empty result.
                            if(GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.Rafter)
                            {
                                MessageBoxUtilities.ShowMessage1(Localization.GetString("messageNoRafterSystemsForExport"), MessageBoxIcon.Asterisk, true);
                            }
                            else
                            {
                                MessageBoxUtilities.ShowMessage1(Localization.GetString("messageNoFramesForExport"), MessageBoxIcon.Asterisk, true);
                            }
                        }
                        SelectionUtils.ClearSelection(docH.ActiveUiDocument);
                    }
                }
                else
                {
                    MessageBoxUtilities.ShowMessage1(Localization.GetString("messageNotAScheduleViewForFunction"), MessageBoxIcon.Asterisk, true);
                }
            }
            catch (Exception ex)
            {
            }
            return res;
        }

        /// <summary>
        /// Walks the scheduled elements in order and treats each one the stud filter accepts as a
        /// stud whose framed host is looked up. ignoreElementIds grows as the walk proceeds: every
        /// visited element, every accepted host and all ids of every built frame are added. New
        /// filter instances are built on each pass, so each check sees all ids added so far. A host
        /// reached through several studs is therefore checked against the ids from its first frame.
        /// </summary>
        List<WallAndFrames> ExtractPossibleFrames(DocumentContainer docH, List<IBimElement> viewElements)
        {
            var res = new List<WallAndFrames>();
            try
            {
                var ignoreElementIds = new List<ElementId>();
                for (int i = 0; i < viewElements.Count; i++)
                {
                    var studSelectionFilter = new FrameHostStudSelectionFilter(ignoreElementIds);
                    if (studSelectionFilter.AllowElement(viewElements[i].E))
                    {
                        var framedHostObjectSelectionFilter = new FramedHostObjectSelectionFilter(false, ignoreElementIds, true);
                        var frameHostObject = ExtractFrameRelatedDataFromElement.GetFramedHostObjectFromStud(viewElements[i].E);
                        if (frameHostObject is not null && framedHostObjectSelectionFilter.AllowElement(frameHostObject.DirectFrameHost))
                        {
                            var wallAndStuds = WallAndFrames.Get(frameHostObject);
                            if (wallAndStuds != null)
                            {
                                ignoreElementIds.AddRange(CncFrameUtils.CollectWallAndFrameElementsIds(wallAndStuds));
                                res.Add(wallAndStuds);
                            } 
                            // The host id is recorded whether or not WallAndFrames.Get built a
                            // frame for it.
                            ignoreElementIds.Add(frameHostObject.DirectFrameHost.Id);
                        }
                    }
                    // Every visited element is recorded, whether the filter accepted it or not.
                    ignoreElementIds.Add(viewElements[i].E.Id);
                }
            }
            catch (Exception ex)
            {
            }
            return res;
        }
    }
}
