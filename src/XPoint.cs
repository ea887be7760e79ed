/*
 * Wraps a handle-based point object that supports copying, an index that can only be written, and
 * reading three XPointType structures through pointers. Each call passes the handle to one Module1
 * function and throws on a non-OK code.
 */
using System;
using System.Runtime.InteropServices;
namespace MTInterfaceDotNet
{
    public class XPoint : HandleWrapper, ICloneable
    {
        #region Lifecycle public class/private instance

        #region Private copy constructor
        /// <summary>
        /// Clone's copy comes from XPoint_NewAs, so it holds a separate handle that it owns.
        /// </summary>
        private XPoint(XPoint source)
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.XPoint_NewAs(source.Handle);
                if(this.Handle == 0L) {
                    throw MTException.CreateException();
                }
                success = true;
            } finally {
                if(!success) {
                    this.Dispose(true);
                }
            }
        }
        #endregion
        internal XPoint(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
            : base(ownsHandle)
        {
            bool success = false;
            try {
                this.Handle = handle;
                success = true;
            } finally {
                if(!success) {
                    this.Dispose(true);
                }
            }
        }
        public XPoint()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.XPoint_New();
                if(this.Handle == 0L) {
                    throw MTException.CreateException();
                }
                success = true;
            } finally {
                if(!success) {
                    this.Dispose(true);
                }
            }
        }
        public XPoint Clone()
        {
            return new XPoint(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the handle value itself, converted to double.
        /// </summary>
        public double gethandle
        {
            get
            {
                return (double)this.Handle;
            }
        }
        /// <summary>
        /// Write-only; the value is handed to XPoint_IndexSet as given, and a failing code throws.
        /// </summary>
        public int Index
        {
            set
            {
                if(Module1.XPoint_IndexSet(this.Handle, value) != CompletionCodes.OK) {
                    throw MTException.CreateException();
                }
            }
        }
        #endregion

        /// <summary>
        /// The caller must supply three writable XPointType locations, which the call fills through
        /// the pointers.
        /// </summary>
        public unsafe void XPStructGet(XPointType* LXP, XPointType* RXP, XPointType* MXP)
        {
            if(Module1.XPoint_XPStructGet(this.Handle, LXP, RXP, MXP) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
