/*
 * Holds the membrane nailing settings for CNC export, one item per offset type: from the top edge
 * or along the vertical edge. Each item has an enable flag, an edge offset, a nailing spacing and
 * a device index. InitNew supplies the two default items. The items' XmlIgnore properties derive a
 * display caption and a position number, and these are not serialized.
 */
using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Values start at 1, so a default 0 matches neither member and GetPossition shows "-" for it.
    /// </summary>
    public enum MembraneNailingOffsetType
    {
        FromTopEdge_Nr1 = 1,
        VerticalEdge_Nr2 = 2,

    }

    public class MembraneNailingConfig : UiGroupCaption
    {
        List<MembraneNailingConfigItem> _configItems = new List<MembraneNailingConfigItem>();


        public List<MembraneNailingConfigItem> ConfigItems
        {
            get { return _configItems; }
            set { _configItems = value; }
        }

        public MembraneNailingConfig()
        {

        }

        /// <summary>
        /// Both default items share the same edge offset, spacing and device index 10; only the
        /// top-edge item is enabled.
        /// </summary>
        public static MembraneNailingConfig InitNew()
        {
            int deviceIndex = 10;

            var result = new MembraneNailingConfig();
            var distFromTopEdge = 0.0820209973;
            var nailingSpacing = 0.1640419947;
            result.ConfigItems.Add(new MembraneNailingConfigItem(MembraneNailingOffsetType.FromTopEdge_Nr1, true, distFromTopEdge, nailingSpacing, deviceIndex));
            result.ConfigItems.Add(new MembraneNailingConfigItem(MembraneNailingOffsetType.VerticalEdge_Nr2, false, distFromTopEdge, nailingSpacing, deviceIndex));
            return result;
        }
    }

    public class MembraneNailingConfigItem
    {
        MembraneNailingOffsetType _nailingOffsetType;

        public MembraneNailingOffsetType NailingOffsetType
        {
            get { return _nailingOffsetType; }
            set { _nailingOffsetType = value; }
        }

        public bool Perform { get; set; }
        public double OffsetFromEdge { get; set; }
        public double NailingSpacing { get; set; }
        public int NailingDeviceIndex { get; set; }

        /// <summary>
        /// The caption is the raw enum name, such as "FromTopEdge_Nr1", and is not localized.
        /// </summary>
        [XmlIgnore]
        public string MembraneNailingOffsetTypeCaption
        {
            get
            {
                return NailingOffsetType.ToString(); // No Translation
            }
        }

        [XmlIgnore]
        public string MembraneNailingOffsetTypePosition
        {
            get
            {
                return MembraneNailingOffsetTypeUtils.GetPossition(NailingOffsetType);
            }
        }

        public MembraneNailingConfigItem()
        {

        }

        /// <summary>
        /// The nailingTypeDevice argument is stored as NailingDeviceIndex.
        /// </summary>
        public MembraneNailingConfigItem(MembraneNailingOffsetType nailingOffsetType, bool perform, double offsetFromEdge, double nailingSpacing, int nailingTypeDevice)
        {
            _nailingOffsetType = nailingOffsetType;
            Perform = perform;
            OffsetFromEdge = offsetFromEdge;
            NailingSpacing = nailingSpacing;
            NailingDeviceIndex = nailingTypeDevice;
        }
    }


    public static class MembraneNailingOffsetTypeUtils
    {
        /// <summary>
        /// Gives "1" or "2" for the two members and "-" for any other value.
        /// </summary>
        public static string GetPossition(this MembraneNailingOffsetType offsetType)
        {
            switch (offsetType)
            {
                case MembraneNailingOffsetType.FromTopEdge_Nr1:
                    return "1"; // No Translation
                case MembraneNailingOffsetType.VerticalEdge_Nr2:
                    return "2"; // No Translation
            }
            return "-"; // No Translation
        }
    }
}
