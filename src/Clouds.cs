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
        /// <summary>
        /// Gets the number of Clouds in the collection.
        /// </summary>
        /// <value></value>
        /// <usage>_Clouds3D.TemplatesCount</usage>
        public virtual int Count
        {
            get
            {
                int RetVal = Module1.Clouds_TemplatesCount();
                return RetVal;
            }

        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsReadOnly
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {

                // Reported as writable because Add and Clear are supported, even though Insert,
                // Remove and setting by index always throw.
                bool RetVal = false;
                return RetVal;
            }
        }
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
        /// Inserts the specified item; not supported.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        void IList<Cloud>.Insert(int index, Cloud item)
        {
            throw new NotSupportedException("Insertion is not supported.");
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
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <usage>_Clouds3D.AddTemplate</usage>
        public virtual void Add(Cloud item)
        {
            // Throws NullReferenceException for a null item; any nonzero native status becomes an
            // exception.
            if (Module1.Clouds_AddTemplate(item.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Clears the template Clouds
        /// </summary>
        /// <usage>_Clouds3D.ClearTemplates</usage>
        public virtual void Clear()
        {
            Module1.Clouds_ClearTemplates();
        }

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
            bool retVal = IndexOf(item) >= 0 ? true : false;
            return retVal;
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
        /// <summary>
        /// Determines the index of a specific item in the collection.
        /// </summary>
        /// <param name="item">The item to locate.</param>
        /// <returns>
        /// The index of <paramref name="item"/> if found, or -1 if not.
        /// </returns>
        public virtual int IndexOf(Cloud item)
        {

            int I;
            int J;
            int retVal = -1;
            // The count is taken once before the loop, so templates added or cleared during the
            // search are not seen.
            for (I = 0, J = Count; I < J; I++)
            {
                // Compares with the == operator, which is reference equality unless Cloud
                // overloads it, so an equal copy of a template may not be found.
                if (this[I] == item)
                {
                    retVal = I;
                    break;
                }
            }

            return retVal;
        }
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
            int I;
            int J;

            // No bounds check is made up front; if the array is too short an
            // IndexOutOfRangeException is thrown after some elements have already been written.
            for (I = 0, J = Count; I < J; I++)
            {
                array[I + index] = this[I];
            }
        }
        #endregion

        #region IEnumerable<Cloud> Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An an <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public virtual IEnumerator<Cloud> GetEnumerator()
        {
            // The enumerator is given the count at creation, so it does not follow later changes
            // to the template set.
            IEnumerator<Cloud> retVal = new Enumerator(this, Count);
            return retVal;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerator retVal = this.GetEnumerator();
            return retVal;
        }

        private class Enumerator : MTEnumerator<Cloud>
        {
            public Enumerator(Clouds Clouds, int count)
                : base(count)
            {
                // The flag stays false only if the assignment throws, and then the finally block
                // disposes the partly built enumerator.
                bool browReleaseTemp0 = false;
                try
                {
                    coll = Clouds;
                    browReleaseTemp0 = true;
                }
                finally
                {
                    if (!browReleaseTemp0)
                        this.Dispose(true);
                }
            }

            protected override Cloud GetAtIndex(int index)
            {
                Cloud RetVal = coll[index];
                return RetVal;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the template clouds.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DisposeCore();
            else
                ReleaseTemplates();
        }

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

            Collection MOBFromParameter = null;

            IList<Cloud> RetVal;

            MOBFromParameter = new Collection();

            // A null camera sends a null handle, which asks for clouds from all cameras.
            if (camera == null)
            {
                if (Module1.Clouds_IdentifiedCloudsGet(new IntPtr(), MOBFromParameter.Handle) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Clouds_IdentifiedCloudsGet(camera.Handle, MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (CloudList MOBFromResult = new CloudList(MOBFromParameter))
            {
                RetVal = MOBFromResult;
            }

            return RetVal;
        }

        /// <summary>
        /// Gets the template Cloudss.
        /// </summary>
        /// <usage>Clouds3D.TemplatesCloudsGet</usage>
        public IList<Cloud> GetTemplateClouds()
        {

            Collection MOBFromParameter = null;

            IList<Cloud> RetVal;

            MOBFromParameter = new Collection();

            if (Module1.Clouds_TemplatesCloudsGet(MOBFromParameter.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();

            // Transfer ownership of some results to callee
            using (CloudList MOBFromResult = new CloudList(MOBFromParameter))
            {
                RetVal = MOBFromResult;
            }

            return RetVal;
        }

        /// <summary>
        /// Sets the template match tolerance mm.
        /// </summary>
        /// <value>The template match tolerance mm.</value>
        /// <usage>Clouds3D.TemplateMatchToleranceMMSet</usage>
        public double TemplateMatchToleranceMM
        {
            set
            {
                if (Module1.Clouds_TemplateMatchToleranceMMSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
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
                bool RetVal = Module1.Clouds_JitterFilterEnabled();
                return RetVal;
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
                if (Module1.Clouds_JitterFilterCoefficientSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets the jitter filter history length.
        /// </summary>
        /// <value>The jitter filter history length.</value>
        /// <usage>_Clouds3D.JitterFilterHistoryLength</usage>
        public int JitterFilterHistoryLength
        {
            set
            {
                if (Module1.Clouds_JitterFilterHistoryLengthSet(value) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Sets a value indicating whether [automatic adjust cam2 cam registration].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [automatic adjust cam2 cam registration]; otherwise, <c>false</c>.
        /// </value>
        /// <usage>_Clouds3D.AutoAdjustCam2CamRegistration</usage>
        public bool AutoAdjustCam2CamRegistration
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (Module1.Clouds_AutoAdjustCam2CamRegistrationSet(value) != 0)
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
                if (Module1.Clouds_ProcessFrame(new IntPtr()) != 0)
                    // OLE error //
                    throw MTException.CreateException();
            }

            else if (Module1.Clouds_ProcessFrame(camera.Handle) != 0)
                // OLE error //
                throw MTException.CreateException();
        }

        /// <summary>
        /// Loads the cloud templates from the given directory
        /// </summary>
        /// <param name="DirPath">directory containing the XML descriptor and XYZ files</param>
        /// <usage>_Clouds3D.LoadTemplates</usage>
        public void LoadTemplates(string DirPath)
        {
            AnsiString StringParameter_1;
            bool MOBConvertResult;

            // The directory path is passed as ANSI and the temporary string is freed by the using
            // block even when the load fails.
            using (StringParameter_1 = new AnsiString(DirPath))
            {
                MOBConvertResult = Module1.Clouds_LoadTemplates(StringParameter_1) != 0 ? true : false;

                if (MOBConvertResult)
                    // OLE error //
                    throw MTException.CreateException();
            }
        }

        #endregion Clouds Methods (17)
    }
}
