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

        /// <summary>
        /// The selected cameras, read from the native selection on each use; the wrappers do not
        /// own their handles.
        /// </summary>
        private unsafe List<Camera> cameras
        {
            get
            {
                int count = Module1.Cameras_Count();
                List<Camera> list = new List<Camera>(count);
                for (int i = 0; i < count; i++)
                {
                    long handle;
                    if (Module1.Cameras_ItemGet(i, &handle) != CompletionCodes.OK)
                        throw MTException.CreateException();
                    list.Add(new Camera((int)handle, false));
                }
                return list;
            }
        }

        #endregion Construction and operations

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
                if (Module1.Cameras_IsImageGammaCorrectionEnabledSet(value) != CompletionCodes.OK)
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
                if (Module1.Cameras_ImageGammaValueSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        #endregion Cameras Methods (12)
    }
}
