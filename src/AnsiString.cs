/*
 * Carries one string in two forms: the managed string and a pointer to single-byte ANSI text.
 * Built from a managed string, it allocates an unmanaged ANSI copy that it owns and frees on
 * disposal. Built from a raw pointer, it only reads the text and frees nothing. Callers create it
 * in a using block and pass it wherever an sbyte* is expected, so the buffer lives exactly as long
 * as that call.
 */
using System;
using System.Runtime.InteropServices;

sealed class AnsiString : IDisposable
    {
        private IntPtr ip;
        private string str;

        private bool shouldFree;

        #region ctors

        private AnsiString(AnsiString other)
        { }

        /// <summary>
        /// Wraps memory the caller owns: the text is read into str once, and shouldFree stays false
        /// so Dispose leaves the buffer alone.
        /// </summary>
        public unsafe AnsiString(sbyte* @string)
        {
            this.ip = (IntPtr)@string;
            this.str = Marshal.PtrToStringAnsi(this.ip);
            this.shouldFree = false;
        }

        /// <summary>
        /// A null string gives a zero pointer and no allocation, so the sbyte* conversion then
        /// yields null.
        /// </summary>
        public AnsiString(string @string)
        {
            this.str = @string;
            if(@string != null) {
                this.ip = Marshal.StringToHGlobalAnsi(@string);
                this.shouldFree = true;
            } else {
                this.ip = IntPtr.Zero;
                this.shouldFree = false;
            }
        }
        #endregion

        /// <summary>
        /// Clearing shouldFree after the free means a second Dispose does not free the same buffer
        /// again.
        /// </summary>
        private unsafe void DestroyString()
        {
            FreeString();
            this.shouldFree = false;
        }
        private void FreeString()
        {
            if(this.shouldFree) {
                Marshal.FreeHGlobal(this.ip);
            }
        }

        #region Conversion operators

        public static implicit operator string(AnsiString ansi)
        {
            return ansi.str;
        }
        /// <summary>
        /// For an owned copy the pointer stays valid only until Dispose, which is why callers use
        /// it inside their using block.
        /// </summary>
        public static unsafe implicit operator sbyte*(AnsiString ansi)
        {
            return (sbyte*)ansi.ip.ToPointer();
        }
        private void op_Assign(AnsiString other)
        {
        }
        #endregion

        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if(t) {
                this.DestroyString();
            } else {
                this.FreeString();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
