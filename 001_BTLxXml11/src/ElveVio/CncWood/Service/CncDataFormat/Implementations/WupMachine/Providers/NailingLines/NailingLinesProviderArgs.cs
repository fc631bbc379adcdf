/*
 * Carries the inputs for one INailingLinesProvider.Provide call: the parsed host, the paneling
 * layer, the sheathing nailing config, an element filter and a predicate for rotated beams.
 * NailingToBeamsCompleteProvider needs Host, Layer and Config to be non-null to produce anything.
 */
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using Autodesk.Revit.DB;
using System;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailingLinesProviderArgs
    {
        public IParsedHost Host { get; set; }

        public ParsedLayerPaneling Layer { get; set; }

        public SheatingNailingConfig Config { get; set; }

        /// <summary>
        /// The EmptyFilter default keeps this property non-null when the constructor receives a
        /// null filter.
        /// </summary>
        public IFilter<Element> NailingElementsFiltering { get; set; } = new EmptyFilter<Element>();

        /// <summary>
        /// The constructor does not set this property, so it stays null unless a caller assigns it.
        /// </summary>
        public CurrentCncNailingConfiguration CurrentLayerConfig { get; set; }

        public Predicate<FamilyInstance> IsRotatedBeamPredicate { get; set; }

        public NailingLinesProviderArgs(
            IParsedHost host,
            ParsedLayerPaneling layer,
            SheatingNailingConfig config,
            IFilter<Element> nailingElementsFiltering,
            Predicate<FamilyInstance> isRotatedBeam)
        {
            Host = host;
            Layer = layer;
            Config = config;
            if (nailingElementsFiltering != null)
            {
                NailingElementsFiltering = nailingElementsFiltering;
            }

            IsRotatedBeamPredicate = isRotatedBeam;
        }
    }
}
