/*
 * Wraps a handle-based vector that can be copied, set from another vector, transformed by an
 * Xform3D, and stored to or restored from a Persistence section. Each operation is a single
 * Module1 call on the handle, and a non-OK code raises the exception built by
 * MTException.CreateException.
 */
using System;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    public class Vector : HandleWrapper, ICloneable
    {
        #region Lifecycle public class/private instance

        #region Private copy constructor
        /// <summary>
        /// Clone builds its copy here through Vector_NewAs, so the new object owns a separate
        /// handle.
        /// </summary>
        private Vector(Vector source)
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Vector_NewAs(source.Handle);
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
        /// <summary>
        /// Adopts an existing handle; ownsHandle goes to the base.
        /// </summary>
        internal Vector(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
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
        public Vector()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Vector_New();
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
        /// <summary>
        /// Unlike Clone, this overwrites the state of the existing handle and creates no new
        /// object.
        /// </summary>
        public void SetAs(Vector source)
        {
            if(Module1.Vector_SetStateAs(this.Handle, source.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        public Vector Clone()
        {
            return new Vector(this);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Changes this vector in place; the transform is only read.
        /// </summary>
        public void Xform(Xform3D xform)
        {
            if(Module1.Vector_Xform(this.Handle, xform.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// The section name is marshalled as ANSI, and failure is thrown only after that buffer is
        /// freed.
        /// </summary>
        public unsafe void Store(Persistence persistence, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Vector_Store(this.Handle, persistence.Handle, ansiSection) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }

        public unsafe void Restore(Persistence persistence, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Vector_Restore(this.Handle, persistence.Handle, ansiSection) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
