/*
 * Holds the siding trimming settings for CNC export: one item per trimming type (opening edges,
 * vertical panel ends, horizontal panel ends), plus a config-wide flag for merging blocked areas.
 * Each item has an enable flag, a control code, a command code, a tilt angle and a blocked-area
 * offset. InitNew builds six defaults and GetConfig returns the item for a given type.
 * SidingTrimmingTypeUtils turns a type into a localized caption and a position number, which the
 * items expose through XmlIgnore properties.
 */
using System.Collections.Generic;
using System.Text;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public enum SidingTrimmingType
    {
        OpeningTopEdge_Nr1 = 1,
        OpeningSideEdges_Nr2 = 2,
        OpeningBottomEdge_Nr3 = 3,
        VerticalPanelTopEnd_Nr4 = 4,
        VerticalPanelBottomEnd_Nr5 = 5,
        HorizontalPanelEnds = 6,
        /// <summary>
        /// These names are aliases that reuse the values 1 to 6. SidingOpeningTopRotateCut is the
        /// same value as OpeningTopEdge_Nr1, so code using either name reaches the same item and
        /// the same switch case.
        /// </summary>
        SidingOpeningTopRotateCut = 1, SidingOpeningRotateCut = 2, SidingOpeningBottomRotateCut = 3, SidingMainLayerTopCut = 4, SidingMainLayerBottomCut = 5, SidingMainLayerLeftRightCut = 6, // the names SidingLayerTrimmer uses

    }


    public class SidingTrimmingConfig : UiGroupCaption
    {
        List<SidingTrimmingConfigItem> _configItems = new List<SidingTrimmingConfigItem>();
        /// <summary>
        /// False unless set or loaded; InitNew leaves it false.
        /// </summary>
        bool _mergeCloseLoopBlockedAreas;


        public List<SidingTrimmingConfigItem> ConfigItems
        {
            get { return _configItems; }
            set { _configItems = value; }
        }

        public bool MergeCloseLoopBlockedAreas
        {
            get { return _mergeCloseLoopBlockedAreas; }
            set { _mergeCloseLoopBlockedAreas = value; }
        }

        public SidingTrimmingConfig()
        {

        }

        /// <summary>
        /// All six defaults are enabled, use PSG and a tilt of 0. Opening edges use control code
        /// 121 and panel ends use 211; BlockedAreaOffset stays 0.
        /// </summary>
        public static SidingTrimmingConfig InitNew()
        {
            var result = new SidingTrimmingConfig();
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.OpeningTopEdge_Nr1, true, 121, TrimmingOperationType.PSG, 0));
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.OpeningSideEdges_Nr2, true, 121, TrimmingOperationType.PSG, 0));
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.OpeningBottomEdge_Nr3, true, 121, TrimmingOperationType.PSG, 0));
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.VerticalPanelTopEnd_Nr4, true, 211, TrimmingOperationType.PSG, 0));
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.VerticalPanelBottomEnd_Nr5, true, 211, TrimmingOperationType.PSG, 0));
            result.ConfigItems.Add(new SidingTrimmingConfigItem(SidingTrimmingType.HorizontalPanelEnds, true, 211, TrimmingOperationType.PSG, 0));
            return result;
        }


        /// <summary>
        /// Returns the first item whose type equals configType, or null when none does, so callers
        /// must handle null. Because of the aliases, SidingMainLayerLeftRightCut finds the
        /// HorizontalPanelEnds item.
        /// </summary>
        public SidingTrimmingConfigItem GetConfig(SidingTrimmingType configType)
        {
            return ConfigItems.Find(x => x.TrimmingType == configType);
        }
    }

    public class SidingTrimmingConfigItem
    {
        SidingTrimmingType _trimmingType;



        public SidingTrimmingType TrimmingType
        {
            get { return _trimmingType; }
            set { _trimmingType = value; }
        }

        public bool Perform { get; set; }
        public int ControlCode { get; set; }
        public TrimmingOperationType CommandCode { get; set; }
        public double TiltAngle { get; set; }
        /// <summary>
        /// No constructor argument sets this, so it stays 0 unless it is assigned or deserialized.
        /// </summary>
        public double BlockedAreaOffset { get; set; }


        [XmlIgnore]
        public string SidingTrimmingTypeCaption
        {
            get
            {
                return SidingTrimmingTypeUtils.GetCaption(TrimmingType);
            }
        }

        [XmlIgnore]
        public string SidingTrimmingTypePosition
        {
            get
            {
                return SidingTrimmingTypeUtils.GetPossition(TrimmingType);
            }
        }

        public SidingTrimmingConfigItem()
        {

        }

        /// <summary>
        /// The nailingOffsetType argument is the trimming type; BlockedAreaOffset is not taken
        /// here.
        /// </summary>
        public SidingTrimmingConfigItem(SidingTrimmingType nailingOffsetType, bool perform, int controlCode, TrimmingOperationType commandCode, double tiltAngle)
        {
            _trimmingType = nailingOffsetType;
            Perform = perform;
            ControlCode = controlCode;
            CommandCode = commandCode;
            TiltAngle = tiltAngle;

        }
    }


    public static class SidingTrimmingTypeUtils
    {
        /// <summary>
        /// Localized caption for each of the six types; any other value gets the "--No
        /// Translation--" marker.
        /// </summary>
        public static string GetCaption(this SidingTrimmingType offsetType)
        {
            switch (offsetType)
            {
                case SidingTrimmingType.OpeningTopEdge_Nr1:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningTopEdge_Nr1", "Opening Top Edge"); // No Translation

                case SidingTrimmingType.OpeningSideEdges_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningSideEdges_Nr2", "Opening Side Edges"); // No Translation

                case SidingTrimmingType.OpeningBottomEdge_Nr3:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningBottomEdge_Nr3", "Opening Bottom Edge"); // No Translation

                case SidingTrimmingType.VerticalPanelTopEnd_Nr4:
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalPanelTopEnd_Nr4", "Vertical Panel Top End"); // No Translation

                case SidingTrimmingType.VerticalPanelBottomEnd_Nr5:
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalPanelBottomEnd_Nr5", "Vertical Panel Bottom End"); // No Translation

                case SidingTrimmingType.HorizontalPanelEnds:
                    return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalPanelEnds", "Horizontal Panel Ends"); // No Translation
            }

            return "--No Translation--"; // No Translation
        }

        /// <summary>
        /// Maps the first five types to "1" through "5". HorizontalPanelEnds, value 6, has no case
        /// and shows "-", like any undefined value.
        /// </summary>
        public static string GetPossition(this SidingTrimmingType offsetType)
        {
            switch (offsetType)
            {
                case SidingTrimmingType.OpeningTopEdge_Nr1:
                    return "1"; // No Translation
                case SidingTrimmingType.OpeningSideEdges_Nr2:
                    return "2"; // No Translation
                case SidingTrimmingType.OpeningBottomEdge_Nr3:
                    return "3"; // No Translation
                case SidingTrimmingType.VerticalPanelTopEnd_Nr4:
                    return "4"; // No Translation
                case SidingTrimmingType.VerticalPanelBottomEnd_Nr5:
                    return "5"; // No Translation
            }
            return "-"; // No Translation
        }
    }


}
