/*
 * Holds the CNC export settings for trimming sheathing: six trimming kinds, a config that keeps
 * one item per kind plus settings for round and rectangular holes, and helpers that label each
 * kind. InitNew builds the full default list, and AddMissing tops up an existing list with the
 * default items for kinds 3 to 6. Both use the same private factory methods, so their defaults
 * match. CombineCurvesForSide maps a trim curve category to the item that governs it. Each item
 * reads its caption and position label through the extension methods at the end.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Utilities;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.CollectionExtensions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The explicit values 1 to 6 match the position labels that GetPossition returns. Kinds 4 and
    /// 5 share the SheetingHoles name but get different captions.
    /// </summary>
    public enum SheetingTrimmingType
    {
        OpeningEdges_Nr1 = 1,
        SheetingEnds_Nr2 = 2,
        SheetingSides_Nr3 = 3,
        SheetingHoles_Nr4 = 4,
        SheetingHoles_Nr5 = 5,
        InternalSheatingEdges_Nr6 = 6,

    }


    /// <summary>
    /// The item list is meant to hold at most one item per trimming kind, because lookups return
    /// only the first item whose kind matches.
    /// </summary>
    public class SheetingTrimmingConfig : UiGroupCaption
    {
        /// <summary>
        /// Starting with an empty list means a default-constructed config has a usable ConfigItems.
        /// The public setter can still replace it with null.
        /// </summary>
        List<SheetingTrimmingConfigItem> _configItems = new List<SheetingTrimmingConfigItem>();
        RoundOvelappingHolesOperationType _roundHolesCommandType = RoundOvelappingHolesOperationType.MP;
        double _largeRoundHolesDiameter = 0.6561679790026247;
        RoundOvelappingHolesOperationType _largeRoundHolesCommandType = RoundOvelappingHolesOperationType.MP;
        double _nominalSheathingWidth = 6.561679790026247;
        double _rectangularHoleTrimOverrideSize = 0.6561679790026247;
        TrimmingOperationType _rectangularHoleTrimOverrideSizeCommand = TrimmingOperationType.PAF;

        /// <summary>
        /// These three fields have no initializer, so they start at the enum's zero value and
        /// false.
        /// </summary>
        RoundOvelappingHolesOperationType _ovelerlappingRoundHolesCommandType;
        bool _treatRoundEdgeHolesAsInner;
        bool _mergeCloseLoopBlockedAreas;


        public List<SheetingTrimmingConfigItem> ConfigItems
        {
            get { return _configItems; }
            set { _configItems = value; }
        }

        public RoundOvelappingHolesOperationType RoundHolesCommandType
        {
            get { return _roundHolesCommandType; }
            set { _roundHolesCommandType = value; }
        }

        public double LargeRoundHolesDiameter
        {
            get { return _largeRoundHolesDiameter; }
            set { _largeRoundHolesDiameter = value; }
        }

        public RoundOvelappingHolesOperationType LargeRoundHolesCommandType
        {
            get { return _largeRoundHolesCommandType; }
            set { _largeRoundHolesCommandType = value; }
        }

        public RoundOvelappingHolesOperationType OvelerlappingRoundHolesCommandType
        {
            get { return _ovelerlappingRoundHolesCommandType; }
            set { _ovelerlappingRoundHolesCommandType = value; }
        }

        public bool TreatRoundEdgeHolesAsInner
        {
            get { return _treatRoundEdgeHolesAsInner; }
            set { _treatRoundEdgeHolesAsInner = value; }
        }

        public bool MergeCloseLoopBlockedAreas
        {
            get { return _mergeCloseLoopBlockedAreas; }
            set { _mergeCloseLoopBlockedAreas = value; }
        }

        public double NominalSheathingWidth
        {
            get { return _nominalSheathingWidth; }
            set { _nominalSheathingWidth = value; }
        }

        public double RectangularHoleTrimOverrideSize
        {
            get { return _rectangularHoleTrimOverrideSize; }
            set { _rectangularHoleTrimOverrideSize = value; }
        }
        public TrimmingOperationType RectangularHoleTrimOverrideSizeCommand
        {
            get { return _rectangularHoleTrimOverrideSizeCommand; }
            set { _rectangularHoleTrimOverrideSizeCommand = value; }
        }

        /// <summary>
        /// This constructor leaves ConfigItems empty. Use InitNew to get the six default items.
        /// </summary>
        public SheetingTrimmingConfig()
        {

        }

        /// <summary>
        /// Builds all six items in enum order. Every item starts with Perform true, command PSG and
        /// tilt 0. CombineTrimmingBetweenLayers stays false and all blocked-area offsets stay 0,
        /// because the constructor does not set them.
        /// </summary>
        public static SheetingTrimmingConfig InitNew()
        {
            var result = new SheetingTrimmingConfig();
            //Opening Edges
            result.ConfigItems.Add(new SheetingTrimmingConfigItem(SheetingTrimmingType.OpeningEdges_Nr1, true, 221, TrimmingOperationType.PSG, 0));
            //Sheathing End Edges
            result.ConfigItems.Add(new SheetingTrimmingConfigItem(SheetingTrimmingType.SheetingEnds_Nr2, true, 111, TrimmingOperationType.PSG, 0));

            // Kinds 3 to 6 come from the shared factories so that AddMissing recreates identical
            // defaults.
            result.ConfigItems.Add(CreateDefaultSheetingSidesConfigItem());
            result.ConfigItems.Add(CreateDefaultSheetingHolesConfigItem());
            result.ConfigItems.Add(CreateDefaultSheetingSideHolesConfigItem());
            result.ConfigItems.Add(CreateDefaultInternalSheatingSideHolesConfigItem());
            return result;
        }


        /// <summary>
        /// Appends a default item for each of kinds 3 to 6 that has no item yet, so a loaded list
        /// gains them at its end. Kinds 1 and 2 are not restored here. Items that already exist,
        /// including duplicates, are left as they are.
        /// </summary>
        internal void AddMissing()
        {
            if( ! ConfigItems.Any(x => x.TrimmingType == SheetingTrimmingType.SheetingSides_Nr3))
            {
                ConfigItems.Add(CreateDefaultSheetingSidesConfigItem());
            }

            if (!ConfigItems.Any(x => x.TrimmingType == SheetingTrimmingType.SheetingHoles_Nr4))
            {
                ConfigItems.Add(CreateDefaultSheetingHolesConfigItem());
            }

            if (!ConfigItems.Any(x => x.TrimmingType == SheetingTrimmingType.SheetingHoles_Nr5))
            {
                ConfigItems.Add(CreateDefaultSheetingSideHolesConfigItem());
            }

            if (!ConfigItems.Any(x => x.TrimmingType == SheetingTrimmingType.InternalSheatingEdges_Nr6))
            {
                ConfigItems.Add(CreateDefaultInternalSheatingSideHolesConfigItem());
            }
        }

        /// <summary>
        /// Kind 3 (sheathing sides) uses control code 111, the same as the sheathing-ends item in
        /// InitNew.
        /// </summary>
        private static SheetingTrimmingConfigItem CreateDefaultSheetingSidesConfigItem()
        {
            return new SheetingTrimmingConfigItem(SheetingTrimmingType.SheetingSides_Nr3, true, 111, TrimmingOperationType.PSG, 0);
        }
        /// <summary>
        /// Kinds 4, 5 and 6 use control code 221, the same as the opening-edges item.
        /// </summary>
        private static SheetingTrimmingConfigItem CreateDefaultSheetingHolesConfigItem()
        {
            return new SheetingTrimmingConfigItem(SheetingTrimmingType.SheetingHoles_Nr4, true, 221, TrimmingOperationType.PSG, 0);
        }
        private static SheetingTrimmingConfigItem CreateDefaultSheetingSideHolesConfigItem()
        {
            return new SheetingTrimmingConfigItem(SheetingTrimmingType.SheetingHoles_Nr5, true, 221, TrimmingOperationType.PSG, 0);
        }
        private static SheetingTrimmingConfigItem CreateDefaultInternalSheatingSideHolesConfigItem()
        {
            return new SheetingTrimmingConfigItem(SheetingTrimmingType.InternalSheatingEdges_Nr6, true, 221, TrimmingOperationType.PSG, 0);
        }

        /// <summary>
        /// Returns the item for the given category. Find returns the first match, or null when no
        /// item has that kind. For example, Left and Right both resolve to the SheetingSides_Nr3
        /// item, and Top and Bottom both resolve to the SheetingEnds_Nr2 item.
        /// </summary>
        public SheetingTrimmingConfigItem CombineCurvesForSide(TrimCategoryEnum trimCurvesCat)
        {
            // If ConfigItems is null, Find throws. The empty catch turns that into a null result,
            // the same as a missing item.
            try
            {
                switch (trimCurvesCat)
                {
                    case TrimCategoryEnum.Bottom:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingEnds_Nr2);


                    case TrimCategoryEnum.Top:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingEnds_Nr2);

                    case TrimCategoryEnum.Left:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingSides_Nr3);

                    case TrimCategoryEnum.Right:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingSides_Nr3);

                    // InnerSideLoop curves are governed by kind 5, not kind 4. Kind 4 handles
                    // RoundLoop below.
                    case TrimCategoryEnum.InnerSideLoop:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingHoles_Nr5);

                    case TrimCategoryEnum.InnerLoop:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.OpeningEdges_Nr1);

                    case TrimCategoryEnum.RoundLoop:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.SheetingHoles_Nr4);

                    case TrimCategoryEnum.InternalPartCurves:
                        return ConfigItems.Find(x => x.TrimmingType == SheetingTrimmingType.InternalSheatingEdges_Nr6);
                }
            }
            catch { }

            // Reached for any category not listed in the switch, and after a caught exception.
            return null;
        }
    }

    /// <summary>
    /// Settings for one trimming kind. The block of ten properties below is compared field by field
    /// in AreConfigItemEqual.
    /// </summary>
    public class SheetingTrimmingConfigItem
    {
        SheetingTrimmingType _trimmingType;



        public SheetingTrimmingType TrimmingType
        {
            get { return _trimmingType; }
            set { _trimmingType = value; }
        }

        public bool Perform { get; set; }
        public bool CombineTrimmingBetweenLayers { get; set; }
        public int ControlCode { get; set; }
        public TrimmingOperationType CommandCode { get; set; }
        /// <summary>
        /// These three offsets belong to sheathing layers 1, 2 and 3 in turn. GetBlockedAreaOffset
        /// picks among them.
        /// </summary>
        public double TiltAngle { get; set; }
        public double BlockedAreaOffset { get; set; }
        public double BlockedAreaOffset2 { get; set; }
        public double BlockedAreaOffset3 { get; set; }


        /// <summary>
        /// Derived from TrimmingType, so it is kept out of XML output and only feeds display.
        /// </summary>
        [XmlIgnore]
        public string SheetingTrimmingTypeCaption
        {
            get
            {
                return SheetingTrimmingTypeUtils.GetCaption(TrimmingType);
            }
        }

        [XmlIgnore]
        public string SheetingTrimmingTypePosition
        {
            get
            {
                return SheetingTrimmingTypeUtils.GetPossition(TrimmingType);
            }
        }

        public SheetingTrimmingConfigItem()
        {

        }

        /// <summary>
        /// The parameter named nailingOffsetType sets the trimming kind.
        /// CombineTrimmingBetweenLayers and the three blocked-area offsets keep their defaults of
        /// false and 0.
        /// </summary>
        public SheetingTrimmingConfigItem(SheetingTrimmingType nailingOffsetType, bool perform, int controlCode, TrimmingOperationType commandCode, double tiltAngle)
        {
            _trimmingType = nailingOffsetType;
            Perform = perform;
            ControlCode = controlCode;
            CommandCode = commandCode;
            TiltAngle = tiltAngle;

        }


        /// <summary>
        /// Maps a layer number to its offset. For example, layer 2 returns BlockedAreaOffset2. Any
        /// number outside 1 to 3, such as 0 or 4, returns 0 rather than failing.
        /// </summary>
        public double GetBlockedAreaOffset(int layerNumber)
        {
            if (layerNumber == 1)
            {
                return BlockedAreaOffset;
            }
            if (layerNumber == 2)
            {
                return BlockedAreaOffset2;
            }
            if (layerNumber == 3)
            {
                return BlockedAreaOffset3;
            }

            return 0;

        }

        /// <summary>
        /// Compares the kind, the two flags, both codes, the tilt and the three offsets. The
        /// doubles go through IsDoublesEqual instead of ==. If other is null, the access throws and
        /// the catch returns false.
        /// </summary>
        public bool AreConfigItemEqual(SheetingTrimmingConfigItem other)
        {
            try
            {
                if (this._trimmingType == other.TrimmingType &&
                    this.Perform == other.Perform &&
                    this.CombineTrimmingBetweenLayers == other.CombineTrimmingBetweenLayers &&
                    this.ControlCode == other.ControlCode &&
                    this.CommandCode == other.CommandCode &&
                    this.TiltAngle.IsDoublesEqual(other.TiltAngle) &&
                    this.BlockedAreaOffset.IsDoublesEqual(other.BlockedAreaOffset) &&
                    this.BlockedAreaOffset2.IsDoublesEqual(other.BlockedAreaOffset2) &&
                    this.BlockedAreaOffset3.IsDoublesEqual(other.BlockedAreaOffset3))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }
    }


    /// <summary>
    /// Extension methods, so callers can write kind.GetCaption() as well as calling them
    /// statically.
    /// </summary>
    public static class SheetingTrimmingTypeUtils
    {
        /// <summary>
        /// Each kind passes its own localization key together with an English text. A value outside
        /// the six defined kinds, for example one cast from an integer, gets the fixed marker
        /// string at the end.
        /// </summary>
        public static string GetCaption(this SheetingTrimmingType offsetType)
        {
            switch (offsetType)
            {
                case SheetingTrimmingType.OpeningEdges_Nr1:
                    return FramingLocalizationUtils.GetString("globalCaptionCncOpeningEdges_Nr1", "Sheathing Interior Opening Edges"); // No Translation

                case SheetingTrimmingType.SheetingEnds_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingEnds_Nr2", "Sheathing End Edges"); // No Translation

                case SheetingTrimmingType.SheetingSides_Nr3:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingSides_Nr3", "Sheathing Side Edges"); // No Translation

                case SheetingTrimmingType.SheetingHoles_Nr4:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingHoles_Nr4", "Holes"); // No Translation

                case SheetingTrimmingType.SheetingHoles_Nr5:
                    return FramingLocalizationUtils.GetString("globalCaptionCncSheetingHoles_Nr5", "Sheathing Side Opening Edges"); // No Translation

                case SheetingTrimmingType.InternalSheatingEdges_Nr6:
                    return FramingLocalizationUtils.GetString("globalCaptionCncInternalSheatingEdges_Nr6", "Internal Sheathing Edges"); // No Translation

            }

            return "--No Translation--"; // No Translation
        }

        /// <summary>
        /// Returns the kind's numeric value as text. For example, SheetingHoles_Nr5 gives "5", and
        /// any undefined value gives "-".
        /// </summary>
        public static string GetPossition(this SheetingTrimmingType offsetType)
        {
            switch (offsetType)
            {
                case SheetingTrimmingType.OpeningEdges_Nr1:
                    return "1"; // No Translation
                case SheetingTrimmingType.SheetingEnds_Nr2:
                    return "2"; // No Translation
                case SheetingTrimmingType.SheetingSides_Nr3:
                    return "3"; // No Translation
                case SheetingTrimmingType.SheetingHoles_Nr4:
                    return "4"; // No Translation
                case SheetingTrimmingType.SheetingHoles_Nr5:
                    return "5"; // No Translation
                case SheetingTrimmingType.InternalSheatingEdges_Nr6:
                    return "6"; // No Translation
            }
            return "-"; // No Translation
        }
    }
}
