/*
 * Wraps a handle-based persistence store that other wrappers write into by section. Setting Path
 * and Section and saving named values each go through one Module1 call. Every string is passed as
 * ANSI through AnsiString, and non-OK codes become exceptions only after those buffers are freed.
 */
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    public class Persistence : HandleWrapper
    {

        /// <summary>
        /// Adopts an existing handle; ownsHandle is handed to the base.
        /// </summary>
        internal Persistence(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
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
        /// <summary>
        /// A zero handle from Persistence_New throws, and the finally block disposes the partly
        /// built object.
        /// </summary>
        public Persistence()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Persistence_New();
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
        /// Write-only; a null value reaches the call as a null pointer, because AnsiString
        /// allocates nothing for null.
        /// </summary>
        public unsafe string Path
        {
            set
            {
                bool failed;
                using(AnsiString ansiPath = new AnsiString(value)) {
                    failed = Module1.Persistence_PathSet(this.Handle, ansiPath) != CompletionCodes.OK;
                }
                // Checked outside the using block so the ANSI copy is released whether or not the
                // call failed.
                if(failed) {
                    throw MTException.CreateException();
                }
            }
        }
        public unsafe string Section
        {
            set
            {
                bool failed;
                using(AnsiString ansiSection = new AnsiString(value)) {
                    failed = Module1.Persistence_SectionSet(this.Handle, ansiSection) != CompletionCodes.OK;
                }
                if(failed) {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// The nested usings release the name before the value, both before the status is acted on.
        /// </summary>
        public unsafe void SaveString(string name, string value)
        {
            bool failed;
            using(AnsiString ansiValue = new AnsiString(value)) {
                using(AnsiString ansiName = new AnsiString(name)) {
                    failed = Module1.Persistence_SaveString(this.Handle, ansiName, ansiValue) != CompletionCodes.OK;
                }
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// No separate bool call is used: the value is stored through SaveString as its text form,
        /// "True" or "False".
        /// </summary>
        public unsafe void SaveBool(string name, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            bool failed;
            using(AnsiString ansiValue = new AnsiString(value.ToString())) {
                using(AnsiString ansiName = new AnsiString(name)) {
                    failed = Module1.Persistence_SaveString(this.Handle, ansiName, ansiValue) != CompletionCodes.OK;
                }
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Only the name needs marshalling; the double is passed by value.
        /// </summary>
        public unsafe void SaveDouble(string name, double value)
        {
            bool failed;
            using(AnsiString ansiName = new AnsiString(name)) {
                failed = Module1.Persistence_SaveDouble(this.Handle, ansiName, value) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }
        public unsafe void SaveInt(string name, int value)
        {
            bool failed;
            using(AnsiString ansiName = new AnsiString(name)) {
                failed = Module1.Persistence_SaveInt(this.Handle, ansiName, value) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }
    }
}
