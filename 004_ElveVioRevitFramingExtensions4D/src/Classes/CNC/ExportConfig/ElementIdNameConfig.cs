/*
 * Maps each host naming layer to the kind of name that identifies its elements on CNC export, and
 * keeps the mapping as a serializable list of layer and name-type pairs. InitNew fills the default
 * pairs and GetIdNameType looks a layer up in that list. Each pair also gives a localized layer
 * caption for display through the GetCaption extension. That caption is marked XmlIgnore, so only
 * the layer and the name type are written when the configuration is serialized.
 */
using System.Collections.Generic;
using System.Text;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class ElementIdNameConfig : UiGroupCaption
    {
        /// <summary>
        /// Starts empty, so a config built with the public constructor, as XML deserialization
        /// builds it, has no pairs until items are added or loaded.
        /// </summary>
        List<ElementIdNameConfigItem> _configItems = new List<ElementIdNameConfigItem>();

        public List<ElementIdNameConfigItem> ConfigItems
        {
            get { return _configItems; }
            // The whole list can be replaced here, even with null; GetIdNameType then falls back
            // to None instead of throwing.
            set { _configItems = value; }
        }

        /// <summary>
        /// Builds seven default pairs: both frame layers use CNCMark, nailers, sheeting and siding
        /// use FMSortMark, and the membrane uses MaterialName. Layers not listed, such as
        /// VerticalSiding or Panel, resolve to None.
        /// </summary>
        public static ElementIdNameConfig InitNew()
        {
            var result = new ElementIdNameConfig();
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.MainFrame, ElementIdNameType.CNCMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.SecondaryFrame, ElementIdNameType.CNCMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.VerticalNailer, ElementIdNameType.FMSortMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.HorizontalNailer, ElementIdNameType.FMSortMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.Sheeting, ElementIdNameType.FMSortMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.Siding, ElementIdNameType.FMSortMark));
            result.ConfigItems.Add(new ElementIdNameConfigItem(HostNamingLayerType.Membrane, ElementIdNameType.MaterialName));
            return result;
        }

        /// <summary>
        /// Leaves the list empty; XmlSerializer needs a public parameterless constructor to rebuild
        /// the object.
        /// </summary>
        public ElementIdNameConfig()
        {

        }



        /// <summary>
        /// Returns the name type of the matching item, or None when no item matches or the lookup
        /// throws, for example with a null list. With the defaults, Membrane gives MaterialName and
        /// Panel gives None.
        /// </summary>
        public ElementIdNameType GetIdNameType(HostNamingLayerType hostLayerType)
        {
            try
            {
                // Find stops at the first match, so if a layer appears twice the earlier item
                // wins.
                var item = ConfigItems.Find(x => x.HostLayerType == hostLayerType);
                if (item != null)
                {
                    return item.NameType;
                }
            }
            catch { }
            return ElementIdNameType.None;
        }


    }

    public class ElementIdNameConfigItem
    {
        HostNamingLayerType _hostLayerType;

        public HostNamingLayerType HostLayerType
        {
            get { return _hostLayerType; }
            set { _hostLayerType = value; }
        }

        /// <summary>
        /// Used by deserialization, which then fills HostLayerType and NameType through their
        /// setters.
        /// </summary>
        public ElementIdNameConfigItem()
        {

        }

        public ElementIdNameType NameType { get; set; }

        /// <summary>
        /// Computed on each read from the current layer, so it is left out of the XML and never
        /// goes stale.
        /// </summary>
        [XmlIgnore]
        public string LayerTypeCaption { get { return _hostLayerType.GetCaption(); } }

        public ElementIdNameConfigItem(HostNamingLayerType hostLayerType, ElementIdNameType nameType)
        {
            _hostLayerType = hostLayerType;
            NameType = nameType;
        }
    }

    public static class HostLayerTypeUtils
    {
        /// <summary>
        /// Looks up a localized caption by key, passing English text for use when no translation
        /// exists; note that Sheeting shows "Sheathing". Any value without a case gets the fixed
        /// "--No Translation--" marker.
        /// </summary>
        public static string GetCaption(this HostNamingLayerType offsetType)
        {
            switch (offsetType)
            {
                case HostNamingLayerType.MainFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeMainFrame", "Main Frame"); // No Translation

                case HostNamingLayerType.SecondaryFrame:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeSecondaryFrame", "Secondary Frame"); // No Translation

                case HostNamingLayerType.VerticalNailer:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeVerticalNailer", "Vertical Nailer"); // No Translation

                case HostNamingLayerType.HorizontalNailer:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeHorizontalNailer", "Horizontal Nailer"); // No Translation

                case HostNamingLayerType.Siding:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeSiding", "Siding"); // No Translation

                case HostNamingLayerType.VerticalSiding:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeVerticalSiding", "Vertical Siding"); // No Translation

                case HostNamingLayerType.HorizontalSiding:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeHorizontalSiding", "Horizontal Siding"); // No Translation

                case HostNamingLayerType.Sheeting:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeSheeting", "Sheathing"); // No Translation

                case HostNamingLayerType.Membrane:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeMembrane", "Membrane"); // No Translation

                case HostNamingLayerType.NailersMarking:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypeNailersMarking", "Nailer Marking Layer"); // No Translation

                case HostNamingLayerType.Panel:
                    return FramingLocalizationUtils.GetString("globalCaptionCncLayerTypePanel", "Panel");
            }

            return "--No Translation--"; // No Translation
        }

    }
}
