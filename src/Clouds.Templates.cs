using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Template cloud collection.
    /// </summary>
    public partial class Clouds : IList<Cloud>, IDisposable
    {
        /// <summary>
        /// When finalized or disposed, the Clouds collection clears its native templates, using the
        /// same call that Clear makes.
        /// </summary>
        private void ClearOnFinalize()
        {
            Module1.Clouds_ClearTemplates();
        }

        private void ClearOnDispose()
        {
            // This is reached from Dispose(true) and does the same as the finalizer path.
            Module1.Clouds_ClearTemplates();
        }

        /// <summary>
        /// Number of template clouds in the collection.
        /// </summary>
        ///<value>
        ///<para>Returns a non-negative integer value.</para>
        ///</value>
        public virtual int Count
        {
            get
            {
                // The count comes from the native side on each read, and every loop in this class
                // relies on it.
                return  Module1.Clouds_TemplatesCount();
            }
        }

        /// <summary>
        /// Returns the template Cloud at the given index; the wrapper does not own the handle.
        /// </summary>
        public virtual unsafe Cloud this[int index]
        {
            get
            {
                long handle;
                if (Module1.Clouds_TemplateItemGet(index, &handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
                return new Cloud((int)handle, false);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        ///<value>
        ///<para>Always returns false.</para>
        ///</value>
        public virtual bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This stays false even though insert, remove and set all throw. Only Add and
                // Clear change the collection.
                return false;
            }
        }

        /// <summary>
        /// Adds a template Cloud to the collection.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        public virtual void Add(Cloud item)
        {
            // The item is not null-checked; a null cloud fails on Handle before the native side is
            // called.
            if (Module1.Clouds_AddTemplate(item.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Removes clouds in the template collection.
        /// </summary>
        public virtual void Clear()
        {
            // The native result is ignored, so Clear never raises an MTException.
            Module1.Clouds_ClearTemplates();
        }

        /// <summary>
        /// Reports index of the cloud in the template collection. Returns a zero-based index in the template collection or <code>-1</code> if not found.
        /// </summary>
        public virtual int IndexOf(Cloud item)
        {
            // The count is taken once, so templates added during the scan are not visited.
            int Count = this.Count;
            for (int i = 0; i < Count; i++)
            {
                HandleWrapper curItem = this[i];
                // Items match when their handles are equal, not when the wrappers are the same
                // object. Two wrappers around one native cloud therefore match. A null item
                // matches only a null entry.
                if ((curItem == null ? item == null : item != null && curItem.Handle == item.Handle))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns an enumerator of the template clouds collection.
        /// </summary>
        public virtual IEnumerator<Cloud> GetEnumerator()
        {
            // The enumerator is given the count as it stands now, so it covers exactly that many
            // positions even if the collection later shrinks or grows.
            return new Enumerator(this, Count);
        }

        /// <summary>
        /// Specifies the spatial tolerance parameter in millimeters. Setting the value to zero (0.0) removes the spatial tolerance constraint.
        /// </summary>
        public double TemplateMatchToleranceMM
        {
            set
            {
                // Setting zero removes the spatial tolerance constraint altogether, according to
                // the documentation comment.
                if (Module1.Clouds_TemplateMatchToleranceMMSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies history values number N for <var>Jitter<sub>AHP</sub></var>.
        /// </summary>
        public int JitterFilterHistoryLength
        {
            set
            {
                // This history length is N for the jitter filter, and it can only be written.
                if (Module1.Clouds_JitterFilterHistoryLengthSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies whether it is the mtLib that does the registratation of non-reference cameras or if the task is left to you.
        /// </summary>
        /// <clcode>
        /// int Clouds_AutoAdjustCam2CamRegistrationSet( int value);</clcode>
        /// <termdeffopagebegin />
        /// <pre class="syntax">
        ///   Clouds_AutoAdjustCam2CamRegistrationSet( Boolean* value = ABVariants.Characterize(Optional(True))) : Camera<code>.ToCamera()</code>*    [ABO 806] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Clouds_AutoAdjustCam2CamRegistrationSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The example illustrates the way that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Clouds->AutoAdjustCam2CamRegistration
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Clouds.AutoAdjustCam2CamRegistration
        ///   </snippet>
        /// <termdefopage begin="b">
        /// </termdefopage>
        public bool AutoAdjustCam2CamRegistration
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When true, mtLib itself registers the cameras that are not the reference camera.
                // When false, that registration is left to the caller.
                if (Module1.Clouds_AutoAdjustCam2CamRegistrationSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        //int Clouds_LoadTemplates

        void IList<Cloud>.Insert(int index, Cloud item)
        {
            // Position is decided by the native side, so inserting at a chosen index is not
            // possible.
            throw new NotSupportedException("Insertion is not supported.");
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The two branches both clear the native templates.
            if (disposing)
                ClearOnDispose();
            else
                ClearOnFinalize();
        }

        public void Dispose()
        {
            Dispose(true);
            // This is called after clearing so the finalizer does not clear the templates a second
            // time.
            GC.SuppressFinalize(this);
        }

        private partial class Enumerator : MTEnumerator<Cloud>
        {
            /// <summary>
            /// The position count is set in the base constructor, before the collection is
            /// attached.
            /// </summary>
            public Enumerator(Clouds Clouds, int count)
                : base(count)
            {
                // If the assignment below throws, the finally block disposes the partly built
                // base. After a successful assignment the flag becomes false, so nothing is
                // disposed.
                bool call_dispose = true;
                try
                {
                    coll = Clouds;
                    call_dispose = false;
                }
                finally
                {
                    if (call_dispose)
                        base.Dispose(true);
                }
            }
            protected override Cloud GetAtIndex(int index)
            {
                // Every step reads through the collection's indexer, so the native template
                // present at that position at that moment is returned.
                return coll[index];
            }
        }
    }
}
