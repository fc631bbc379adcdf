/*
 * Holds the collected pieces of an outer profile as public, settable lists: frame segments paired
 * with string values, profile segments for the top, bottom and combined edges, and end frame
 * segments for the sides. Every list starts empty, so callers can add to it at once without a null
 * check.
 */
using System;
using System.Collections.Generic;


using DataClasses = ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing.Nogging.Profile
{
    public class OuterProfile
    {
        /// <summary>
        /// Each entry pairs a VerticalFrameSegment with one string.
        /// </summary>
        public List<Tuple<DataClasses.VerticalFrameSegment, string>> HorizontalsAndOpenings { get; set; } = new List<Tuple<DataClasses.VerticalFrameSegment, string>>();

        /// <summary>
        /// Like HorizontalsAndOpenings, but each entry carries two strings beside the segment.
        /// </summary>
        public List<Tuple<DataClasses.VerticalFrameSegment, string, string>> VerticalsAndOpenings { get; set; } = new List<Tuple<DataClasses.VerticalFrameSegment, string, string>>();


        /// <summary>
        /// These three lists are separate, and nothing shown keeps them in step.
        /// </summary>
        public List<DataClasses.Profile.ProfileSegment> TopBottomProfile { get; set; } = new List<DataClasses.Profile.ProfileSegment>();
        public List<DataClasses.Profile.ProfileSegment> TopProfile { get; set; } = new List<DataClasses.Profile.ProfileSegment>();
        public List<DataClasses.Profile.ProfileSegment> BottomProfile { get; set; } = new List<DataClasses.Profile.ProfileSegment>();
        public List<DataClasses.EndFrameSegment> SideProfile { get; set; } = new List<DataClasses.EndFrameSegment>();
    }
}
