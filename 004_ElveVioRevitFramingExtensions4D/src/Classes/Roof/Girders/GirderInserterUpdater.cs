/*
 * Places a new roof girder or updates an existing one from data that an injected provider builds
 * on each call. Insert places a beam instance and regenerates the document. It then sets
 * justification, parameters and marks, and regenerates again. Next it cuts the girder against the
 * beams around it and saves insertion info on the element. Modify changes the type if needed,
 * moves the girder onto the data's LC and reapplies justification and parameters before saving the
 * same info. The two public providers are assigned after construction and are read only at the
 * save step. Each method returns true only when every step finishes, and false when data is null
 * or any step throws.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.ElementUtils.PersistanceUtils;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders
{
    public class GirderInserterUpdater
    {
        private DocumentContainer _docH;
        /// <summary>
        /// Called once at the start of each Insert or Modify, so every run works on freshly
        /// provided data.
        /// </summary>
        private IProvider<GirderInsertionData> _girderInsertionDataProvider; 
        public IProvider<GeneralElementSchema<GirderInsertionInfo>> GirderPersistanceSchemaProvider { get; set; }
        public IValueProvider<GirderInsertionData,GirderInsertionInfo> GirderInsertionInfoProvider { get; set; }
        /// <summary>
        /// Optional; both methods skip the parameter step through the null-conditional call when it
        /// is null.
        /// </summary>
        public IValueSetter<Element,GirderInsertionData> _inserterGirderParametersSetter { get; set; }

        public GirderInserterUpdater(DocumentContainer docH, IProvider<GirderInsertionData> girderInsertionDataProvider, IValueSetter<Element, GirderInsertionData> inserterGirderParametersSetter)
        {
            _docH = docH;

            _girderInsertionDataProvider = girderInsertionDataProvider;
            _inserterGirderParametersSetter = inserterGirderParametersSetter;
        }

        public bool Insert()
        {
            try
            {
                var data = _girderInsertionDataProvider.Provide();

                if (data != null)
                {
                    // GirderSymbol is cast with as, so a symbol that is not a FamilySymbol reaches
                    // BeamUtils.Insert as null; a null instance ends the run with false.
                    var girderInstance = BeamUtils.Insert(_docH.Doc, data.LC, data.GirderSymbol as FamilySymbol, false);

                    if (girderInstance != null)
                    {

                        // Regenerates before the justification and parameters are written, so the
                        // new instance is up to date in the document.
                        _docH.RegenerateDocument();
                        FramingRoofHipValleyGirderSleeperJustificationSetter.SetCenterParameters(girderInstance);
                        _inserterGirderParametersSetter?.SetValue(girderInstance, data);
                            // Each link in the chain may be null, in which case no marks are
                            // applied; marks are applied with the Girder beam type.
                            data.Config?.MarkConfig?.Marks?.Apply(girderInstance, RoofBeamType.Girder);

                        // Second regeneration, so the justification, parameter and mark changes
                        // are in the model before the girder is cut against its neighbours.
                        _docH.RegenerateDocument();

                        MultiHostCutBeamsService.CutBeamWithAroundBeams(girderInstance);

                        // Insert reports true only after this save succeeds.
                        GirderPersistanceSchemaProvider.Provide().SaveInfo(girderInstance, GirderInsertionInfoProvider.Provide(data));

                        return true;
                    }
                }
            }
            catch { }
            // Reached on null data, a null instance or any exception; steps already done are not
            // rolled back here.
            return false;
        }

        public bool Modify()
        {
            try
            {
                var data = _girderInsertionDataProvider.Provide();
                if (data != null)
                {
                    // If GirderInstance is not a FamilyInstance, the left side is null and so
                    // differs from the symbol's UniqueId, and ChangeTypeId is called anyway.
                    if((data.GirderInstance as FamilyInstance)?.Symbol.UniqueId != data.GirderSymbol.UniqueId)
                    {
                        data.GirderInstance.ChangeTypeId(data.GirderSymbol.Id);
                    }
                    // Overwrites the existing location curve, so the same element is moved rather
                    // than recreated.
                    var tmpLC = LocationUtils.GetLocationCurve(data.GirderInstance);
                    tmpLC.Curve = data.LC;


                    _docH.RegenerateDocument();
                    // Unlike Insert, no marks are applied and no cutting against surrounding beams
                    // is done here.
                    FramingRoofHipValleyGirderSleeperJustificationSetter.SetCenterParameters(data.GirderInstance as FamilyInstance);
                    _inserterGirderParametersSetter?.SetValue(data.GirderInstance, data);
                    
                    GirderPersistanceSchemaProvider.Provide().SaveInfo(data.GirderInstance, GirderInsertionInfoProvider.Provide(data));

                    return true;
                }
            }
            catch { }

            return false;
        }
    }

}
