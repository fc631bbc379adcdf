/*
 * Describes one marking operation per nailer layer, vertical or horizontal, for CNC export. Each
 * operation holds whether it runs, its control code, its tilt angle and which side of the nailer
 * to mark. The item derives its localized caption, position number and allowed sides from its
 * layer type through MarkingLayerTypeUtils. These derived properties are XmlIgnore, so only the
 * settings are serialized.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public enum NailerMarkingSide
    {
        Left = 1,
        Right = 2,
        Top = 3,
        Bottom = 4,
        Both = 5,
    }

    public class NailersMarkingConfigItem
    {
        MarkingLayerType _layerTypeType;
        /// <summary>
        /// Defaults to Both; the four-argument constructor does not change it.
        /// </summary>
        NailerMarkingSide _markingSide = NailerMarkingSide.Both;

        public MarkingLayerType LayerType
        {
            get { return _layerTypeType; }
            set { _layerTypeType = value; }
        }

        public NailerMarkingSide MarkingSide
        {
            get { return _markingSide; }
            set { _markingSide = value; }
        }

        public bool Perform { get; set; }
        public int ControlCode { get; set; }
        public double TiltAngle { get; set; }


        [XmlIgnore]
        public string MarkingLayerTypeCaption
        {
            get
            {
                return MarkingLayerTypeUtils.GetCaption(LayerType);
            }
        }

        [XmlIgnore]
        public string MarkingLayerTypePosition
        {
            get
            {
                return MarkingLayerTypeUtils.GetPossition(LayerType);
            }
        }

        /// <summary>
        /// Lists the sides offered for selection: Both first, then Left and Right for
        /// VerticalNailers_Nr1, otherwise Bottom and Top. For HorizontalNailers_Nr2 this gives
        /// Both, Bottom, Top. A new list is built on every read, and MarkingSide is not checked
        /// against it.
        /// </summary>
        [XmlIgnore]
        public List<NailerMarkingSide> AvailableMarkingSides
        {
            get
            {
                var availList = new List<NailerMarkingSide> { NailerMarkingSide.Both };
                if( LayerType == MarkingLayerType.VerticalNailers_Nr1)
                {
                    availList.Add(NailerMarkingSide.Left);
                    availList.Add(NailerMarkingSide.Right);
                }
                else
                {
                    availList.Add(NailerMarkingSide.Bottom);
                    availList.Add(NailerMarkingSide.Top);
                }

                return availList;
            }
        }



        public NailersMarkingConfigItem()
        {

        }

        /// <summary>
        /// The nailingOffsetType argument sets LayerType.
        /// </summary>
        public NailersMarkingConfigItem(MarkingLayerType nailingOffsetType, bool perform, int controlCode, double tiltAngle)
        {
            _layerTypeType = nailingOffsetType;
            Perform = perform;
            ControlCode = controlCode;
            TiltAngle = tiltAngle;

        }
    }


    public static class MarkingLayerTypeUtils
    {
        /// <summary>
        /// Localized caption for the two nailer layers; any other value gets the "--No
        /// Translation--" marker.
        /// </summary>
        public static string GetCaption(this MarkingLayerType offsetType)
        {
            switch (offsetType)
            {
                case MarkingLayerType.VerticalNailers_Nr1:
                    return FramingLocalizationUtils.GetString("globalCaptionCncVerticalNailers_Nr1", "Vertical Nailers"); // No Translation

                case MarkingLayerType.HorizontalNailers_Nr2:
                    return FramingLocalizationUtils.GetString("globalCaptionCncHorizontalNailers_Nr2", "Horizontal Nailers"); // No Translation
            }

            return "--No Translation--"; // No Translation
        }

        /// <summary>
        /// Gives "1" or "2" for the two layers and "-" for anything else.
        /// </summary>
        public static string GetPossition(this MarkingLayerType offsetType)
        {
            switch (offsetType)
            {
                case MarkingLayerType.VerticalNailers_Nr1:
                    return "1"; // No Translation
                case MarkingLayerType.HorizontalNailers_Nr2:
                    return "2"; // No Translation
            }
            return "-"; // No Translation
        }
    }


}
