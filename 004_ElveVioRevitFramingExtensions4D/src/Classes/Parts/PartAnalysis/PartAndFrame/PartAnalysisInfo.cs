/*
 * Bundles a part with its outer profile model, optional inner-loop models and front face.
 * GetInflatedSolid tries three ways, in order, to extrude these into a solid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Geometry;
using ElveVio.Geometry.DataClasses;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public class PartAnalysisInfo
    {
        public Part Part { get; set; }
        /// <summary>
        /// Starts empty, so GetOutterAndInnerModels and GetInnerModels return lists rather than
        /// null.
        /// </summary>
        private List<PartProfileModel> _innerLoops = new List<PartProfileModel>();

        public PartProfileModel ProfileModel { get; set; }

        private PlanarFace _partFrontFace;

        public PlanarFace PartFrontFace
        {
            get { return _partFrontFace; }
        }

        public PartAnalysisInfo(Part part, ProfileCurveModel partProfile, PlanarFace partFrontFace, FrameVectors fv)
        {
            Part = part;
            // The outer profile is always wrapped as a side-edge model using the given frame
            // vectors.
            ProfileModel = new PartProfileModel(partProfile, PartEdgePosition.SideEdge, fv);
            _partFrontFace = partFrontFace;
        }

        public void AddInnerLoop(PartProfileModel innerLoop)
        {
            if (innerLoop == null)
            {
                return;
            }
            _innerLoops.Add(innerLoop);
        }

        /// <summary>
        /// Returns a new list with the outer model first, followed by the inner loops.
        /// </summary>
        public List<PartProfileModel> GetOutterAndInnerModels()
        {
            var res = new List<PartProfileModel>();
            if (ProfileModel != null)
            {
                res.Add(ProfileModel);
            }
            if (_innerLoops != null)
            {
                res.AddRange(_innerLoops);
            }
            return res;
        }

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it alter this object.
        /// </summary>
        public List<PartProfileModel> GetInnerModels()
        {
            return _innerLoops;
        }

        /// <summary>
        /// Requires a non-null front face; the plane uses that face's normal and origin.
        /// </summary>
        public Plane GetFacePlane()
        {
            return PlaneUtils.NewPlane(PartFrontFace.FaceNormal, PartFrontFace.Origin);
        }

        /// <summary>
        /// Fallback order: extrude the front face; then build a solid from the curves of every
        /// loop; then extrude the outer profile alone. An exception skips straight to the
        /// outer-profile solid. That last call is outside the try, so its own failure propagates to
        /// the caller.
        /// </summary>
        public Solid GetInflatedSolid(XYZ extrusionDirection, double extrusionDepth)
        {
            try
            {
                var solid = PartFrontFace.GetSolid(extrusionDirection, extrusionDepth);
                if (solid != null)
                {
                    return solid;
                }
                solid = SolidUtilities.GetInflatedSolid(
                    GetOutterAndInnerModels().Select(x => x.GetAllCurves()).ToList(),
                    extrusionDirection,
                    extrusionDepth,
                    true);
                if (solid != null)
                {
                    return solid;
                }
                return ProfileModel.GetInflatedSolid(extrusionDirection, extrusionDepth);
            }
            catch (Exception)
            {
                return ProfileModel.GetInflatedSolid(extrusionDirection, extrusionDepth);
            }
        }
    }
}
