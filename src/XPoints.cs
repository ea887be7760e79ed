using System;
using System.Collections.Generic;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Defines a list of XPoints. This list is a magnet that depending on the methods used to access the list, it will either get the detected and valid xpoints in the scene with CameraCaptureSetting.OperationMode set to MTCAMERXPOINTS_XPOINT_DETECTION, the identified xpoints from an endless background process with CameraCaptureSetting.OperationMode set to MTCAMERXPOINTS_XPOINTIDENTIFICATION and AutoUpdateIdentifiedXPoints turned on, or a single run of getting and composing the identified  xpoints with CameraCaptureSetting.OperationMode set to MTCAMERXPOINTS_XPOINTIDENTIFICATION, AutoUpdateIdentifiedXPoints turned off and XPoints.BackGroundProcess off.
    /// </summary>
    public partial class XPoints : IList<XPoint>, IDisposable
    {
        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            Module1.XPoints_ClearXPoints();
        }

        #region IList implementation

        /// <summary>
        /// Returns the current count of valid xpoints in the detected scene.
        /// </summary>
        public virtual int Count
        {
            get
            {
                // Passes handle 0 rather than a camera handle, so this counts for whatever the
                // native side uses for 0, unlike CountXPoints which takes a camera.
                return Module1.XPoints_Counter(0);
            }
        }

        #endregion

        #region ICollection implementation

        /// <summary>
        /// Not implemented. Will always return false.
        /// </summary>
        public virtual Boolean IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Not implemented. Will throw an NotSupportedException.
        /// </summary>
        /// <param name="index">Ignored.</param>
        public virtual XPoint this[int index]
        {
            get
            {
                // Every element read goes through this getter, so IndexOf, Contains, CopyTo and
                // enumeration all throw whenever the list is non-empty.
                throw new NotSupportedException("Getting a template xpoint is not supported.");
            }
        }

        /// <summary>
        /// Not implemented. Will throw an NotSupportedException.
        /// </summary>
        /// <param name="index">Ignored.</param>
        /// <param name="item">Ignored.</param>
        void IList<XPoint>.Insert(int index, XPoint item)
        {
            throw new NotSupportedException("Insertion is not supported.");
        }

        /// <summary>
        /// Not implemented. Will throw an NotSupportedException.
        /// </summary>
        /// <param name="index">Ignored.</param>
        void IList<XPoint>.RemoveAt(int index)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        /// <param name="item">Ignored.</param>
        public virtual void Add(XPoint item)
        {
        }

        /// <summary>
        /// Not implemented.
        /// </summary>
        public virtual void Clear()
        {
        }

        /// <summary>
        /// Returns the index of the item in this list that is equal to the item argument. If the item is not in this list, -1 is returned.
        /// </summary>
        /// <param name="item">The xpoint to find the first index of.</param>
        /// <returns></returns>
        public virtual int IndexOf(XPoint item)
        {
            // The indexer always throws NotSupportedException, so on a non-empty list this loop
            // throws on its first pass; only an empty list returns -1.
            int count = this.Count;

            for (int i = 0; i < count; i++)
            {
                if (this[i] == item)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Returns true if the item in argument is equal to one of the item in this list.
        /// </summary>
        /// <param name="item">The xpoint to look for.</param>
        /// <returns></returns>
        Boolean ICollection<XPoint>.Contains(XPoint item)
        {
            // Any non-empty list makes IndexOf throw, so this only answers false when Count is
            // zero.
            return this.IndexOf(item) >= 0;
        }

        /// <summary>
        /// Copies the xpoints of this list into the array, starting at the given index.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="index">The index in the array where copying begins.</param>
        public virtual void CopyTo(XPoint[] array, int index)
        {
            // Copying goes through the indexer, so it throws as soon as Count is non-zero; no
            // bounds check is made on the array, and the index is added to each position, e.g.
            // index 3 with 2 items writes slots 3 and 4.
            int count = this.Count;

            for (int i = 0; i < count; i++)
            {
                array[i + index] = this[i];
            }
        }

        /// <summary>
        /// Not implemented. Will throw an NotSupportedException.
        /// </summary>
        /// <param name="item">Ignored.</param>
        /// <returns></returns>
        Boolean ICollection<XPoint>.Remove(XPoint item)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        #endregion

        #region IEnumerable<XPoint> implementation

        /// <summary>
        /// Enumerates by index through the list's indexer, so MoveNext-driven reads throw
        /// NotSupportedException once an element is fetched.
        /// </summary>
        private partial class Enumerator : MTEnumerator<XPoint>
        {
            private XPoints coll;

            /// <summary>
            /// The count is fixed when the enumerator is created; later changes in the native count
            /// are not seen during iteration.
            /// </summary>
            public Enumerator(XPoints xpoints, int count)
                : base(count)
            {
                try
                {
                    this.coll = xpoints;
                }
                catch
                {
                    // If setting up fails after the base constructor ran, the partly built
                    // enumerator is released before the exception is passed on.
                    Dispose(true);
                    throw;
                }
            }

        }

        /// <summary>
        /// Returns an enumerator that iterates through a list of xpoints.
        /// </summary>
        /// <returns>A System.Collections.Generic.IEnumerator that can be used to iterate through the list of xpoints.</returns>
        public virtual IEnumerator<XPoint> GetEnumerator()
        {
            // Count is read once here, from the handle 0 query, not from a given camera.
            return new Enumerator(this, this.Count);
        }

        #endregion

        /// <summary>
        /// Returns the number of identified or detected xpoints in the scene.
        /// </summary>
        /// <param name="camera">The camera from where to get the xpoint list. This is a required value.</param>
        /// <returns></returns>
        public int CountXPoints(Camera camera)
        {
            // The camera argument is dereferenced directly, so a null camera throws
            // NullReferenceException here rather than falling back to handle 0.
            return Module1.XPoints_Counter(camera.Handle);
        }

        /// <summary>
        /// Returns a copy of the detected xpoints list. This is for advanced users only. When CameraCaptureSetting.OperationMode is set to MTCAMERXPOINTS_XPOINT_DETECTION, the detected xpoints are always accurate, this list should be of no interest for most applications. This function is useful to compute the detected xpoints list separately from the identification phase.
        /// </summary>
        /// <param name="camera">The camera from where to get the xpoint list. When null, the default camera is used.</param>
        /// <returns></returns>
        public IList<XPoint> GetdetectedXPoints(Camera camera)
        {
            Collection xpointCollection = new Collection();
            // A null camera is sent as handle 0, the same value Count uses; any failing native
            // status becomes an MTException.
            if (camera == null)
            {
                if (Module1.XPoints_DetectedXPointsGet(0, xpointCollection.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }

            else
            {
                if (Module1.XPoints_DetectedXPointsGet(camera.Handle, xpointCollection.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }

            IList<XPoint> xptList;
            // The points are copied into a List<XPoint> before the wrapper list is disposed when the
            // using block ends.
            using (XPointList xpointList = new XPointList(xpointCollection))
            {
                xptList = (List<XPoint>)xpointList;
            }
            return xptList;
        }

        /// <summary>
        /// Sets the camera sensitivity to xpoints for the gain control algorithm.
        /// </summary>
        public int Sensitivity
        {
            set
            {
                if (Module1.XPoints_SensitivitySet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the sensitivity to xpoints’ alignment to set blooming correction.
        /// </summary>
        public int MisalignmentSensitivity
        {
            set
            {
                if (Module1.XPoints_MisalignmentSensitivitySet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Toggles on the gain control algorithm.
        /// </summary>
        public Boolean AutoAdjustCameraExposure
        {
            set
            {
                if (Module1.XPoints_AutoAdjustCameraExposureSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the xpoint invalidation at facet boundaries mode.
        /// </summary>
        public Boolean InvalidateUnidentifiedFacetsXPoints
        {
            set
            {
                if (Module1.XPoints_InvalidateUnidentifiedFacetsXPointsSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets endless calculation of the xpoints list in a separate thread.
        /// </summary>
        public Boolean BackGroundProcess
        {
            set
            {
                if (Module1.XPoints_BackGroundProcessSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a mutex on the background calculation of the xpoints list.
        /// </summary>
        public Boolean BackgroundProcessingMutex
        {
            set
            {
                if (Module1.XPoints_BackgroundProcessingMutexSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Returns the boundary layer variable. This determines the property of xpoints and ROIs near the boundaries of the camera field of view.
        /// </summary>
        /// <param name="camera">The camera from where to get the boundary layer. This is a required value.</param>
        /// <param name="boundary">Values that control the ROIs and xpoints found or configured near the FOV boundaries. This is a required value.</param>
        public unsafe void XPointsBoundariesGet(Camera camera, Boundary* boundary)
        {
            // The camera is required: a null camera throws NullReferenceException before the
            // native call, and the boundary pointer is passed as given.
            if (Module1.XPoints_XPointsBoundariesGet(camera.Handle, boundary) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Only code in this assembly can create instances.
        /// </summary>
        internal XPoints()
        {
        }

        /// <summary>
        /// Both paths end in one native clear: with disposing true it goes through DisposeManaged,
        /// otherwise straight to ReleaseNative. The native clear takes no handle, so it acts on
        /// shared native state rather than on this instance alone.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
                return;
            }
            this.ReleaseNative();
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the XPoints is reclaimed by garbage collection.
        /// </summary>
        public void Dispose()
        {
            // No flag guards against repeated disposal, so each Dispose call clears the native
            // xpoints again.
            this.Dispose(true);

            // Remove object from finalization queue, since cleanup has already been performed
            GC.SuppressFinalize(this);
        }
    }
}
