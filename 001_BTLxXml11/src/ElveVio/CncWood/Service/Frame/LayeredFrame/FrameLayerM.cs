/*
 * Models one layer of a framed host for CNC export. It holds the layer's Revit elements, parts,
 * pads, excluded elements and sill instances, plus the planes and vectors used when its curves are
 * parsed. A layer comes from one of two CreateLayer factories: one reads a compound structure
 * layer, its host configuration and its total frames; the other builds a fixed core main frame
 * from given elements and parts. The designation and the interior and exterior planes are worked
 * out on first read from the parent frame, the compound layer and the configuration values. Many
 * getters catch exceptions and fall back to false, null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.BimCore.CollectionExtensions;
using ElveVio.CommonControls.Views;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using Config = ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Revit.FramingExtensions4D.Services;
using ElveVio.Utilities;


namespace ElveVio.CncWood.Service.Frame.LayeredFrame
{
    public class FrameLayerM
    {
        public ElementExtentions.DocumentContainer DocH { get; set; }

        /// <summary>
        /// Main frame meens actual frame, which has fnal main position in configuration
        /// </summary>
        public bool IsMain => LayerDesignation == LayerDesignationType.MainFrame
                              || LayerDesignation == LayerDesignationType.Invalid && FramesConfigType == Config.ConfigurationType.Standard;


        private Plane _pI;
        /// <summary>
        /// Interior plane, computed on first read. CalculatePlane can return null, and null is
        /// never cached, so it is tried again on each read until it succeeds or a value is set.
        /// </summary>
        public Plane PI
        {
            get
            {
                if (_pI == null)
                    _pI = CalculatePlane(ElementUtils.LayerType.Interior);
                return _pI;
            }
            set => _pI = value;
        }

        private Plane _pE;
        /// <summary>
        /// Exterior plane. It is computed on first read in the same way as PI, from the compound
        /// layer's exterior curve.
        /// </summary>
        public Plane PE
        {
            get
            {
                if (_pE == null)
                    _pE = CalculatePlane(ElementUtils.LayerType.Exterior);
                return _pE;
            }
            set => _pE = value;
        }

        /// <summary>
        /// Starts at -1. Nothing in this class assigns it.
        /// </summary>
        public int LayerIndex = -1;

        public CncFrame ParentFrame { get; set; }
        /// <summary>
        /// False when no parent frame is set.
        /// </summary>
        public bool ExportFlipped => ParentFrame?.ExportFlipped ?? false;

        private Plane _externalFromCoreP;

        public Plane ExternalFromCoreP
        {
            get => _externalFromCoreP;
            set => _externalFromCoreP = value;
        }

        private Plane _internalFromCoreP;

        public Plane InternalFromCoreP
        {
            get => _internalFromCoreP;
            set => _internalFromCoreP = value;
        }


        private Plane _curvesParsingPlane;
        public Plane CurvesParsingPlane
        {
            get => _curvesParsingPlane;
            set => _curvesParsingPlane = value;
        }


        private FrameVectors _curvesParsingVectors;
        public FrameVectors CurvesParsingVectors
        {
            get => _curvesParsingVectors;
            set => _curvesParsingVectors = value;
        }

        public CompoundStructureLayerInfo CompoundLayerStructureInfo { get; set; }

        private LayerDesignationType _layerDesignation = LayerDesignationType.Invalid;

        /// <summary>
        /// Invalid works as the "not yet resolved" marker. If DefineLayerType also returns Invalid,
        /// it runs again on every read. So later changes to FramesConfigType or LayerTypeFromConfig
        /// still affect the result, and setting Invalid forces a fresh resolution.
        /// </summary>
        public LayerDesignationType LayerDesignation
        {
            get
            {
                if (_layerDesignation == LayerDesignationType.Invalid)
                    _layerDesignation = DefineLayerType();
                return _layerDesignation;
            }
            set => _layerDesignation = value;
        }

        private FrameLayerType _layerTypeFromConfig;
        public FrameLayerType LayerTypeFromConfig
        {
            get => _layerTypeFromConfig;
            set => _layerTypeFromConfig = value;
        }

        private Config.ConfigurationType _framesConfigType = Config.ConfigurationType.Invalid;

        public Config.ConfigurationType FramesConfigType
        {
            get => _framesConfigType;
            set => _framesConfigType = value;
        }

        /// <summary>
        /// Resolves the designation in priority order: the compound layer's function, then the
        /// parent host's type, then FramesConfigType (skipped when onlyByConfig is true), then
        /// LayerTypeFromConfig. Example: with no Membrane or Insulation function, a host that is
        /// neither a View nor a FamilyInstance, FramesConfigType Quick and LayerTypeFromConfig
        /// CoreFrame, it returns SecondaryFrame. With onlyByConfig true it returns MainFrame.
        /// ParentFrame must be set, because it is dereferenced outside the try.
        /// </summary>
        public LayerDesignationType DefineLayerType(bool onlyByConfig = false)
        {
            try
            {
                // Only the Membrane and Insulation functions decide here. Any other function, or
                // an exception while reading the layer, falls through to the next checks.
                if (CompoundLayerStructureInfo?.Layer != null)
                {
                    if (CompoundLayerStructureInfo.Layer.Function == MaterialFunctionAssignment.Membrane)
                        return LayerDesignationType.Membrane;
                    else if (CompoundLayerStructureInfo.Layer.Function == MaterialFunctionAssignment.Insulation)
                        return LayerDesignationType.Insulation;
                }
            }
            catch
            {
                // ignored
            }

            // A View or FamilyInstance host always makes the layer the main frame, whatever the
            // configuration says.
            if (ParentFrame.HostElement is View || ParentFrame.HostElement is FamilyInstance)
                return LayerDesignationType.MainFrame;

            // Configuration types not listed here, such as Invalid, fall through to the
            // LayerTypeFromConfig mapping.
            if (!onlyByConfig)
                switch (FramesConfigType)
                {
                    case Config.ConfigurationType.Quick:
                        return LayerDesignationType.SecondaryFrame;
                    case Config.ConfigurationType.Fast:
                    case Config.ConfigurationType.Standard:
                        return LayerDesignationType.MainFrame;
                    case Config.ConfigurationType.HorizontalNailers:
                        return LayerDesignationType.HorizontalNailer;
                    case Config.ConfigurationType.VerticalNailers:
                        return LayerDesignationType.VerticalNailer;
                    case Config.ConfigurationType.HorizontalSiding:
                        return LayerDesignationType.HorizontalSiding;
                    case Config.ConfigurationType.VerticalSiding:
                        return LayerDesignationType.VerticalSiding;
                }

            switch (LayerTypeFromConfig)
            {
                // Host and panel skins both count as sheathing. Unknown and any other unlisted
                // type give Invalid.
                case FrameLayerType.HostSkin:
                case FrameLayerType.PanelSkin:
                    return LayerDesignationType.Sheathing;
                case FrameLayerType.SecondaryFrame:
                    return LayerDesignationType.SecondaryFrame;
                case FrameLayerType.CoreFrame:
                    return LayerDesignationType.MainFrame;
                case FrameLayerType.HorizontalNailing:
                    return LayerDesignationType.HorizontalNailer;
                case FrameLayerType.VerticalNailing:
                    return LayerDesignationType.VerticalNailer;
                case FrameLayerType.HorizontalSiding:
                    return LayerDesignationType.HorizontalSiding;
                case FrameLayerType.VerticalSiding:
                    return LayerDesignationType.VerticalSiding;
                case FrameLayerType.Panel:
                    return LayerDesignationType.Panel;

                default:
                    return LayerDesignationType.Invalid;
            }
        }


        public List<TotalFrame> LayerTotalFrames { get; set; }

        private List<Element> _excludedLayerElements = new List<Element>();

        /// <summary>
        /// When the list is non-empty, each read replaces the stored list with a new one,
        /// de-duplicated by UniqueId with the first occurrence kept. A list a caller got earlier
        /// therefore no longer tracks the stored one.
        /// </summary>
        public List<Element> ExcludedLayerElements
        {
            get
            {
                if (!_excludedLayerElements.IsNullOrEmptyIList())
                    _excludedLayerElements = _excludedLayerElements
                        .Distinct(new ElementUtils.Comparers.ElementEqualityComparerByUniqueId()).ToList();
                return _excludedLayerElements;
            }
            set => _excludedLayerElements = value;
        }

        /// <summary>
        /// Returns only excluded elements that are not Parts. When there are none, or the read
        /// fails, it returns a new empty list.
        /// </summary>
        public List<Element> ExcludedLayerBeams
        {
            get // Exclude parts because, they are collected in Merged zone
            {
                try
                {
                    if (!ExcludedLayerElements.IsNullOrEmptyIList())
                        return ExcludedLayerElements.FindAll(x => !(x is Part)); 
                }
                catch
                {
                    // ignored
                }

                return new List<Element>();
            }
        }

        public List<Element> LayerElements { get; set; } = new List<Element>();
        public List<Element> LayerNailingFreeZoneElements { get; set; } = new List<Element>();

        /// <summary>
        /// Builds a new list on each read, with LayerElements first and then LayerParts. Adding to
        /// the result does not change the layer.
        /// </summary>
        public List<Element> LayerMainElements
        {
            get
            {
                var r = new List<Element>();
                if (!LayerElements.IsNullOrEmptyIList())
                    r.AddRange(LayerElements);
                if (!LayerParts.IsNullOrEmptyIList())
                    r.AddRange(LayerParts);
                return r;
            }
        }

        public List<Part> LayerParts { get; set; } = new List<Part>();
        public List<Part> LayerPartsWithExcluded { get; set; } = new List<Part>();

        /// <summary>
        /// OpeningFrames sills 
        /// </summary>
        public List<FamilyInstance> LayerOpeningSills { get; set; } = new List<FamilyInstance>();

        
        public List<Element> LayerStrucutralConnectionElements { get; set; }

        /// <summary>
        /// Top side panels 
        /// </summary>
        public List<Element> LayerTopPads { get; set; }

        public List<Element> LayerBottomPads { get; set; }

        /// <summary>
        /// False when CompoundLayerStructureInfo is missing or the check throws.
        /// </summary>
        public bool IsVirtualByCompoundLayerStructureInfo
        {
            get
            {
                try
                {
                    return CompoundLayerStructureInfo.IsVirtualLayer();
                }
                catch 
                {
                    // ignored
                }

                return false;
            }
        }

        private bool _isVirtual;

        /// <summary>
        /// Also reports true when the layer has no elements or parts of its own but still has
        /// excluded elements or excluded-inclusive parts. Example: LayerElements and LayerParts are
        /// empty and ExcludedLayerElements holds one beam, so it returns true even after IsVirtual
        /// was set to false.
        /// </summary>
        public bool IsVirtual
        {
            get
            {
                if (LayerMainElements.IsNullOrEmptyIList()
                    && (!ExcludedLayerElements.IsNullOrEmptyIList() || !LayerPartsWithExcluded.IsNullOrEmptyIList()))
                    return true;
                return _isVirtual;
            }
            set => _isVirtual = value;
        }

        public override string ToString()
        {
            return $"{LayerDesignation}";
        }

        /// <summary>
        /// LayerDesignation is left unset here, so it is resolved on first read from the fields
        /// assigned below.
        /// </summary>
        public static FrameLayerM CreateLayer(CncFrame frame, FramingHost framingsHost,
            CompoundStructureLayerInfo compoundStructureLayerInfo,
            ElveVio.Revit.FramingExtensions4D.UI.ViewModels.FrameHostTypes.HostObjectAttrbutesAndLayerInfo frameHostConfig,
            HostObjectLayerConfigVM layerConfig)
        {
            var frameLayer = new FrameLayerM();
            frameLayer.DocH = frame.DocH;

            frameLayer.ParentFrame = frame;
            frameLayer.CompoundLayerStructureInfo = compoundStructureLayerInfo;
            // A layer with no matching configuration entry gets FrameLayerType.Unknown.
            frameLayer.LayerTypeFromConfig =
                frameHostConfig.FindInConfig(frame.DocH.Doc, compoundStructureLayerInfo)?.FramingLayerType ??
                FrameLayerType.Unknown;
            frameLayer.LayerInfoConfig = layerConfig;

            frameLayer.LayerTotalFrames = TotalFrameUtils.GetTotalFramesFromElement(framingsHost, compoundStructureLayerInfo);

            // Only the first total frame decides the configuration type. With no total frames,
            // FramesConfigType stays Invalid.
            if (!frameLayer.LayerTotalFrames.IsNullOrEmptyIList())
                frameLayer.FramesConfigType = frameLayer.LayerTotalFrames[0].GetConfigurationType();

            return frameLayer;
        }

        public HostObjectLayerConfigVM LayerInfoConfig { get; set; }

        /// <summary>
        /// Builds a core main frame directly. The designation is set explicitly, so DefineLayerType
        /// is not consulted. CompoundLayerStructureInfo and LayerTotalFrames stay unset: plane
        /// calculation yields null unless the host is a View or FamilyInstance, and
        /// GetAllSeparatelyPlacedTopStuds returns an empty list.
        /// </summary>
        public static FrameLayerM CreateLayer(CncFrame frame, List<Element> frameElements, List<Part> frameParts)
        {
            var frameLayer = new FrameLayerM();
            frameLayer.DocH = frame.DocH;
            frameLayer.ParentFrame = frame;
            frameLayer.LayerDesignation = LayerDesignationType.MainFrame;
            frameLayer.LayerTypeFromConfig = FrameLayerType.CoreFrame;
            frameLayer.FramesConfigType = Config.ConfigurationType.Fast;
            frameLayer.LayerElements = frameElements;
            frameLayer.LayerParts = frameParts;
            return frameLayer;
           
        }

        #region Methods

        /// <summary>
        /// For a View or FamilyInstance host, returns the plane with normal Z through the origin.
        /// Otherwise it returns a plane normal to the parent frame's normal, through the midpoint
        /// of the layer's interior or exterior curve. It returns null when no curve is found or any
        /// step throws.
        /// </summary>
        private Plane CalculatePlane(ElementUtils.LayerType layerPosition)
        {
            try
            {
                if (ParentFrame.HostElement is View || ParentFrame.HostElement is FamilyInstance)
                {
                    return PlaneUtils.NewPlane(XYZ.BasisZ, XYZ.Zero);
                }

                Curve pCurve = null;
                switch (layerPosition)
                {
                    case ElementUtils.LayerType.Interior:
                        pCurve = CompoundLayerStructureInfo.GetInteriorCurve(ParentFrame.FrameVectors.Normal);
                        break;
                    case ElementUtils.LayerType.Exterior:
                        pCurve = CompoundLayerStructureInfo.GetExteriorCurve(ParentFrame.FrameVectors.Normal);
                        break;
                }

                if (pCurve != null)
                    return PlaneUtils.NewPlane(ParentFrame.FrameVectors.Normal,
                        CurveUtils.GetMiddlePointOfCurve(pCurve));
            }
            catch 
            {
                // ignored
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Elements are matched by UniqueId. A null pad list counts as no match.
        /// </summary>
        public bool MemberIsPad(Element e)
        {
            return LayerTopPads?.Any(x => x.UniqueId == e.UniqueId) == true ||
                   LayerBottomPads?.Any(x => x.UniqueId == e.UniqueId) == true;
        }

        public bool MemberIsBottomPad(Element e)
        {
            return LayerBottomPads?.Any(x => x.UniqueId == e.UniqueId) == true;
        }

        public bool MemberIsTopPad(Element e)
        {
            return LayerTopPads?.Any(x => x.UniqueId == e.UniqueId) == true;
        }

        /// <summary>
        /// Gathers the separately placed elements from every total frame, in frame order. If an
        /// exception occurs partway, the elements collected up to that point are returned.
        /// </summary>
        public List<Element> GetAllSeparatelyPlacedTopStuds(Document doc)
        {
            var elemsList = new List<Element>();
            try
            {
                foreach (var tf in LayerTotalFrames)
                {
                    var allElements = tf.GetAllSeparatelyPlacedElementsForCnc(doc);
                    if (!allElements.IsNullOrEmptyIList())
                        elemsList.AddRange(allElements);
                }
            }
            catch
            {
                // ignored
            }

            return elemsList;
        }

        /// <summary>
        /// Siding and nailer layers return false first. After that, a non-blank
        /// SheathingConfigurationGUID overwrites LayerDesignation with Sheathing, and that change
        /// persists. Example: a layer resolved as SecondaryFrame whose config has a sheathing GUID
        /// returns true, and from then on reads as Sheathing.
        /// </summary>
        public bool IsSheatingByConfig()
        {
            if (IsSidingLayer() || IsNailerLayer())
                return false;

            if (LayerInfoConfig != null && !string.IsNullOrWhiteSpace(LayerInfoConfig.SheathingConfigurationGUID))
                LayerDesignation = LayerDesignationType.Sheathing;

            switch (LayerDesignation)
            {
                case LayerDesignationType.Sheathing:
                case LayerDesignationType.Panel:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Forces Sheathing only when the layer has total frames, no elements, a sheathing GUID in
        /// its config, and at least one part. Unlike IsSheatingByConfig, it does not exclude siding
        /// or nailer layers first.
        /// </summary>
        public bool IsSheating()
        {
            if (!LayerTotalFrames.IsNullOrEmptyIList() &&
                LayerElements.IsNullOrEmptyIList() &&
                LayerInfoConfig != null &&
                !string.IsNullOrWhiteSpace(LayerInfoConfig.SheathingConfigurationGUID) &&
                !LayerParts.IsNullOrEmptyIList() )
                LayerDesignation = LayerDesignationType.Sheathing;

            switch (LayerDesignation)
            {
                case LayerDesignationType.Sheathing:
                case LayerDesignationType.Panel:
                    return true;
            }

            return false;
        }

        public bool IsSidingLayer()
        {
            return LayerDesignation == LayerDesignationType.HorizontalSiding ||
                   LayerDesignation == LayerDesignationType.VerticalSiding;
        }

        public bool IsNailerLayer()
        {
            return LayerDesignation == LayerDesignationType.HorizontalNailer ||
                   LayerDesignation == LayerDesignationType.VerticalNailer;
        }

        /// <summary>
        /// Compares the "Framing Member Type" value after ToLower, so case does not matter. An
        /// empty LayerParts list returns true, because All holds for no items. A null list, or any
        /// read failure, returns false.
        /// </summary>
        public bool AreLayerPartsAsInsulationByFramingMemberType()
        {
            try
            {
                return LayerParts?.All(x =>
                    ElementUtils.ParameterUtilsAc.GetParameterValueString(x, "Framing Member Type")?.ToLower() ==
                    "insulation") == true;
            }
            catch (Exception)
            {
                // ignored
            }

            return false;
        }
    }
}
