namespace MTInterfaceDotNet
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// </summary>
    public partial class Markers : IList<Marker>, IDisposable
    {
        #region Construction and operations

        internal Markers()
        {
        }

        /// <usage>_Markers3D.ClearTemplates</usage>
        ~Markers()
        {
            // Finalization also clears the native marker templates, so an undisposed instance that
            // is collected empties the template set.
            Dispose(false);
        }

        private void DisposeCore()
        {
            // Disposing clears all native marker templates, which is shared state for every
            // Markers instance.
            ReleaseTemplates();
        }

        /// <usage>_Markers3D.ClearTemplates</usage>
        private void ReleaseTemplates()
        {
            Module1.Markers_ClearTemplates();
        }
        #endregion Construction and operations

        #region ICollection<IMarker> Members
        /// <summary>
        /// Gets the number of markers in the collection.
        /// </summary>
        /// <value></value>
        /// <usage>_Markers3D.TemplatesCount</usage>
        /// <usage>_Markers3D.Count</usage>
        public virtual int Count
        {
            get
            {
                return Module1.Markers_TemplatesCount();
            }

        }

        /// <summary>
        /// Returns the template Marker at the given index; the wrapper does not own the handle.
        /// </summary>
        public virtual unsafe Marker this[int index]
        {
            get
            {
                long handle;
                if (Module1.Markers_TemplateItemGet(index, &handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
                return new Marker((int)handle, false);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsReadOnly
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {

                // Reported as writable because Add and Clear work, though Insert, Remove and the
                // index setter always throw.
                return false;
            }
        }
        #endregion

        #region IList<IMarker> Members
        /// <summary>
        /// Inserts the specified item; not supported.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        void IList<Marker>.Insert(int index, Marker item)
        {
            throw new NotSupportedException("Insertion is not supported.");
        }

        /// <summary>
        /// Removes the item at the index; not supported.
        /// </summary>
        /// <param name="index">The index.</param>
        void IList<Marker>.RemoveAt(int index)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        #endregion

        #region ICollection<IMarker> Members
        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <usage>_Markers3D.AddTemplate</usage>
        /// <usage>_Markers3D.AddTemplate</usage>
        public virtual void Add(Marker item)
        {
            // Throws NullReferenceException for a null item; a nonzero native status becomes an
            // exception.
            if (Module1.Markers_AddTemplate(item.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Removes the specified item; not supported.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Marker>.Remove(Marker item)
        {
            throw new NotSupportedException("Removal is not supported.");
        }
        #endregion

        #region IList<IMarker> Members
        #endregion

        #region ICollection<IMarker> Members
        /// <summary>
        /// Copies the elements of the collection to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from the collection. The array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        public virtual void CopyTo(Marker[] array, int index)
        {
            int i;
            int count;

            // There is no up-front length check; a short array throws after some elements have
            // already been copied.
            for (i = 0, count = Count; i < count; i++)
            {
                array[i + index] = this[i];
            }
        }
        #endregion

        #region IEnumerable<IMarker> Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        /// <usage>_Markers3D.TemplatesCount</usage>
        public virtual IEnumerator<Marker> GetEnumerator()
        {
            // The count is fixed when the enumerator is created; later template changes are not
            // reflected in it.
            return new Enumerator(this, Count);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private partial class Enumerator : MTEnumerator<Marker>
        {
            private Markers coll;

            public Enumerator(Markers markers, int count)
                : base(count)
            {
                // The flag is set only after the assignment succeeds, so the finally block
                // disposes the enumerator only when construction failed.
                bool success = false;
                try
                {
                    coll = markers;
                    success = true;
                }
                finally
                {
                    if (!success)
                        this.Dispose(true);
                }
            }

        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the template markers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DisposeCore();
            else
                ReleaseTemplates();
        }

        #endregion

        #region Markers Methods (29)
        /// <summary>
        /// Gets the Identified Markers.
        /// Identified markers are the ones for which the transformation has been computed.
        /// </summary>
        /// <param name="camera">The camera for which markers are requested. 0 for all markers associated with all cameras.</param>
        /// <usage>_Markers3D.IdentifiedMarkersGet</usage>
        public IList<Marker> GetIdentifiedMarkers(Camera camera)
        {

            Collection markerCollection = new Collection();

            IList<Marker> identifiedMarkers;

            // A null camera sends a null handle, which asks for markers from all cameras.
            if (camera == null)
            {
                if (Module1.Markers_IdentifiedMarkersGet(0, markerCollection.Handle) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_IdentifiedMarkersGet(camera.Handle, markerCollection.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (MarkerList markerList = new MarkerList(markerCollection))
            {
                identifiedMarkers = (List<Marker>)markerList;
            }

            return identifiedMarkers;
        }

        /// <summary>
        /// Gets the template markers.
        /// </summary>
        /// <usage>_Markers3D.TemplatesMarkersGet</usage>
        public IList<Marker> GetTemplateMarkers()
        {

            Collection markerCollection = new Collection();

            IList<Marker> templateMarkers;

            // The native call fills the empty collection with the current templates; it is read
            // only after a zero status.
            if (Module1.Markers_TemplatesMarkersGet(markerCollection.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (MarkerList markerList = new MarkerList(markerCollection))
            {
                templateMarkers = (List<Marker>)markerList;
            }

            return templateMarkers;
        }

        /// <summary>
        /// Gets the unidentified vectors.
        /// Returns the observed direction of the unidentified markers.
        /// </summary>
        /// <param name="camera">The camera from which vectors are obtained.</param>
        /// <returns>List of vectors</returns>
        /// <usage>_Markers3D.UnidentifiedVectorsGet</usage>
        public IList<Vector> GetUnidentifiedVectors(Camera camera)
        {

            Collection vectorCollection = new Collection();

            IList<Vector> unidentifiedVectors;

            // A null camera sends a null handle instead of throwing, so vectors are requested
            // without naming a camera.
            if (camera == null)
            {
                if (Module1.Markers_UnidentifiedVectorsGet(0, vectorCollection.Handle) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_UnidentifiedVectorsGet(camera.Handle, vectorCollection.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (VectorList vectorList = new VectorList(vectorCollection))
            {
                unidentifiedVectors = (List<Vector>)vectorList;
            }

            return unidentifiedVectors;
        }

        /// <summary>
        /// Sets the template match tolerance mm.
        /// </summary>
        /// <value>The template match tolerance mm.</value>
        /// <usage>_Markers3D.TemplateMatchToleranceMMSet</usage>
        /// <usage>_Marker.TemplateMatchToleranceMM</usage>
        public double TemplateMatchToleranceMM
        {
            set
            {
                if (Module1.Markers_TemplateMatchToleranceMMSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the slider controlled template match tolerance mm.
        /// </summary>
        /// <value>The slider controlled template match tolerance mm.</value>
        /// <usage>_Markers3D.SliderControlledTemplateMatchToleranceMMSet</usage>
        public double SliderControlledTemplateMatchToleranceMM
        {
            set
            {
                if (Module1.Markers_SliderControlledTemplateMatchToleranceMMSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the extrapolated frames.
        /// </summary>
        /// <value>The extrapolated frames.</value>
        /// <usage>_Markers3D.ExtrapolatedFramesSet</usage>
        public int ExtrapolatedFrames
        {
            set
            {
                if (Module1.Markers_ExtrapolatedFramesSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the predictive frames interleave.
        /// </summary>
        /// <value>The predictive frames interleave.</value>
        /// <usage>_Markers3D.PredictiveFramesInterleaveSet</usage>
        public int PredictiveFramesInterleave
        {
            set
            {
                if (Module1.Markers_PredictiveFramesInterleaveSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the overexposure control interleave.
        /// </summary>
        /// <value>The over exposure control interleave.</value>
        /// <usage>_Markers3D.OverExposureControlInterleaveSet</usage>
        public int OverExposureControlInterleave
        {
            set
            {
                if (Module1.Markers_OverExposureControlInterleaveSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [jitter filter enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [jitter filter enabled]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.JitterFilterEnabled</usage>
        public bool JitterFilterEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Neither the jitter filter getter nor its setter checks a native status, so a
                // failed write raises no exception.
                return Module1.Markers_JitterFilterEnabled();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.Markers_JitterFilterEnabledSet(value);
            }
        }

        /// <summary>
        /// Sets a value indicating whether [kalman filter enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [kalman filter enabled]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.KalmanFilterEnabled</usage>
        public bool KalmanFilterEnabled
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // As with the jitter filter, Kalman filter access returns no status and cannot
                // raise a native error.
                return Module1.Markers_KalmanFilterEnabled();
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.Markers_KalmanFilterEnabledSet(value);
            }
        }

        /// <summary>
        /// Sets the angular jitter filter coefficient.
        /// </summary>
        /// <value>The angular jitter filter coefficient.</value>
        /// <usage>_Markers3D.AngularJitterFilterCoefficient</usage>
        public double AngularJitterFilterCoefficient
        {
            set
            {
                if (Module1.Markers_AngularJitterFilterCoefficientSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the jitter filter history length.
        /// </summary>
        /// <value>The jitter filter history length.</value>
        /// <usage>_Markers3D.JitterFilterHistoryLength</usage>
        public int JitterFilterHistoryLength
        {

            set
            {
                if (Module1.Markers_JitterFilterHistoryLengthSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Process a new image frame.
        /// </summary>
        /// <param name="camera">A MTInterface Camera.</param>
        /// <usage>_Markers3D.ProcessFrame</usage>
        public void ProcessFrame(Camera camera)
        {

            // A null camera sends a null handle, which processes the frame for all cameras; a
            // frame should be grabbed first.
            if (camera == null)
            {
                if (Module1.Markers_ProcessFrame(0) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_ProcessFrame(camera.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();
        }

        #endregion Markers Methods (29)
    }
}
