/*
 * Wraps a handle-based facet object and exposes its template and identified vectors, its transform
 * to a camera, and template persistence. Each method passes this handle together with the handles
 * of other wrappers (Vector, Camera, Xform3D, Persistence, Collection) to one Module1 call and
 * turns a non-OK code into an exception. Results come back by filling wrappers created here or by
 * the caller, never by returning raw handles. Lists of vectors or transforms are first turned into
 * Collection handles before being passed on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace MTInterfaceDotNet
{
    public class Facet : HandleWrapper, ICloneable
    {
        #region Lifecycle public class/private instance

        #region Private copy constructor
        /// <summary>
        /// Copies through Facet_NewAs on the source handle, so the clone gets a handle of its own
        /// that it owns.
        /// </summary>
        private Facet(Facet source)
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Facet_NewAs(source.Handle);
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
        /// Adopts a handle created elsewhere; ownsHandle goes to the base unchanged.
        /// </summary>
        internal Facet(int handle, [MarshalAs(UnmanagedType.U1)] bool ownsHandle)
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
        /// A zero handle from Facet_New counts as failure, and the finally block disposes the
        /// partly built object before the exception propagates.
        /// </summary>
        public Facet()
            : base(true)
        {
            bool success = false;
            try {
                this.Handle = Module1.Facet_New();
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

        public Facet Clone()
        {
            return new Facet(this);
        }
        #endregion

        /// <summary>
        /// The caller supplies both Vector objects, and the call writes into their handles, so
        /// their earlier contents are replaced.
        /// </summary>
        public void GetTemplateVectors(Vector longVec, Vector shortVec)
        {
            if(Module1.Facet_TemplateVectorsGet(this.Handle, longVec.Handle, shortVec.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        public void SetTemplateVectors(Vector longVec, Vector shortVec)
        {
            if(Module1.Facet_TemplateVectorsSet(this.Handle, longVec.Handle, shortVec.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Creates two fresh Vectors that the call fills, so the caller receives new objects rather
        /// than filling existing ones.
        /// </summary>
        public void GetIdentifiedVectors(out Vector longVec, out Vector shortVec)
        {
            longVec = new Vector();
            shortVec = new Vector();
            if(Module1.Facet_IdentifiedVectorsGet(this.Handle, longVec.Handle, shortVec.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// The result is a new Xform3D written by the call; the camera is only read.
        /// </summary>
        public Xform3D GetFacet2CameraXf(Camera camera)
        {
            Xform3D result = new Xform3D();
            if(Module1.Facet_Facet2CameraXfGet(this.Handle, camera.Handle, result.Handle) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
            return result;
        }

        /// <summary>
        /// Returns the status code directly instead of throwing, so callers can test a template
        /// without catching exceptions.
        /// </summary>
        public CompletionCodes ValidateTemplateVectors()
        {
            return Module1.Facet_ValidateTemplateVectors(this.Handle);
        }

        /// <summary>
        /// The list goes through VectorList to get a Collection whose handle the call takes
        /// together with the error limit in millimetres.
        /// </summary>
        public void SetTemplateVectorsFromSamples(IList<Vector> vecsInPairs, double maxSampleErrorAllowedMM)
        {
            Collection vectorCollection;
            using(VectorList vectorList = new VectorList(vecsInPairs)) {
                vectorCollection = vectorList;
            }
            if(Module1.Facet_SetTemplateVectorsFromSamples(this.Handle, vectorCollection.Handle, maxSampleErrorAllowedMM) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Each of the four lists is converted in the same way as in SetTemplateVectorsFromSamples,
        /// and the four Collection handles go to one call in the order given.
        /// </summary>
        public void SetTemplateVectorsFromSamplesUT(IList<Vector> SampledVectorSets1, IList<Vector> SampledVectorSets2, IList<Xform3D> SampledCalibratorXf1, IList<Xform3D> SampledCalibratorXf2, double maxSampleErrorAllowedMM)
        {
            Collection vectorCollection1;
            using(VectorList vectorList1 = new VectorList(SampledVectorSets1)) {
                vectorCollection1 = vectorList1;
            }
            Collection vectorCollection2;
            using(VectorList vectorList2 = new VectorList(SampledVectorSets2)) {
                vectorCollection2 = vectorList2;
            }
            Collection xformCollection1;
            using(Xform3DList xformList1 = new Xform3DList(SampledCalibratorXf1)) {
                xformCollection1 = xformList1;
            }
            Collection xformCollection2;
            using(Xform3DList xformList2 = new Xform3DList(SampledCalibratorXf2)) {
                xformCollection2 = xformList2;
            }
            if(Module1.Facet_SetTemplateVectorsFromSamplesUT(this.Handle, vectorCollection1.Handle, vectorCollection2.Handle, xformCollection1.Handle, xformCollection2.Handle, maxSampleErrorAllowedMM) != CompletionCodes.OK) {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// The section name is marshalled as ANSI for the call, and the status is only checked
        /// after the using block, so the buffer is freed before any exception is thrown.
        /// </summary>
        public unsafe void StoreTemplate(Persistence pers, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Facet_StoreTemplate(this.Handle, pers.Handle, ansiSection) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Mirror of StoreTemplate: it reads the template back from the same persistence section
        /// and follows the same free-then-throw order.
        /// </summary>
        public unsafe void RestoreTemplate(Persistence pers, string sectionName)
        {
            bool failed;
            using(AnsiString ansiSection = new AnsiString(sectionName)) {
                failed = Module1.Facet_RestoreTemplate(this.Handle, pers.Handle, ansiSection) != CompletionCodes.OK;
            }
            if(failed) {
                throw MTException.CreateException();
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The explicit ICloneable version forwards to the typed Clone, so both give the same kind
        /// of copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
