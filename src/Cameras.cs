namespace MTInterfaceDotNet
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Contains Cameras
    /// </summary>
    public sealed partial class Cameras : IList<Camera>, IDisposable
    {
        #region Construction and operations

        internal Cameras()
        {
        }

        /// <usage>_Cameras.Detach</usage>
        ~Cameras()
        {
            // Finalizer path: only the native detach runs, because managed members may already
            // have been collected when the finalizer executes.
            Dispose(false);
        }

        private void DisposeCore()
        {
            DetachNative();
        }

        private void DetachNative()
        {
            Module1.Cameras_Detach();
        }

        /// <usage>_Cameras.Detach</usage>
        public void Detach()
        {
            // Detaching does not suppress finalization, so the finalizer will call the same native
            // detach again later.
            Module1.Cameras_Detach();
        }

        #endregion Construction and operations

        /// <summary>
        /// Loads the camera to camera registration light coolness filter table.
        /// Used for pseudo HDR image generation.
        /// </summary>
        /// <param name="FilePath"></param>
        /// <usage>_Cameras.RestoreLightCoolnessCoefficients</usage>
        public void LoadLightCoolnessCoefficients(string FilePath)
        {
            AnsiString StringParameter_1;
            bool MOBConvertResult;

            // The path is marshalled as an ANSI string, so characters outside the current code
            // page may not reach the native loader intact.
            using (StringParameter_1 = new AnsiString(FilePath))
            {
                // The native call returns zero on success; any nonzero status is turned into an
                // exception built from the last native error, and the ANSI copy of the path is
                // released by the using block whether or not it throws.
                MOBConvertResult = Module1.Cameras_RestoreLightCoolnessCoefficients(StringParameter_1) != 0 ? true : false;

                if (MOBConvertResult)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Grabs the specified frame.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <usage>_Cameras.GrabFrame</usage>
        public void GrabFrame(Camera camera)
        {
            // Throws NullReferenceException before any native call if camera is null; pass nothing
            // to the parameterless overload to grab from all cameras.
            if (Module1.Cameras_GrabFrame(camera.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Grabs the frame.
        /// </summary>
        /// <usage>_Cameras.GrabFrame</usage>
        public void GrabFrame()
        {
            // A null handle asks the native side to grab from every camera rather than one; any
            // nonzero status becomes an exception.
            if (Module1.Cameras_GrabFrame(new IntPtr()) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        #region ICollection<Camera> Members
        /// <summary>
        /// Gets the number of Cameras in the collection.
        /// </summary>
        /// <value></value>
        /// <usage>_Cameras.Count</usage>
        /// <usage>_Cameras.Count</usage>
        public int Count
        {
            get
            {
                // Count is read from the native side on every call, so it can change between calls
                // if cameras are attached or detached.
                int RetVal = Module1.Cameras_Count();
                return RetVal;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {

                // The collection is always read only; every mutating IList member throws
                // NotSupportedException.
                bool RetVal = true;
                return RetVal;
            }
        }
        #endregion

        #region IList<Camera> Members
        /// <summary>
        /// Determines the index of a specific item in the collection.
        /// </summary>
        /// <param name="item">The item to locate.</param>
        /// <returns>The index of <paramref name="item"/> if found, or -1 if not.</returns>
        /// <usage>_Cameras.CameraIndex</usage>
        public int IndexOf(Camera item)
        {
            // Identity is decided by the native side from the camera handle, not by managed
            // reference equality; returns -1 when the camera is not found.
            int retVal = Module1.Cameras_CameraIndex(item.Handle);

            return retVal;
        }

        #endregion

        #region ICollection<Camera> Members
        /// <summary>
        /// Copies the elements of the collection to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from the collection. The array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        public void CopyTo(Camera[] array, int index)
        {
            // Copying and indexing use the managed cameras list, while Count and IndexOf ask the
            // native side, so the two views can disagree if they fall out of sync.
            cameras.CopyTo(array, index);
        }

        #endregion

        #region IList<Camera> Members
        public Camera this[int index]
        {
            get
            {
                // Throws ArgumentOutOfRangeException for an index outside the managed list, not a
                // native error.
                Camera RetVal = cameras[index];
                return RetVal;
            }
        }

        Camera IList<Camera>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new NotSupportedException("This collection is read only");
            }
        }

        #endregion

        #region ICollection<Camera> Members
        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        void ICollection<Camera>.Add(Camera item)
        {
            throw new NotSupportedException("This collection is read only");
        }

        #endregion

        #region IList<Camera> Members
        /// <summary>
        /// Inserts the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        void IList<Camera>.Insert(int index, Camera item)
        {
            throw new NotSupportedException("This collection is read only");
        }

        /// <summary>
        /// Removes At Index.
        /// </summary>
        /// <param name="index">The index.</param>
        void IList<Camera>.RemoveAt(int index)
        {
            throw new NotSupportedException("This collection is read only");
        }

        #endregion

        #region ICollection<Camera> Members
        /// <summary>
        /// Determines whether this instance contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified item]; otherwise, <c>false</c>.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Camera>.Contains(Camera item)
        {
            // Contains is true only for a non-negative native index, so a camera the native side
            // does not know is reported as absent.
            bool retVal = IndexOf(item) >= 0 ? true : false;
            return retVal;
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        void ICollection<Camera>.Clear()
        {
            throw new NotSupportedException("This collection is read only");
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Camera>.Remove(Camera item)
        {
            throw new NotSupportedException("This collection is read only");
        }

        #endregion

        #region IEnumerable<Camera> Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Camera> GetEnumerator()
        {
            IEnumerator<Camera> retVal = cameras.GetEnumerator();
            return retVal;
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerator retVal = this.GetEnumerator();
            return retVal;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the cameras.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Without this the finalizer would call the native detach a second time after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both branches end in the same native detach, so Dispose followed by finalization is
        /// avoided only through SuppressFinalize in the public Dispose.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DisposeCore();
            else
                DetachNative();
        }

        #endregion

        #region Cameras Methods (11)
        /// <summary>
        /// Gets the serial numbers of the cameras of the driver.
        /// </summary>
        /// <param name="DriverName">Name of the driver.</param>
        /// <returns>The list of serial numbers. Use CamLoader to identify model of camera corresponding to a serial number</returns>
        /// <usage>Cameras.SerialNumbersGet</usage>
        public IList<int> GetSerialNumbers(string DriverName)
        {
            AnsiString __DriverName;
            bool MOBConvertResult;

            Collection MOBFromParameter;
            int I;
            int[] MOBFromResult;

            IList<int> RetVal;

            // The native call fills this empty collection in place; it is read only after the
            // status check so a failed call never yields a partial list.
            MOBFromParameter = new Collection();

            using (__DriverName = new AnsiString(DriverName))
            {
                MOBConvertResult = Module1.Cameras_SerialNumbersGet(__DriverName, MOBFromParameter.Handle) != 0 ? true : false;

                if (MOBConvertResult)
                    // OLE error //
                    throw MTException.CreateException();
            }

            // Each entry is narrowed to int; for example a stored value of 12345 yields 12345,
            // while values outside the Int32 range would not keep their value.
            MOBFromResult = new int[MOBFromParameter.Count];

            for (I = 0; I < MOBFromParameter.Count; I++)
            {
                var item = MOBFromParameter[I];
                MOBFromResult[I] = (int)item.Int;
            }

            RetVal = MOBFromResult;

            return RetVal;
        }

        /// <summary>
        /// Gets the last failed Camera.
        /// </summary>
        /// <returns>Last Camera that failed to open (may happen if the camera is already open)</returns>
        /// <usage>Cameras.FailedCamera</usage>
        public Camera FailedCamera()
        {
            Camera RetVal;

            IntPtr MOBFromResult = Module1.Cameras_FailedCamera();
            // A null native pointer means no camera has failed to open, so null is returned
            // instead of wrapping an empty handle; the second argument to Camera is passed through
            // unchanged.
            RetVal = MOBFromResult != new IntPtr() ? new Camera(MOBFromResult, false) : null;

            return RetVal;
        }

        /// <summary>
        /// Gets the camera-2-camera_0 registration transformation for all cameras. Camera-0 is the first camera active in the cameras
        /// collection.
        /// </summary>
        /// <param name="camera">Camera.</param>
        /// <returns>The Registration transformation</returns>
        /// <usage>Cameras.Camera2Camera0XfGet</usage>
        public Xform3D GetCamera2Camera0Xf(Camera camera)
        {

            Xform3D MOBFromParameter = null;

            Xform3D RetVal;

            // A fresh transform is allocated for each call and filled by the native side, so
            // callers each get their own instance.
            MOBFromParameter = new Xform3D();

            // Throws NullReferenceException for a null camera; the result is relative to the first
            // active camera in the collection.
            if (Module1.Cameras_Camera2Camera0XfGet(camera.Handle, MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            RetVal = MOBFromParameter;

            return RetVal;
        }

        /// <summary>
        /// Sets the camera2 camera0 Xform.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="xform3D">The xform3 D.</param>
        /// <usage>Cameras.Camera2Camera0XfSet</usage>
        public void SetCamera2Camera0Xf(Camera camera, Xform3D xform3D)
        {
            if (Module1.Cameras_Camera2Camera0XfSet(camera.Handle, xform3D.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Gets the camera2 camera XF.
        /// </summary>
        /// <param name="ToCamera">The to camera.</param>
        /// <param name="FromCamera">From camera.</param>
        /// <returns></returns>
        /// <usage>Cameras.Camera2CameraXfGet</usage>
        public Xform3D GetCamera2CameraXf(Camera ToCamera, Camera FromCamera)
        {

            Xform3D MOBFromParameter = null;

            Xform3D RetVal;

            MOBFromParameter = new Xform3D();

            // Argument order matters: the transform maps from FromCamera into ToCamera's frame,
            // following the parameter names.
            if (Module1.Cameras_Camera2CameraXfGet(ToCamera.Handle, FromCamera.Handle, MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            RetVal = MOBFromParameter;

            return RetVal;
        }

        /// <summary>
        /// Gets the index of the given Camera.
        /// </summary>
        /// <param name="camera">The camera for which index is requested</param>
        /// <returns>Position of the camera within collection, -1 if not found</returns>
        /// <usage>Cameras.CameraIndex</usage>
        public int CameraIndex(Camera camera)
        {
            int MOBConvertResult = Module1.Cameras_CameraIndex(camera.Handle);

            return MOBConvertResult;
        }

        /// <summary>
        /// Gets the last Camera index.
        /// </summary>
        /// <value>The index of the last.</value>
        /// <usage>Cameras.LastI</usage>
        /// <usage>Cameras.LastI</usage>
        public int LastI
        {
            get
            {
                // The value comes straight from the native side and is not checked against Count.
                int RetVal = Module1.Cameras_LastI();
                return RetVal;
            }
        }

        /// <summary>
        /// Sets the shuter msecs limiter.
        /// </summary>
        /// <value>The shutter msecs limiter.</value>
        /// <usage>Cameras.ShutterMsecsLimiterSet</usage>
        /// <usage>Cameras.ShutterMsecsLimiterSet</usage>
        public double ShutterMsecsLimiter
        {
            set
            {
                if (Module1.Cameras_ShutterMsecsLimiterSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the gain F limiter.
        /// </summary>
        /// <value>The gain F limiter.</value>
        /// <usage>Cameras.GainFLimiterSet</usage>
        /// <usage>Cameras.GainFLimiterSet</usage>
        public double GainFLimiter
        {
            set
            {
                if (Module1.Cameras_GainFLimiterSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the HDR min lux.
        /// </summary>
        /// <value>The hdr min lux.</value>
        /// <usage>Cameras.HdrMinLuxSet</usage>
        public int HdrMinLux
        {
            set
            {
                if (Module1.Cameras_HdrMinLuxSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Gets the shutter msecs limiter default.
        /// </summary>
        /// <value>The shutter msecs limiter default.</value>
        /// <usage>Cameras.ShutterMsecsLimiterDefaultGet</usage>
        /// <usage>Cameras.ShutterMsecsLimiterDefault</usage>
        public double ShutterMsecsLimiterDefault
        {

            get
            {

                double RetVal = Module1.Cameras_ShutterMsecsLimiterDefault();
                return RetVal;
            }
        }

        /// <summary>
        /// Gets or sets the light coolness.
        /// </summary>
        /// <value>The light coolness.</value>
        /// <usage>Cameras.LightCoolnessGet</usage>
        /// <usage>Cameras.LightCoolness</usage>
        /// <usage>Cameras.LightCoolnessSet</usage>
        public double LightCoolness
        {
            get
            {

                double RetVal = Module1.Cameras_LightCoolness();
                return RetVal;
            }
            set
            {
                if (Module1.Cameras_LightCoolnessSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Gets or sets the light coolness of HDR.
        /// </summary>
        /// <value>The HD R_ light coolness.</value>
        /// <usage>Cameras.HDRLightCoolnessGet</usage>
        /// <usage>Cameras.HDR_LightCoolness</usage>
        /// <usage>Cameras.HDRLightCoolnessSet</usage>
        public double HDRLightCoolness
        {
            get
            {

                // The trailing 1 is passed to the native getter and the setter alike, so both read
                // and write the same HDR light coolness entry.
                double RetVal = Module1.Cameras_HDRLightCoolness(1);
                return RetVal;
            }
            set
            {
                // Must pass the same 1 as the getter, or a written value would not be read back.
                if (Module1.Cameras_HDRLightCoolnessSet(value, 1) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [histogram equalize images].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [histogram equalize images]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>Cameras.HistogramEqualizeImagesSet</usage>
        public bool HistogramEqualizeImages
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Cameras_HistogramEqualizeImagesSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [image gamma correction enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [image gamma correction enabled]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>Cameras.IsImageGammaCorrectionEnabledSet</usage>
        public bool ImageGammaCorrectionEnabled
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Cameras_IsImageGammaCorrectionEnabledSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the image gamma value.
        /// </summary>
        /// <value>The image gamma value.</value>
        /// <usage>Cameras.ImageGammaValueSet</usage>
        public double ImageGammaValue
        {
            set
            {
                if (Module1.Cameras_ImageGammaValueSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the number of processors.
        /// </summary>
        /// <value>The number of processors.</value>
        /// <usage>Cameras.NumberOfProcessorsSet</usage>
        public int NumberOfProcessors
        {

            set
            {
                if (Module1.Cameras_NumberOfProcessorsSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        #endregion Cameras Methods (12)
    }
}
