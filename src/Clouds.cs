namespace MTInterfaceDotNet
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Collections.Generic;


    /// <summary>
    /// </summary>
    public partial class Clouds : IList<Cloud>, IDisposable
    {
        #region Construction and operations

        internal Clouds()
        {
        }

        /// <usage>_Clouds3D.ClearTemplates</usage>
        ~Clouds()
        {
            // Finalization also clears the native templates, so letting an instance be collected
            // without disposing it still empties the template set.
            Dispose(false);
        }

        private void DisposeCore()
        {
            // Disposing clears every native template, not just ones added through this instance,
            // because the native template store is shared.
            ReleaseTemplates();
        }

        /// <usage>_Clouds3D.ClearTemplates</usage>
        private void ReleaseTemplates()
        {
            Module1.Clouds_ClearTemplates();
        }
        #endregion Construction and operations

        #region ICollection<Cloud> Members
        #endregion

        #region IList<Cloud> Members
        /// <summary>
        /// Sets the specified index.
        /// </summary>
        /// <value></value>
        /// <param name="index">The index.</param>
        /// <returns>The Cloud at the given index.</returns>
        Cloud IList<Cloud>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new NotSupportedException("Setting a template Cloud is not supported.");
            }
        }

        /// <summary>
        /// Removes the item at the index; not supported.
        /// </summary>
        /// <param name="index">The index.</param>
        void IList<Cloud>.RemoveAt(int index)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        #endregion

        #region ICollection<Cloud> Members
        /// <summary>
        /// Determines whether this instance contains the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// 	<c>true</c> if [contains] [the specified item]; otherwise, <c>false</c>.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Cloud>.Contains(Cloud item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// Removes the specified item; not supported.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Cloud>.Remove(Cloud item)
        {
            throw new NotSupportedException("Removal is not supported.");
        }
        #endregion

        #region IList<Cloud> Members
        #endregion

        #region ICollection<Cloud> Members
        /// <summary>
        /// Copies the elements of the collection to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array">
        /// The one-dimensional array that is the destination of the elements copied from the collection. The array must have zero-based indexing.
        /// </param>
        /// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        public virtual void CopyTo(Cloud[] array, int index)
        {
            int i;
            int count;

            // No bounds check is made up front; if the array is too short an
            // IndexOutOfRangeException is thrown after some elements have already been written.
            for (i = 0, count = Count; i < count; i++)
            {
                array[i + index] = this[i];
            }
        }
        #endregion

        #region IEnumerable<Cloud> Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        private partial class Enumerator : MTEnumerator<Cloud>
        {
            private Clouds coll;

        }
        #endregion

        #region IDisposable Members

        #endregion

        #region Clouds Methods (16)
        /// <summary>
        /// Gets the Identified Cloudss.
        /// Identified Cloudss are the ones for which the transformation has been computed.
        /// </summary>
        /// <param name="camera">The camera for which Cloudss are requested. 0 for all Cloudss associated with all cameras.</param>
        /// <usage>Clouds3D.IdentifiedCloudsGet</usage>
        public IList<Cloud> GetIdentifiedClouds(Camera camera)
        {

            Collection cloudCollection = new Collection();

            IList<Cloud> identifiedClouds;

            // A null camera sends a null handle, which asks for clouds from all cameras.
            if (camera == null)
            {
                if (Module1.Clouds_IdentifiedCloudsGet(0, cloudCollection.Handle) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Clouds_IdentifiedCloudsGet(camera.Handle, cloudCollection.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (CloudList cloudList = new CloudList(cloudCollection))
            {
                identifiedClouds = (List<Cloud>)cloudList;
            }

            return identifiedClouds;
        }

        /// <summary>
        /// Gets the template Cloudss.
        /// </summary>
        /// <usage>Clouds3D.TemplatesCloudsGet</usage>
        public IList<Cloud> GetTemplateClouds()
        {

            Collection cloudCollection = new Collection();

            IList<Cloud> templateClouds;

            if (Module1.Clouds_TemplatesCloudsGet(cloudCollection.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (CloudList cloudList = new CloudList(cloudCollection))
            {
                templateClouds = (List<Cloud>)cloudList;
            }

            return templateClouds;
        }

        /// <summary>
        /// Sets a value indicating whether [jitter filter enabled].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [jitter filter enabled]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Clouds3D.JitterFilterEnabled</usage>
        public bool JitterFilterEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Unlike most setters here, the jitter filter getter and setter return no status,
                // so a native failure is not reported as an exception.
                return Module1.Clouds_JitterFilterEnabled();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.Clouds_JitterFilterEnabledSet(value);
            }
        }

        /// <summary>
        /// Sets the jitter filter coefficient.
        /// </summary>
        /// <value>The jitter filter coefficient.</value>
        /// <usage>_Clouds3D.JitterFilterCoefficient</usage>
        public double JitterFilterCoefficient
        {
            set
            {
                if (Module1.Clouds_JitterFilterCoefficientSet(value) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Processes the frame. Should be called after a Grab operation has been executed.
        /// <seealso cref="MTInterfaceDotNet.Cameras.GrabFrame(Camera)"/>
        /// </summary>
        /// <param name="camera">The MTCamera.</param>
        /// <usage>_Clouds3D.ProcessFrame</usage>
        public void ProcessFrame(Camera camera)
        {
            // A null camera sends a null handle, which processes the frame for all cameras; a
            // frame should be grabbed first.
            if (camera == null)
            {
                if (Module1.Clouds_ProcessFrame(0) != CompletionCodes.OK)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Clouds_ProcessFrame(camera.Handle) != CompletionCodes.OK)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Loads the cloud templates from the given directory
        /// </summary>
        /// <param name="DirPath">directory containing the XML descriptor and XYZ files</param>
        /// <usage>_Clouds3D.LoadTemplates</usage>
        public unsafe void LoadTemplates(string DirPath)
        {
            AnsiString path;
            bool failed;

            // The directory path is passed as ANSI and the temporary string is freed by the using
            // block even when the load fails.
            using (path = new AnsiString(DirPath))
            {
                failed = Module1.Clouds_LoadTemplates(path) != CompletionCodes.OK;

                if (failed)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        #endregion Clouds Methods (17)
    }
}
