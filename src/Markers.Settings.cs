using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MTInterfaceDotNet
{
    /// <summary>
    /// Template marker collection.
    /// </summary>
    public partial class Markers : IList<Marker>, IDisposable
    {
        /// <summary>
        /// When finalized or disposed, the Markers collection clears its native templates, using
        /// the same call that Clear makes.
        /// </summary>
        private void ClearOnFinalize()
        {
            Module1.Markers_ClearTemplates();
        }

        private void ClearOnDispose()
        {
            // This is reached from Dispose(true) and behaves the same as the finalizer path.
            Module1.Markers_ClearTemplates();
        }

        /// <summary>
        /// Setting is not supported. Throws an exception.
        /// </summary>
        Marker IList<Marker>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // A template cannot be put in place at a position. Use Clear and then Add.
                throw new NotSupportedException("Setting a template marker is not supported.");
            }
        }

        /// <summary>
        /// Removes markers in the template collection.
        /// </summary>
        public virtual void Clear()
        {
            // The native result is ignored, so this never throws an MTException.
            Module1.Markers_ClearTemplates();
        }

        /// <summary>
        /// Reports index of the marker in the template collection. Returns a zero-based index in the template collection or <code>-1</code> if not found.
        /// </summary>
        public virtual int IndexOf(Marker item)
        {
            // Count is captured once before the loop, so later changes are not seen while it runs.
            int Count = this.Count;
            for (int i = 0; i < Count; i++)
            {
                HandleWrapper curItem = this[i];
                // Items are compared by handle, not by wrapper reference, so separate wrappers for
                // the same native marker are equal. A null item matches only a null entry.
                if ((curItem == null ? item == null : item != null && curItem.Handle == item.Handle))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Specifies the angular tolerance parameter in degrees. Setting value to zero (0.0) removes the angular tolerance constraint.
        /// </summary>
        ///<value>
        ///<para>Default value is 15.0 degrees.</para>
        ///</value>
        public double AngularDotProductToleranceDeg
        {
            set
            {
                // The value is given in degrees. Setting 0.0 removes the angular constraint, and
                // the default is 15.0.
                if (Module1.Markers_AngularDotProductToleranceDegSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Default Value: False; <br></br>Set TRUE to have footprints of the markers with smaller radii processed first.
        /// </summary>
        /// <clcode>
        /// int Markers_SmallerXPFootprintSet( int value);</clcode>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_SmallerXPFootprintSet( Boolean* value = ABVariants.Characterize(dDefault(False)))&nbsp;[<see cref="!:abn962">ABN 962</see>] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_SmallerXPFootprintSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->SmallerXPFootprint
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.SmallerXPFootprint
        ///   </snippet>
        /// <termdefopage begin="c">
        /// </termdefopage>
        public bool SmallerXPFootprint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value is read directly, with no completion code checked.
                return Module1.Markers_SmallerXPFootprint();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Any native result is discarded, so this setter never throws. Its default is
                // false.
                Module1.Markers_SmallerXPFootprintSet(value);
            }
        }

        /// <summary>
        /// Default Value: False
        /// </summary>
        /// <clcode>
        /// int Markers_TemplateBasedWarmupCorrectionSet( int value);</clcode>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_TemplateBasedWarmupCorrectionSet( Boolean* value = ABVariants.Characterize(dDefault(False)))  [<see cref="!:abn960">ABN 960</see>]   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_TemplateBasedWarmupCorrectionSet( Boolean* value = ABVariants.Characterize(dDefault(False)))  [<see cref="!:abn96c">ABN 96C</see>]   </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_TemplateBasedWarmupCorrectionSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->TemplateBasedWarmupCorrection
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.TemplateBasedWarmupCorrection( True )
        ///   </snippet>
        /// <termdeflopage begin="c">
        /// </termdeflopage>
        public bool TemplateBasedWarmupCorrection
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // The default is false, and the value can only be written.
                if (Module1.Markers_TemplateBasedWarmupCorrectionSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies whether it is the mtLib that adjusts shutter and gain exposure, or if the task is left to you. Available since 3.2.3
        /// </summary>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_AutoAdjustCameraExposureSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[<see cref="!:abn912">ABN 912</see>]   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_AutoAdjustCameraExposureSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[<see cref="!:abn909">ABN 909</see>]   </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">   int Markers_AutoAdjustCameraExposureSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers.AutoAdjustCameraExposure
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.AutoAdjustCameraExposure
        ///   </snippet>
        /// <termdeflopage begin="">
        /// </termdeflopage>
        public bool AutoAdjustCameraExposure
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When true, mtLib adjusts shutter and gain itself. When false, exposure is left
                // to the caller.
                if (Module1.Markers_AutoAdjustCameraExposureSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies whether it is the mtLib that adjusts the camera light sensitivity threshold for HDR, or if the task is left to you. Available since 3.2.3
        /// </summary>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_AutoAdjustHDRminLuxSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[<see cref="!:abn901">ABN 901</see>]   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_AutoAdjustHDRminLuxSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[<see cref="!:abn903">ABN 903</see>]   </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">   int Markers_AutoAdjustHDRminLuxSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers.AutoAdjustHDRminLux
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.AutoAdjustHDRminLux
        ///   </snippet>
        /// <termdeflopage begin="no">
        /// </termdeflopage>
        public bool AutoAdjustHDRminLux
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When true, mtLib adjusts the HDR light threshold itself. This relates to the
                // HdrMinLux setter on Cameras.
                if (Module1.Markers_AutoAdjustHDRminLuxSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies whether identification processing (e.g. marker identification) is done on a different thread. On a single processor machine there will be no advantage to that (it is recommended to leave it turned off). On multi processor machines it is advisable to turn the flag on.
        /// </summary>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_BackGroundProcessSet( Boolean* value = ABVariants.Characterize(dDefault(<a href="autodoc.exe-makeurl_as_href_target-false-a=mtlib___Cluster_">False</a>)))  [<see cref="!:abn961">ABN 961</see>]   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_BackGroundProcessSet( Boolean* value = ABVariants.Characterize(dDefault(<a href="autodoc.exe-makeurl_as_href_target-false-a=mtlib___Cluster_">False</a>)))  [<see cref="!:abn966">ABN 966</see>]   </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_BackGroundProcessSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->BackGroundProcess
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.BackGroundProcess
        ///   </snippet>
        /// <termdeflopage begin="c">
        /// </termdeflopage>
        public bool BackGroundProcess
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // This chooses whether identification runs on a separate thread. It gives no
                // benefit on a single processor.
                if (Module1.Markers_BackGroundProcessSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies whether background thread processing is mutexed or interleaved with the main thread. In some systems with limited number of processors there is no advantage to having the two done independently of each other.
        /// </summary>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_BackgroundProcessingMutexSet( Boolean* value = ABVariants.Characterize(dDefault(<a href="autodoc.exe-makeurl_as_href_target-false-a=mtlib___Cluster_">False</a>))) <a href="mtlib__Cluster_Class">this</a>&nbsp;[<see cref="!:abn968">ABN 968</see>] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">  int Markers_BackgroundProcessingMutexSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The examples illustrate the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->BackgroundProcessingMutex
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.BackgroundProcessingMutex
        ///   </snippet>
        /// <termdeflopage begin="">
        /// </termdeflopage>
        public bool BackgroundProcessingMutex
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // This setting decides whether background processing is mutexed or interleaved
                // with the main thread.
                if (Module1.Markers_BackgroundProcessingMutexSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies <var>Jitter<sub>AHP</sub></var> coefficient <var>&#x1D712;</var> used in the filter operation.
        /// </summary>
        public double JitterFilterCoefficient
        {
            set
            {
                // This coefficient applies to the positional filter, while the angular filter has
                // its own coefficient in the next property.
                if (Module1.Markers_JitterFilterCoefficientSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Specifies whether it is the mtLib that does the registratation of non-reference cameras or if the task is left to you.
        /// </summary>
        /// <clcode>
        /// int Markers_AutoAdjustCam2CamRegistrationSet( int value);</clcode>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_AutoAdjustCam2CamRegistrationSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[ABN 89A] &nbsp;   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_AutoAdjustCam2CamRegistrationSet( Boolean* value = ABVariants.Characterize(Optional(True))) :&nbsp;Boolean&nbsp;[ABN 899] &nbsp;   </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_AutoAdjustCam2CamRegistrationSet( bool value);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The example illustrates the way that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->AutoAdjustCam2CamRegistration
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.AutoAdjustCam2CamRegistration
        ///   </snippet>
        /// <termdeflopage begin="b">
        /// </termdeflopage>
        public bool AutoAdjustCam2CamRegistration
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When true, mtLib registers the cameras that are not the reference camera. When
                // false, that registration is left to the caller.
                if (Module1.Markers_AutoAdjustCam2CamRegistrationSet(value) != CompletionCodes.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies that mtLib retains the previously identified markers collection until it receives notification that all cameras in the cameras bank have acquired their current source images. At the notification, mtLib immediately begins identifing markers in the current source images using background threads while at the same time returning the previously identified marker collection from this function.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_GetIdentifiedMarkersFromBackgroundThread( Camera<code>.ToCamera()</code>* Camera = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>))) <a href="mtlib__Cluster_Class">this</a>&nbsp;[<see cref="!:abn90b">ABN 90B</see>] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_GetIdentifiedMarkersFromBackgroundThread( HCamera Camera);</pre>
        ///
        ///   <p />
        ///   <p />
        /// The example illustrates the ways that this function can be called from VC.Net.
        ///  <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.GetIdentifiedMarkersFromBackgroundThread
        ///   </snippet>
        /// <termdeflopage begin="">
        /// </termdeflopage>
        public void GetIdentifiedMarkersFromBackgroundThread(Camera camera)
        {
            // When the camera is null, the request covers all cameras and passes handle 0.
            if (camera == null)
            {
                // The method returns nothing. The markers collection kept on the native side is
                // what it works on.
                if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(0) != CompletionCodes.OK)
                    throw MTException.CreateException();
                
            }
            else
            {
                if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(camera.Handle) != CompletionCodes.OK)
                    throw MTException.CreateException();
            } 
        }

        /// <summary>
        /// Load all the template images from the specified directory into markers collection.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_LoadTemplates( const char * DirPath) :  Markers<code>.ToMarkers()</code>* [<see cref="!:abn909">ABN 909</see>] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_LoadTemplates( char const * DirPath);</pre>
        ///
        ///   <p />
        ///   <p />
        ///  The example illustrates the way that this function can be called from VC.Net.
        ///  <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.LoadTemplates( "Templates\\" )
        ///   </snippet>
        public unsafe void LoadTemplates(string DirPath)
        {
            // The directory path is held as a narrow string only while the native load is running.
            using (AnsiString tmpDirPath = new AnsiString(DirPath))
                if (Module1.Markers_LoadTemplates(tmpDirPath) != CompletionCodes.OK)
                    throw MTException.CreateException();
        }
        //int Markers_LoadTemplates

        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Marker>.Contains(Marker item)
        {
            // This is a linear scan using handle equality, and it costs time proportional to
            // Count.
            return IndexOf(item) >= 0;
        }

        private partial class Enumerator : MTEnumerator<Marker>
        {
            protected override Marker GetAtIndex(int index)
            {
                // Each step reads through the collection's indexer and returns the native template
                // found at that position at that moment.
                return coll[index];
            }
        }
    }
}
