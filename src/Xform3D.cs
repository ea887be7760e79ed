/*
 * Wraps a handle-based 3D transform with setters for rotation, scale and time stamp, and with
 * operations that build new transforms (Concatenate, Inverse, InBetween) or rotate a point.
 * Methods that return a transform create a fresh Xform3D and let the Module1 call write into its
 * handle. Store and Restore pass the section name as ANSI through AnsiString. A non-OK code from
 * any call becomes an exception from MTException.CreateException.
 */
using System;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    public partial class Xform3D : HandleWrapper, ICloneable
    {
        #region Lifecycle public class/private instance

        #region Private copy constructor
        /// <summary>
        /// Copies through Xform3D_NewAs, giving the clone a handle of its own.
        /// </summary>
        private Xform3D(Xform3D source)
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Xform3D_NewAs(source.Handle);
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
        internal Xform3D(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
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
        public Xform3D()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Xform3D_New();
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
        /// Overwrites this transform's state from the source instead of creating a new object.
        /// </summary>
        public void SetAs(Xform3D source)
        {
            if(Module1.Xform3D_SetStateAs(this.Handle, source.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        public Xform3D Clone()
        {
            return new Xform3D(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Reads value[0], value[1] and value[2] as the X, Y and Z arguments; a shorter array
        /// throws IndexOutOfRangeException, and extra elements are ignored.
        /// </summary>
        public double[] RotAnglesRads
        {
            set
            {
                if(Module1.Xform3D_RotAnglesRadsSet(this.Handle, value[0], value[1], value[2]) != CompletionCodes.OK) {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Takes degrees, while the RotAnglesRads setter takes radians.
        /// </summary>
        public void SetRotAnglesDegs(double DegreesAroundX, double DegreesAroundY, double DegreesAroundZ)
        {
            if(Module1.Xform3D_RotAnglesDegsSet(this.Handle, DegreesAroundX, DegreesAroundY, DegreesAroundZ) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        public double UnitScale
        {
            set
            {
                if(Module1.Xform3D_UnitScaleSet(this.Handle, value) != CompletionCodes.OK) {
                    throw MTException.CreateException();
                }
            }
        }
        public double TimeStampSecs
        {
            set
            {
                if(Module1.Xform3D_MTTimeStampSecsSet(this.Handle, value) != CompletionCodes.OK) {
                    throw MTException.CreateException();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The forward direction: it passes inverse = false.
        /// </summary>
        public double[] RotateLocation(double[] source)
        {
            return this.RotateLocation(source, false);
        }

        /// <summary>
        /// Turns the location by the rotation of this transform, or by its inverse.
        /// </summary>
        public unsafe double[] RotateLocation(double[] source, [MarshalAs(UnmanagedType.U1)] bool inverse)
        {
            // The output always has three elements; the arrays are pinned so the call can read
            // source and write result directly.
            double[] result = new double[3];
            fixed(double* src = source, dst = result) {
                if(Module1.Xform3D_RotateLocation(this.Handle, src, dst, inverse) != CompletionCodes.OK) {
                    throw MTException.CreateException();
                }
            }
            return result;
        }

        /// <summary>
        /// This transform and subsequent are both only read, and the combination goes into a new
        /// Xform3D.
        /// </summary>
        public Xform3D Concatenate(Xform3D subsequent)
        {
            Xform3D result = new Xform3D();
            if(Module1.Xform3D_Concatenate(this.Handle, subsequent.Handle, result.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
            return result;
        }

        /// <summary>
        /// The inverse is written into a new object, and this transform is left as it was.
        /// </summary>
        public Xform3D Inverse()
        {
            Xform3D result = new Xform3D();
            if(Module1.Xform3D_Inverse(this.Handle, result.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
            return result;
        }

        /// <summary>
        /// Acts on the handle passed as the argument; this object's own handle is not used.
        /// </summary>
        public void NormalizeRotationMatrix(long Handle)
        {
            if(Module1.Xform3D_NormalizeRotationMatrix(Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// The fraction is passed as given, and the blend of this and other is written into a new
        /// Xform3D.
        /// </summary>
        public Xform3D InBetween(Xform3D other, double fraction)
        {
            Xform3D result = new Xform3D();
            if(Module1.Xform3D_InBetween(this.Handle, other.Handle, fraction, result.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
            return result;
        }

        /// <summary>
        /// The section name is marshalled as ANSI, and failure is thrown only after that buffer is
        /// released.
        /// </summary>
        public unsafe void Store(Persistence persistence, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Xform3D_Store(this.Handle, persistence.Handle, ansiSection) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }

        public unsafe void Restore(Persistence persistence, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Xform3D_Restore(this.Handle, persistence.Handle, ansiSection) != CompletionCodes.OK;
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
