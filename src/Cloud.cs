using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{

    /// <summary>
    /// 3D cloud of template XPoints.
    /// </summary>
    public class  Cloud : HandleWrapper, ICloneable
    {
        /// <summary>
        /// Wraps an existing native handle without creating one; ownsHandle decides whether
        /// disposing this instance releases the native object.
        /// </summary>
        internal Cloud(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
            : base(ownsHandle)
        {
            // The success flag pattern ensures a half-built wrapper is disposed if anything throws
            // before the handle is stored.
            bool success = false;
            try
            {
                this.Handle = handle;
                success = true;
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="source">Relevant Cloud from which to copy.</param>
        public Cloud(Cloud source)
            : base(true)
        {
            bool success = false;
            try
            {
                // A zero handle means the native copy failed, so the library's last error is
                // turned into an exception instead of leaving a wrapper around handle 0.
                this.Handle = Module1.Cloud_NewAs(source.Handle);
                if (this.Handle != 0)
                    success = true;
                else
                    throw MTException.CreateException();
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public Cloud() : base(true)
        {
            bool success = false;
            try
            {
                // Always owns the new native Cloud, so disposing this instance releases it.
                this.Handle = Module1.Cloud_New();
                if (this.Handle != 0)
                    success = true;
                else
                    throw MTException.CreateException();
            }
            finally
            {
                if (!success)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Creates a separate but identical instance of Cloud.
        /// </summary>
        public Cloud Clone()
        {
            // The clone gets its own native handle through Cloud_NewAs, so later changes to one
            // Cloud do not reach the other.
            return new Cloud(this);
        }

        #region Property Accessors

        /// <summary>
        /// Gets or sets the Xform3D that transforms the XPoint local coordinate system (Tooltip) to the Cloud's local 
        /// coordinate system.
        /// </summary>
        public Xform3D Tooltip2CloudXf
        {
            get
            {
                // Each get returns a new Xform3D filled by the native call, so changing the
                // returned transform does not alter the Cloud until it is assigned back.
                Xform3D xform3D = new Xform3D();
                if (Module1.Cloud_Tooltip2CloudXfGet(this.Handle, xform3D.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
                return xform3D;
            }
            // Throws if the native library rejects the transform; value must not be null because
            // its Handle is read.
            set { if (Module1.Cloud_Tooltip2CloudXfSet(this.Handle, value.Handle)  != CompletionCodes.OK)
                    throw MTException.CreateException(); }
        }

        /// <summary>
        /// Sets a temporary Cloud used as anchor for registration prediction.
        /// </summary>
        public Cloud ReferenceCloud { set { if (Module1.Cloud_ReferenceCloudHandleSet(this.Handle, value.Handle) != CompletionCodes.OK)
                                   throw MTException.CreateException(); } }


        /// <summary>
        /// Sets a temporary Camera used as anchor for registration prediction of the Cloud.
        /// </summary>
        public Camera ReferenceCamera { set { if (Module1.Cloud_ReferenceCloudHandleSet(this.Handle, value.Handle) != CompletionCodes.OK)
                                   throw MTException.CreateException(); } }

        /// <summary>
        /// Sets whether or not the Cloud is currently registering.
        /// </summary>
        public bool IsCloudRegistering { [param: MarshalAs(UnmanagedType.U1)] set { if (Module1.Cloud_IsCloudRegisteringSet(this.Handle, value) != CompletionCodes.OK)
                                             throw MTException.CreateException(); } }

        /// <summary>
        /// Gets the most recently identified XPoints of this Cloud for the specified Camera. 
        /// Pass null to query without a specific Camera.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <returns>The list of identified xpoints.</returns>
        public IList<XPoint> GetIdentifiedXPoints(Camera camera)
        {
            // Defaults to copy false, so the returned XPoints are not marked as owned by the list.
            bool copy = false;
            return this.GetIdentifiedXPoints(camera, copy);
        }

        /// <summary>
        /// Gets the most recently identified XPoints of this Cloud for the specified Camera. 
        /// Pass null to query without a specific Camera.
        /// </summary>
        /// <param name="camera">The camera.</param>
        /// <param name="copy">Copy identified XPoints.</param>
        /// <returns>The list of identified xpoints.</returns>
        public IList<XPoint> GetIdentifiedXPoints(Camera camera, [MarshalAs(UnmanagedType.U1)] bool copy)
        {
            Collection xpointCollection = new Collection();
            // A null camera is passed to the native side as handle 0, meaning a query that is not
            // tied to one Camera.
            if (camera == null)
            {
                    if (Module1.Cloud_IdentifiedXPointsGet(this.Handle, 0, copy, xpointCollection.Handle) != CompletionCodes.OK)
                        throw MTException.CreateException();
            }
            else if (Module1.Cloud_IdentifiedXPointsGet(this.Handle, camera.Handle, copy, xpointCollection.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();

            // The copy flag is passed on as the list's ownsHandle; the items are copied into a
            // List<XPoint> before the wrapper list is disposed.
            using (var xpointList = new XPointList(xpointCollection, copy))
            {
                return (List<XPoint>)xpointList;
            }
        }

        /// <summary>
        /// Sets the name of the Cloud; useful for debugging purposes.
        /// </summary>
        public unsafe string Name
        {
            set {
                // The string is converted to an ANSI buffer that lives only for the duration of
                // the native call.
                using (var name = new AnsiString(value))
                {
                    if (Module1.Cloud_NameSet(this.Handle, name) != CompletionCodes.OK)
                        throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Sets a value that determines how strongly the Cloud filters its Tooltip2CloudXf to reduce jitter.
        /// </summary>
        public double JitterFilterCoefficient { set {
                if( Module1.Cloud_JitterFilterCoefficientSet(this.Handle, value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            } }

        #endregion

        #region Methods.

        /// <summary>
        /// Adds an XPoint to the collection of template XPoints that this Cloud will search for and identify.
        /// </summary>
        public void AddTemplateXPoint(XPoint xpoint)
        {
            if (Module1.Cloud_AddTemplateXPoint(this.Handle, xpoint.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Removes an XPoint from the collection of template XPoints that this Cloud uses to search and identify.
        /// </summary>
        public void RemoveTemplateXPoint(XPoint xpoint)
        {
            if (Module1.Cloud_RemoveTemplateXPoint(this.Handle, xpoint.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Resets the identified XPoints of this Cloud for the specified Camera.
        /// </summary>
        public void ResetIdentifiedXPoints(Camera camera)
        {
            if (Module1.Cloud_ResetIdentifiedXPoints(this.Handle, camera.Handle) != CompletionCodes.OK)
                throw MTException.CreateException();
        }

        /// <summary>
        /// Reports whether or not the Cloud template is verified to be without errors.
        /// </summary>
        public CompletionCodes ValidateTemplate()
        {
            // The native result is returned as it is, without checking it against OK, so a
            // failed validation comes back as a code rather than an exception.
            return Module1.Cloud_ValidateTemplate(this.Handle);
        }

        /// <summary>
        /// Stores the template of the Cloud in the Persistence specified, under the given section name prefix.
        /// </summary>
        public unsafe void StoreTemplate(Persistence pers, string sectionPrefix)
        {
            // The prefix must match the one later passed to RestoreTemplate so the same
            // Persistence sections are found again.
            using (var prefix = new AnsiString(sectionPrefix))
            {
                if (Module1.Cloud_StoreTemplate(this.Handle, pers.Handle, prefix) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Restores the template of the Cloud from the Persistence specified, using the same section name prefix 
        /// as used in the call to StoreTemplate.
        /// </summary>
        public unsafe void RestoreTemplate(Persistence pers, string sectionPrefix)
        {
            using (var prefix = new AnsiString(sectionPrefix))
            {
                if (Module1.Cloud_RestoreTemplate(this.Handle, pers.Handle, prefix) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both return an
        /// independent native copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    public partial class XPointList : IDisposable
    {
        /// <summary>
        /// Holds either a native Collection or a managed list together with an optional unmanaged
        /// block; allocPtr is the only resource released here.
        /// </summary>
        private IList<XPoint> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        /// <summary>
        /// Without an ownsHandle argument the list never claims ownership of the collection's
        /// items.
        /// </summary>
        public XPointList(Collection collection) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = false;
        }

        public XPointList(Collection collection, [MarshalAs(UnmanagedType.U1)] bool ownsHandle) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = ownsHandle;
        }

        /// <summary>
        /// Wrappers for the items of the native collection; they own their handles when this
        /// list was built with ownsHandle.
        /// </summary>
        public static implicit operator List<XPoint>(XPointList items) {
            List<XPoint> result = new List<XPoint>(items.count);
            for (int i = 0; i < items.count; i++)
                result.Add(new XPoint((int)items.collection[i].Int, items.ownsHandle));
            return result;
        }

        /// <summary>
        /// Releases the native block and then clears every reference, so a second Dispose finds
        /// allocPtr null and frees nothing.
        /// </summary>
        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            // Only a non-null block is freed; allocPtr is not cleared here, so calling this twice
            // without ReleaseAll would free the same block twice.
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        /// <summary>
        /// When called from a finalizer, only the unmanaged block is freed, because other managed
        /// objects may already have been collected.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            // Prevents a later finalizer pass after the explicit cleanup.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Same ownership rules as XPointList; it never takes ownership of the collection's items.
    /// </summary>
    public class CloudList : IDisposable
    {
        private IList<Cloud> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        public CloudList(Collection collection) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = false;
        }

        /// <summary>
        /// Wrappers for the items of the native collection; they own their handles when this
        /// list was built with ownsHandle.
        /// </summary>
        public static implicit operator List<Cloud>(CloudList items) {
            List<Cloud> result = new List<Cloud>(items.count);
            for (int i = 0; i < items.count; i++)
                result.Add(new Cloud((int)items.collection[i].Int, items.ownsHandle));
            return result;
        }

        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class VectorList : IDisposable
    {
        private IList<Vector> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        /// <summary>
        /// Wraps a managed list of vectors; count is fixed when the list is built and does not
        /// follow later changes to the source list.
        /// </summary>
        public VectorList(IList<Vector> list) {
            this.list = list;
            this.count = list.Count;
            this.ownsHandle = false;
        }

        /// <summary>
        /// Wrappers for the items of the native collection; they own their handles when this
        /// list was built with ownsHandle.
        /// </summary>
        public static implicit operator List<Vector>(VectorList items) {
            List<Vector> result = new List<Vector>(items.count);
            for (int i = 0; i < items.count; i++)
                result.Add(new Vector((int)items.collection[i].Int, items.ownsHandle));
            return result;
        }

        /// <summary>
        /// A new native collection that holds the handles of the list's items.
        /// </summary>
        public static implicit operator Collection(VectorList items) {
            Collection result = new Collection();
            for (int i = 0; i < items.count; i++)
                result.Add(new Item(items.list[i].Handle, 0.0));
            return result;
        }

        /// <summary>
        /// A native block of the vectors' handles, freed when this list is disposed.
        /// </summary>
        public static unsafe implicit operator long*(VectorList items) {
            if (items.allocPtr == null)
                items.allocPtr = (long*)Module1.AllocateBlock((ulong)(items.count * sizeof(long)));
            for (int i = 0; i < items.count; i++)
                items.allocPtr[i] = items.list[i].Handle;
            return items.allocPtr;
        }

        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public VectorList(Collection collection) {
            this.collection = collection;
            this.count = collection.Count;
            this.ownsHandle = false;
        }
    }

    public class Xform3DList : IDisposable
    {
        private IList<Xform3D> list;
        private Collection collection;
        private unsafe long* initPtr;
        private unsafe long* allocPtr;
        private int count;
        private bool ownsHandle = false;

        /// <summary>
        /// Count is captured from the list when it is built; a null list throws when Count is read.
        /// </summary>
        public Xform3DList(IList<Xform3D> list) {
            this.list = list;
            this.count = list.Count;
            this.ownsHandle = false;
        }

        /// <summary>
        /// A new native collection that holds the handles of the list's items.
        /// </summary>
        public static implicit operator Collection(Xform3DList items) {
            Collection result = new Collection();
            for (int i = 0; i < items.count; i++)
                result.Add(new Item(items.list[i].Handle, 0.0));
            return result;
        }

        unsafe void ReleaseAll() {
            FreeAllocation();
            this.list = null;
            this.collection = null;
            this.initPtr = null;
            this.allocPtr = null;
            this.count = 0;
        }

        unsafe void FreeAllocation() {
            if (this.allocPtr != null)
                Module1.FreeBlock(this.allocPtr);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
                ReleaseAll();
            else
                FreeAllocation();
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
