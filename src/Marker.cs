using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{

    /// <summary>
    /// A partial or whole rigid body with XPoints.
    /// </summary>

    public class Marker : HandleWrapper, ICloneable
    {
        /// <summary>
        /// Wraps an existing native handle; ownsHandle decides whether disposing this instance
        /// releases the native Marker.
        /// </summary>
        internal Marker(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
           : base(ownsHandle)
        {
            bool success = false;
            try
            {
                this.Handle = handle;
                success = true;
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="source">Marker from which to copy.</param>
        public Marker(Marker source)
            : base(true)
        {
            bool success = false;
            try
            {
                // A zero handle from Marker_NewAs means the copy failed, and it is turned into an
                // exception from the library's last error.
                this.Handle = Module1.Marker_NewAs(source.Handle);
                if (this.Handle != 0)
                    success = true;
                else
                    throw MTException.CreateException();
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ownshandle">Whether this instance owns its native handle.</param>
        public Marker([MarshalAs(UnmanagedType.U1)] bool ownshandle)
            : base(ownshandle)
        {
            bool success = false;
            try
            {
                // Zero means native creation failed; the finally block disposes the partial
                // wrapper before the exception leaves.
                this.Handle = Module1.Marker_New();
                if (this.Handle != 0)
                    success = true;
                else
                    throw MTException.CreateException();
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Marker() : base(true)
        {
            bool success = false;
            try
            {
                this.Handle = Module1.Marker_New();
                if (this.Handle != 0)
                    success = true;
                else
                    throw MTException.CreateException();
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Create an identical Marker.
        /// </summary>
        public Marker Clone()
        {
            // Produces an independent native copy through Marker_NewAs.
            return new Marker(this);
        }


        #region Property Accessors

        /// <summary>
        /// Gets or sets the Xform3D that transforms the XPoint local coordinate system (Tooltip) to the Marker's local
        /// coordinate system.
        /// </summary>
        public Xform3D Tooltip2MarkerXf
        {
            get
            {
                // Returns a new Xform3D on each read; edits to it only take effect when it is
                // assigned back through the setter.
                Xform3D xform3D = new Xform3D();
                if (Module1.Marker_Tooltip2MarkerXfGet(this.Handle, xform3D.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
                return xform3D;
            }
            set { if (Module1.Marker_Tooltip2MarkerXfSet(this.Handle, value.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
                }
        }

        /// <summary>
        /// Sets the number of frames for which the Marker is extrapolated when it is not identified.
        /// </summary>
        public int ExtrapolatedFrames { set { if (Module1.Marker_ExtrapolatedFramesSet(this.Handle, value) != CompletionCodes.OK)
                                                      throw MTException.CreateException();
            } }

        /// <summary>
        /// Sets a temporary Marker used as anchor for registration prediction.
        /// </summary>
        public Marker ReferenceMarker { set { if (Module1.Marker_ReferenceMarkerHandleSet(this.Handle, value.Handle) != CompletionCodes.OK)
                                                     throw MTException.CreateException();
            } }


        /// <summary>
        /// Sets a temporary Camera used as anchor for registration prediction of the Marker.
        /// </summary>
        public Camera ReferenceCamera { set { if (Module1.Marker_ReferenceMarkerHandleSet(this.Handle, value.Handle) != CompletionCodes.OK)
                                                     throw MTException.CreateException();
            } }

        /// <summary>
        /// Gets the most recently identified Facets of this Marker for the specified Camera. 
        /// Pass null to query without a specific Camera.
        /// </summary>
        public IList<Facet> GetIdentifiedFacets(Camera camera)
        {
            // Defaults to copy false, meaning the returned facets are not owned by the list.
            bool copy = false;
            return this.GetIdentifiedFacets(camera, copy);
        }

        /// <summary>
        /// Gets the most recently identified Facets of this Marker for the specified Camera. 
        /// Pass null to query without a specific Camera.
        /// </summary>
        public IList<Facet> GetIdentifiedFacets(Camera camera, [MarshalAs(UnmanagedType.U1)] bool copy)
        {
            Collection facetCollection = new Collection();
            // A null camera is sent to the native side as handle 0, meaning the query is not tied
            // to one Camera.
            if (camera == null)
            {
                if (Module1.Marker_IdentifiedFacetsGet(this.Handle, 0, copy, facetCollection.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
            else if (Module1.Marker_IdentifiedFacetsGet(this.Handle, camera.Handle, copy, facetCollection.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();

            // The items are copied into a List<Facet> before the list is disposed as the using block
            // exits.
            using (var facetList = new FacetList(facetCollection, copy))
            {
                return (List<Facet>)facetList;
            }
        }

        /// <summary>
        /// Sets the name of the Marker; useful for debugging purposes.
        /// </summary>
        public unsafe string Name
        {
            set {
                // The ANSI buffer stays valid only inside the using block, for the length of the
                // native call.
                using (var name = new AnsiString(value))
                {
                    if (Module1.Marker_NameSet(this.Handle, name) != CompletionCodes.OK)
                        throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Sets a value that determines how strongly the Marker filters its transform to reduce jitter.
        /// </summary>
        public double JitterFilterCoefficient { set {
                if ( Module1.Marker_JitterFilterCoefficientSet(this.Handle, value) != CompletionCodes.OK)
                    throw MTException.CreateException(); } }

        /// <summary>
        /// Sets a value that determines how strongly the Marker filters the angular components of its transform 
        /// to reduce jitter.
        /// </summary>
        public double AngularJitterFilterCoefficient { set { if (Module1.Marker_AngularJitterFilterCoefficientSet(this.Handle, value) != CompletionCodes.OK)
                    throw MTException.CreateException(); } }

        #endregion

        #region Methods.

        /// <summary>
        /// Adds the facet, with its transform to the first facet, to the template facets of the Marker.
        /// </summary>
        public void AddTemplateFacet(Facet facet, Xform3D xFormTo0th)
        {
            // xFormTo0th gives this facet's pose relative to the first template facet, so the
            // first facet added serves as the reference frame.
            if (Module1.Marker_AddTemplateFacet(this.Handle, facet.Handle, xFormTo0th.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }



        /// <summary>
        /// Removes the specified facet from the template facets of the Marker.
        /// </summary>
        public void RemoveTemplateFacet(Facet facet)
        {
            if (Module1.Marker_RemoveTemplateFacet(this.Handle, facet.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Gets the XPoints detected for the slider controlled part of the Marker.
        /// </summary>
        public IList<XPoint> DetectedSliderControlledXpointsGet()
        {
            Collection xpointCollection = new Collection();
            // The detected points are collected into a fresh Collection that the native call
            // fills.
            if (Module1.Marker_DetectedSliderControlledXpointsGet(this.Handle, xpointCollection.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
            // Built without an ownsHandle argument, so the list does not own the points; they are
            // copied into a List<XPoint> before it is disposed.
            using (var xpointList = new XPointList(xpointCollection))
            {
                return (List<XPoint>)xpointList;
            }
        }

        /// <summary>
        /// Sets the number of slider controlled XPoints of the Marker.
        /// </summary>
        public int SliderControlledXpointsCount { set { if (Module1.Marker_SliderControlledXpointsCountSet(this.Handle, value) != CompletionCodes.OK)
                        throw MTException.CreateException(); } }

        /// <summary>
        /// Gets the tooltip to Marker transform associated with the given slider XPoint id.
        /// </summary>
        public Xform3D SliderControlledTooltip2MarkerXfGet (int SliderXPointId)
        {
            Xform3D xform3D = new Xform3D();
            // The id selects which slider transform is read; an unknown id is reported by the
            // native side and raised as an exception.
            if (Module1.Marker_SliderControlledTooltip2MarkerXfGet(this.Handle, SliderXPointId, xform3D.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
            return xform3D;
         }

        /// <summary>
        /// Adds the XPoint to the template slider controlled XPoints under the given slider XPoint id.
        /// </summary>
        public void AddTemplateSliderControlledXpoint(int SliderXPointId, XPoint xpoint)
        {
            if (Module1.Marker_AddTemplateSliderControlledXpoint(this.Handle, SliderXPointId, xpoint.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Removes the XPoint from the template slider controlled XPoints under the given slider XPoint id.
        /// </summary>
        public void RemoveTemplateSliderControlledXpoint(int SliderXPointId, XPoint xpoint)
        {
            if (Module1.Marker_RemoveTemplateSliderControlledXpoint(this.Handle, SliderXPointId, xpoint.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Adds a tooltip to Marker transform for the given slider XPoint id.
       /// </summary>
        public void AddTemplateSliderControlledTooltip2MarkerXf(int SliderXPointId, Xform3D xform)
        {
            // Native entry point names use lowercase "markerXf", unlike the public method name.
            if (Module1.Marker_AddTemplateSliderControlledTooltip2markerXf(this.Handle, SliderXPointId, xform.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Sets whether or not the Marker is slider controlled.
        /// </summary>
        public bool MarkerSliderControlled { [param: MarshalAs(UnmanagedType.U1)] set { if (Module1.Marker_MarkerSliderControlledSet(this.Handle, value) != CompletionCodes.OK)
                                                     throw MTException.CreateException(); } }

        /// <summary>
        /// Removes a tooltip to Marker transform for the given slider XPoint id.
        /// </summary>
        public void RemoveTemplateSliderControlledTooltip2MarkerXf(int SliderXPointId, Xform3D xform)
        {
            if (Module1.Marker_RemoveTemplateSliderControlledTooltip2markerXf(this.Handle, SliderXPointId, xform.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }


        /// <summary>
        /// Resets the identified facets of this Marker for the specified Camera.
        /// </summary>
        public void ResetIdentifiedFacets(Camera camera)
        {
            if (Module1.Marker_ResetIdentifiedFacets(this.Handle, camera.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Identifies the Marker among the given vectors seen by the Camera and returns the identified facets.
        /// </summary>
        public unsafe IList<Facet> Identify(Camera camera, IList<Vector> vectors)
        {
            // Vectors are wrapped in a VectorList so the native call can read them; the wrapper is
            // disposed right after the call.
            Collection facetCollection = new Collection();
            using (var vectorList = new VectorList(vectors))
            {
                // The count comes from the caller's list and is passed alongside the converted
                // pointer, so the two must agree.
                if (Module1.Marker_Identify(this.Handle, camera.Handle, vectorList, vectors.Count, facetCollection.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
            // The result list does not own the identified facets; they are copied into a
            // List<Facet> before it is disposed.
            using (var facetList = new FacetList(facetCollection))
            {
                return (List<Facet>)facetList;
            }
        }

        /// <summary>
        /// Reports whether or not the Marker template is verified to be without errors.
        /// </summary>
        public CompletionCodes ValidateTemplate()
        {
            // The validation code is returned as it is, with no check against OK, so
            // failures come back as values rather than exceptions.
            return Module1.Marker_ValidateTemplate(this.Handle);
        }

        /// <summary>
        /// Stores the template of the Marker in the Persistence specified, under the given section name prefix.
        /// </summary>
        public unsafe void StoreTemplate(Persistence pers,  string sectionPrefix)
        {
            using (var prefix = new AnsiString(sectionPrefix))
            {
                // The same prefix must be used with RestoreTemplate for the stored sections to be
                // found.
                if (Module1.Marker_StoreTemplate(this.Handle, pers.Handle, prefix) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Restores the template of the Marker from the Persistence specified, using the same section name prefix 
        /// as used in the call to StoreTemplate.
        /// </summary>
        public unsafe void RestoreTemplate(Persistence pers, string sectionPrefix)
        {
            using (var prefix = new AnsiString(sectionPrefix))
            {
                if (Module1.Marker_RestoreTemplate(this.Handle, pers.Handle, prefix) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }


        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }


    public partial class FacetList : IDisposable
    {
        private IList<Facet> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        public FacetList(Collection collection) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = false;
        }

        public FacetList(Collection collection, [MarshalAs(UnmanagedType.U1)] bool ownsHandle) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = ownsHandle;
        }

        /// <summary>
        /// Wrappers for the items of the native collection; they own their handles when this
        /// list was built with ownsHandle.
        /// </summary>
        public static implicit operator List<Facet>(FacetList items) {
            List<Facet> result = new List<Facet>(items.count);
            for (int i = 0; i < items.count; i++)
                result.Add(new Facet((int)items.collection[i].Int, items.ownsHandle));
            return result;
        }

        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class MarkerList : IDisposable
    {
        private IList<Marker> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        public MarkerList(Collection collection) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = false;
        }

        /// <summary>
        /// Wrappers for the items of the native collection; they own their handles when this
        /// list was built with ownsHandle.
        /// </summary>
        public static implicit operator List<Marker>(MarkerList items) {
            List<Marker> result = new List<Marker>(items.count);
            for (int i = 0; i < items.count; i++)
                result.Add(new Marker((int)items.collection[i].Int, items.ownsHandle));
            return result;
        }

        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
