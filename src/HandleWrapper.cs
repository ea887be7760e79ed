/*
 * Ties a managed object's lifetime to a native handle and releases an owned handle at most once
 * through the free call matching its runtime type. Both Dispose() and the finalizer run
 * Dispose(bool), and Dispose() suppresses finalization afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Base of every class that wraps a native handle. An owned handle is released through the
    /// native *_Free call of its type when the wrapper is disposed or finalized.
    /// </summary>
    public abstract class HandleWrapper : IDisposable
    {
        /// <summary>
        /// When false, the handle is borrowed and this wrapper never frees it.
        /// </summary>
        private readonly bool ownsHandle;

        internal long Handle;

        protected HandleWrapper([MarshalAs(UnmanagedType.U1)] bool ownsHandle)
        {
            this.ownsHandle = ownsHandle;
        }

        ~HandleWrapper()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The handle is zeroed before freeing, so a second Dispose or a later finalizer reads
            // 0 and returns.
            long handle = this.Handle;
            this.Handle = 0;
            if(!this.ownsHandle || handle == 0L) {
                return;
            }
            // A wrapper type missing from this list has its handle zeroed but not freed.
            if(this is Camera) {
                Module1.Camera_Free(handle);
            } else if(this is Collection) {
                Module1.Collection_Free(handle);
            } else if(this is Facet) {
                Module1.Facet_Free(handle);
            } else if(this is Marker) {
                Module1.Marker_Free(handle);
            } else if(this is Persistence) {
                Module1.Persistence_Free(handle);
            } else if(this is Vector) {
                Module1.Vector_Free(handle);
            } else if(this is XPoint) {
                Module1.XPoint_Free(handle);
            } else if(this is Xform3D) {
                Module1.Xform3D_Free(handle);
            }
        }
    }
}
