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
                int RetVal = Module1.Markers_TemplatesCount();
                return RetVal;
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
                bool RetVal = false;
                return RetVal;
            }
        }
        #endregion

        #region IList<IMarker> Members
        /// <summary>
        /// Sets the specified index.
        /// </summary>
        /// <value></value>
        /// <param name="index">The index.</param>
        Marker IList<Marker>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new NotSupportedException("Setting a template marker is not supported.");
            }
        }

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
            if (Module1.Markers_AddTemplate(item.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Clears the template markers
        /// </summary>
        /// <usage>_Markers3D.ClearTemplates</usage>
        public virtual void Clear()
        {
            Module1.Markers_ClearTemplates();
        }

        /// <summary>
        /// Determines whether this instance contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified item]; otherwise, <c>false</c>.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Marker>.Contains(Marker item)
        {
            bool retVal = IndexOf(item) >= 0 ? true : false;
            return retVal;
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
        /// <summary>
        /// Determines the index of a specific item in the collection.
        /// </summary>
        /// <param name="item">The item to locate.</param>
        /// <returns>
        /// The index of <paramref name="item"/> if found, or -1 if not.
        /// </returns>
        public virtual int IndexOf(Marker item)
        {

            int I;
            int J;
            int retVal = -1;
            // The count is read once, so templates changed during the search are missed; the match
            // uses the == operator.
            for (I = 0, J = Count; I < J; I++)
            {
                // Reference equality unless Marker overloads ==, so a copy of a template marker is
                // not found.
                if (this[I] == item)
                {
                    retVal = I;
                    break;
                }
            }

            return retVal;
        }
        #endregion

        #region ICollection<IMarker> Members
        /// <summary>
        /// Copies the elements of the collection to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from the collection. The array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        public virtual void CopyTo(Marker[] array, int index)
        {
            int I;
            int J;

            // There is no up-front length check; a short array throws after some elements have
            // already been copied.
            for (I = 0, J = Count; I < J; I++)
            {
                array[I + index] = this[I];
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
            IEnumerator<Marker> retVal = new Enumerator(this, Count);
            return retVal;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerator retVal = this.GetEnumerator();
            return retVal;
        }

        private class Enumerator : MTEnumerator<Marker>
        {
            public Enumerator(Markers markers, int count)
                : base(count)
            {
                // The flag is set only after the assignment succeeds, so the finally block
                // disposes the enumerator only when construction failed.
                bool browReleaseTemp0 = false;
                try
                {
                    coll = markers;
                    browReleaseTemp0 = true;
                }
                finally
                {
                    if (!browReleaseTemp0)
                        this.Dispose(true);
                }
            }

            protected override Marker GetAtIndex(int index)
            {
                Marker RetVal = coll[index];
                return RetVal;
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

            Collection MOBFromParameter = null;

            IList<Marker> RetVal;

            MOBFromParameter = new Collection();

            // A null camera sends a null handle, which asks for markers from all cameras.
            if (camera == null)
            {
                if (Module1.Markers_IdentifiedMarkersGet(new IntPtr(), MOBFromParameter.Handle) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_IdentifiedMarkersGet(camera.Handle, MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (MarkerList MOBFromResult = new MarkerList(MOBFromParameter))
            {
                RetVal = MOBFromResult;
            }

            return RetVal;
        }

        /// <summary>
        /// Gets the template markers.
        /// </summary>
        /// <usage>_Markers3D.TemplatesMarkersGet</usage>
        public IList<Marker> GetTemplateMarkers()
        {

            Collection MOBFromParameter = null;

            IList<Marker> RetVal;

            MOBFromParameter = new Collection();

            // The native call fills the empty collection with the current templates; it is read
            // only after a zero status.
            if (Module1.Markers_TemplatesMarkersGet(MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (MarkerList MOBFromResult = new MarkerList(MOBFromParameter))
            {
                RetVal = MOBFromResult;
            }

            return RetVal;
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

            Collection MOBFromParameter = null;

            IList<Vector> RetVal;

            MOBFromParameter = new Collection();

            // A null camera sends a null handle instead of throwing, so vectors are requested
            // without naming a camera.
            if (camera == null)
            {
                if (Module1.Markers_UnidentifiedVectorsGet(new IntPtr(), MOBFromParameter.Handle) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_UnidentifiedVectorsGet(camera.Handle, MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (VectorList MOBFromResult = new VectorList(MOBFromParameter))
            {
                RetVal = MOBFromResult;
            }

            return RetVal;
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
                if (Module1.Markers_TemplateMatchToleranceMMSet(value) != 0)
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
                if (Module1.Markers_SliderControlledTemplateMatchToleranceMMSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the angular dot product tolerance deg.
        /// </summary>
        /// <value>The angular dot product tolerance deg.</value>
        /// <usage>_Markers3D.AngularDotProductToleranceDegSet</usage>
        public double AngularDotProductToleranceDeg
        {
            set
            {
                if (Module1.Markers_AngularDotProductToleranceDegSet(value) != 0)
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
                if (Module1.Markers_ExtrapolatedFramesSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [smaller XP footprint].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [smaller XP footprint]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.SmallerXPFootprintSet</usage>
        public bool SmallerXPFootprint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The getter and setter for this flag return no status, so native failures are
                // silent here, unlike the other setters.
                bool RetVal = Module1.Markers_SmallerXPFootprint();
                return RetVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.Markers_SmallerXPFootprintSet(value);
            }
        }

        /// <summary>
        /// Sets a value indicating whether [template based warmup correction].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [template based warmup correction]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.TemplateBasedWarmupCorrectionSet</usage>
        public bool TemplateBasedWarmupCorrection
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_TemplateBasedWarmupCorrectionSet(value) != 0)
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
                if (Module1.Markers_PredictiveFramesInterleaveSet(value) != 0)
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
                if (Module1.Markers_OverExposureControlInterleaveSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [automatic adjust camera exposure].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [automatic adjust camera exposure]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.AutoAdjustCameraExposureSet</usage>
        public bool AutoAdjustCameraExposure
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_AutoAdjustCameraExposureSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [automatic adjust HD rmin lux].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [automatic adjust HD rmin lux]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.AutoAdjustHDRminLuxSet</usage>
        public bool AutoAdjustHDRminLux
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_AutoAdjustHDRminLuxSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [back ground process].
        /// </summary>
        /// <value><c>true</c> if [back ground process]; otherwise, <c>false</c>.</value>
        /// <usage>_Markers3D.BackGroundProcessSet</usage>
        public bool BackGroundProcess
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_BackGroundProcessSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [background processing mutex].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [background processing mutex]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.BackgroundProcessingMutexSet</usage>
        public bool BackgroundProcessingMutex
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_BackgroundProcessingMutexSet(value) != 0)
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
                bool RetVal = Module1.Markers_JitterFilterEnabled();
                return RetVal;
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
                bool RetVal = Module1.Markers_KalmanFilterEnabled();
                return RetVal;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.Markers_KalmanFilterEnabledSet(value);
            }
        }

        /// <summary>
        /// Sets the jitter filter coefficient.
        /// </summary>
        /// <value>The jitter filter coefficient.</value>
        /// <usage>_Markers3D.JitterFilterCoefficient</usage>
        public double JitterFilterCoefficient
        {

            set
            {
                if (Module1.Markers_JitterFilterCoefficientSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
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
                if (Module1.Markers_AngularJitterFilterCoefficientSet(value) != 0)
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
                if (Module1.Markers_JitterFilterHistoryLengthSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [automatic adjust cam2 cam registration].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [automatic adjust cam2 cam registration]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Markers3D.AutoAdjustCam2CamRegistration</usage>
        public bool AutoAdjustCam2CamRegistration
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Markers_AutoAdjustCam2CamRegistrationSet(value) != 0)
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
                if (Module1.Markers_ProcessFrame(new IntPtr()) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_ProcessFrame(camera.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Sets the background thread processing atomic flag.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <usage>_Markers3D.GetIdentifiedMarkersFromBackgroundThread</usage>
        public void GetIdentifiedMarkersFromBackgroundThread(Camera camera)
        {

            // Despite its name this returns nothing; it only passes the camera, or a null handle
            // for none, to the native call and throws on a nonzero status.
            if (camera == null)
            {
                if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(new IntPtr()) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(camera.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Loads the marker templates from the given directory.
        /// </summary>
        /// <param name="DirPath">directory containing the XML descriptor and XYZ files</param>
        /// <usage>_Markers3D.LoadTemplates</usage>
        public void LoadTemplates(string DirPath)
        {
            AnsiString StringParameter_1;
            bool MOBConvertResult;

            // The path is passed as ANSI and the temporary copy is released by the using block
            // even when loading fails.
            using (StringParameter_1 = new AnsiString(DirPath))
            {
                MOBConvertResult = Module1.Markers_LoadTemplates(StringParameter_1) != 0 ? true : false;

                if (MOBConvertResult)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        #endregion Markers Methods (29)
    }
}
