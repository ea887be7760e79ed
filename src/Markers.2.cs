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
        /// Number of template markers in the collection.
        /// </summary>
        ///<value>
        ///<para>Returns a non-negative integer value.</para>
        ///</value>
        public virtual int Count
        {
            get
            {
                // The count is read from native state every time it is needed and is not stored.
                return  Module1.Markers_TemplatesCount();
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
                // This stays false even though insert, remove and set throw. Only Add and Clear
                // modify the collection.
                return false;
            }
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
        /// Adds a template marker to the collection.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        public virtual void Add(Marker item)
        {
            // No null check is made; a null marker fails on Handle before the native call.
            if (Module1.Markers_AddTemplate(item.Handle) != mtCompletionCode.OK)
                throw MTException.CreateException();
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
        /// Copies the content of this template markers collection into an array.
        /// </summary>
        public virtual void CopyTo(Marker[] array, int index)
        {
            int Count = this.Count;
            // The count is read once. If index + Count goes past the end of the array, an
            // IndexOutOfRangeException is thrown after the earlier elements have been copied.
            for (int i = 0; i < Count; i++)
                array[i + index] = this[i];
        }

        /// <summary>
        /// Returns an enumerator of the template markers collection.
        /// </summary>
        public virtual IEnumerator<Marker> GetEnumerator()
        {
            // The enumerator is fixed to the count at this moment and does not notice later
            // changes to the collection.
            return new Enumerator(this, Count);
        }

        /// <summary>
        /// Specifies the spatial tolerance parameter in millimeters. Setting the value to zero (0.0) removes the spatial tolerance constraint.
        /// </summary>
        ///<value>
        ///<para>Default value is 15.0 mm.</para>
        ///</value>
        public double TemplateMatchToleranceMM
        {
            set
            {
                // Setting 0.0 removes the spatial constraint; the default is 15.0 mm, as
                // documented above.
                if (Module1.Markers_TemplateMatchToleranceMMSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies the spatial tolerance parameter in millimeters controlled by the spatial tolerance slider control in the demo user interface. Used only with the &quot;BrandUnSpecific-Preferences.mtm&quot; settings file.
        /// </summary>
        ///<value>
        ///<para>Default value is 15.0 mm.</para>
        ///</value>
        public double SliderControlledTemplateMatchToleranceMM
        {
            set
            {
                // This is separate from TemplateMatchToleranceMM and applies only with the
                // preferences file named above.
                if (Module1.Markers_SliderControlledTemplateMatchToleranceMMSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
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
                if (Module1.Markers_AngularDotProductToleranceDegSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies the number of extrapolation frames in the acquisition rate mode.
        /// </summary>
        public int ExtrapolatedFrames
        {
            set
            {
                // This setting applies only in the acquisition rate mode.
                if (Module1.Markers_ExtrapolatedFramesSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_TemplateBasedWarmupCorrectionSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies the number of predictive frames between frames not taken predictively during identification of seeds.
        /// </summary>
        public int PredictiveFramesInterleave
        {
            set
            {
                // This sets how many predictive frames come between frames taken non-predictively
                // while seeds are being identified.
                if (Module1.Markers_PredictiveFramesInterleaveSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Specifies the interleave of frames during which the marker identification process checks for marker over-exposure. If set 0, no overexposure checks are made. If set to a non-zero value, that value reflects the number of frames between each check. Checking more often threatens to slow down the marker identification process. Checking too seldom makes the system react to over-exposures too late.
        /// </summary>
        public int OverExposureControlInterleave
        {
            set
            {
                // A value of 0 disables over-exposure checks. A value N above zero checks once
                // every N frames; smaller values check more often, which slows identification.
                if (Module1.Markers_OverExposureControlInterleaveSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_AutoAdjustCameraExposureSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_AutoAdjustHDRminLuxSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_BackGroundProcessSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_BackgroundProcessingMutexSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Enables the Jitter Filter processor.
        /// </summary>
        public bool JitterFilterEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value is read straight from the native side.
                return Module1.Markers_JitterFilterEnabled();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Any native result is discarded, so this never throws.
                Module1.Markers_JitterFilterEnabledSet(value);
            }
        }

        /// <summary>
        /// Enables the Kalman Filter processor.
        /// </summary>
        public bool KalmanFilterEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value is read straight from the native side.
                return Module1.Markers_KalmanFilterEnabled();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Any native result is discarded, so this never throws.
                Module1.Markers_KalmanFilterEnabledSet(value);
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
                if (Module1.Markers_JitterFilterCoefficientSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Specifies <var>Jitter<sub>AHP</sub></var> coefficient <var>&#x1D712;</var> used in the angular filter operation.
        /// </summary>
        public double AngularJitterFilterCoefficient
        {
            set
            {
                // This is the angular counterpart of JitterFilterCoefficient, and it is set
                // independently of it.
                if (Module1.Markers_AngularJitterFilterCoefficientSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_JitterFilterHistoryLengthSet(value) != mtCompletionCode.OK)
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
                if (Module1.Markers_AutoAdjustCam2CamRegistrationSet(value) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Initiates the identification process in the Markers collection for the specified camera or all cameras.
        /// </summary>
        public void ProcessFrame(Camera camera)
        {
            // A null camera means all cameras, and the native side receives handle 0 for that
            // case.
            if (camera == null)
            {
                if (Module1.Markers_ProcessFrame(0) != mtCompletionCode.OK)
                    throw MTException.CreateException();
                
            }
            else
            {
                if (Module1.Markers_ProcessFrame(camera.Handle) != mtCompletionCode.OK)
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
                if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(0) != mtCompletionCode.OK)
                    throw MTException.CreateException();
                
            }
            else
            {
                if (Module1.Markers_GetIdentifiedMarkersFromBackgroundThread(camera.Handle) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            } 
        }

        /// <summary>
        /// Reports the list of Markers successfully identified for the specified camera or all cameras.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_IdentifiedMarkersGet( Camera<code>.ToCamera()</code>* Camera = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>)),  Markers<code>.ToMarkers()</code>* MarkersCollection = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>))) : Markers<code>.ToMarkers()</code>*  [ABO 4A4] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///<b>Call from: <see href="http://msdn.microsoft.com/en-us/vcsharp/ms342533.aspx">Visual C#</see></b>
        /// <pre class="module">IList&lt;Marker^>  GetIdentifiedMarkers(Camera^ Camera = nullptr);</pre>
        ///   <p />
        ///   <b>Call from: COM-based language</b>
        ///   <pre class="module">Markers_IdentifiedMarkersGet( HCamera Camera, HMarkers MarkersCollection);</pre>
        ///
        ///   <p />
        ///   <p />
        /// The example illustrates the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->IdentifiedMarkersGet
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.IdentifiedMarkersGet
        ///   </snippet>
        public IList<Marker> GetIdentifiedMarkers(Camera camera)
        {
            // The collection is where the native call places the identified markers.
            Collection collection = new Collection();
            if (camera != null)
            {
                if (Module1.Markers_IdentifiedMarkersGet(camera.Handle, collection.Handle) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
            else
            {
                // Handle 0 selects identified markers across all cameras.
                if (Module1.Markers_IdentifiedMarkersGet(0, collection.Handle) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }

            // The ItemList is disposed when the using block ends, but it is still returned as the
            // result. The caller is left holding an object that has already been disposed.
            using (ItemList<Marker> tmp = new ItemList<Marker>(collection))
                return (IList<Marker>)tmp;
        }

        /// <summary>
        /// Reports the Markers collection containing all matching enabled templates found in the current frame(s) of the specified camera or all camers of the camera bank.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_TemplatesMarkersGet( Markers<code>.ToMarkers()</code>* MarkersCollection) : Markers<code>.ToMarkers()</code>*&nbsp;[ABO 4C7] &nbsp; </pre>
        ///
        ///   <p />
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">int Markers_TemplatesMarkersGet( HMarkers MarkersCollection);</pre>
        ///
        ///   <p />
        ///   <p />
        /// The example illustrates the ways that this function can be called from VC.Net.
        ///  <snippet dst="csharp/MFC/Managed">
        ///   Markers->TemplatesMarkersGet
        ///   </snippet>
        ///   <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.TemplatesMarkersGet
        ///   </snippet>
        /// <termdeflopage begin="">
        /// </termdeflopage>
        public IList<Marker> GetTemplateMarkers()
        {
            Collection collection = new Collection();

            // A failed call throws before any wrapping is done.
            if (Module1.Markers_TemplatesMarkersGet(collection.Handle) != mtCompletionCode.OK) throw MTException.CreateException();
            using (ItemList<Marker> tmp = new ItemList<Marker>(collection))
                return (IList<Marker>)tmp;
        }

        /// <summary>
        /// Reports the Vectors collection containing unidentified vectors for the specified camera or all cameras.
        /// </summary>
        /// <exception cref="MTException">As a general rule, MTException is thrown when the native unmanaged mtLib code returns an error code.</exception>
        /// <termdeflopagebegin />
        /// <pre class="syntax">
        ///   Markers_UnidentifiedVectorsGet( Camera<code>.ToCamera()</code>* Camera = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>)),  Vectors<code>.ToVectors()</code>* VectorsCollection = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>))) : Vectors<code>.ToVectors()</code>*  [ABO 5DE] &nbsp;   </pre>
        ///
        /// <pre class="syntax">
        ///   Markers_UnidentifiedVectorsGet( Camera<code>.ToCamera()</code>* Camera = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>)),  Vectors<code>.ToVectors()</code>* VectorsCollection = ABVariants.Characterize(Optional(<a href="mtlib___Cluster_">NULL</a>))) : Vectors<code>.ToVectors()</code>*  [ABO 5DB] &nbsp;   </pre>
        ///
        ///   <p />
        ///   <b>Call from: C++</b>
        ///   <pre class="module">Markers_UnidentifiedVectorsGet( HCamera Camera, HVectors VectorsCollection);</pre>
        ///
        ///   <p />
        ///   <p />
        /// The example illustrates the ways that this function can be called from VC.Net.
        ///  <snippet dst="vb/Windows Forms/Form">
        ///   Camera.Markers.UnidentifiedVectorsGet
        ///   </snippet>
        /// <termdeflopage begin="">
        /// </termdeflopage>
        public IList<Vector> GetUnidentifiedVectors(Camera camera)
        {
            // The collection is where the native call places the unidentified vectors.
            Collection collection = new Collection();
            if (camera != null)
            {
                if (Module1.Markers_UnidentifiedVectorsGet(camera.Handle, collection.Handle) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }
            else
            {
                // Handle 0 requests unidentified vectors from all cameras.
                if (Module1.Markers_UnidentifiedVectorsGet(0, collection.Handle) != mtCompletionCode.OK)
                    throw MTException.CreateException();
            }

            // The ItemList is disposed when the using block ends, yet it is returned as the list,
            // so the caller receives an object already disposed.
            using (ItemList<Vector> tmp = new ItemList<Vector>(collection))
                return (IList<Vector>)tmp;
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
                if (Module1.Markers_LoadTemplates((sbyte*)tmpDirPath) != mtCompletionCode.OK)
                    throw MTException.CreateException();
        }
        //int Markers_LoadTemplates

        internal Markers()
        {
        }

        void IList<Marker>.Insert(int index, Marker item)
        {
            // Position is decided by the native side, so inserting at a chosen index is not
            // possible.
            throw new NotSupportedException("Insertion is not supported.");
        }

        void IList<Marker>.RemoveAt(int index)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Marker>.Contains(Marker item)
        {
            // This is a linear scan using handle equality, and it costs time proportional to
            // Count.
            return IndexOf(item) >= 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ICollection<Marker>.Remove(Marker item)
        {
            throw new NotSupportedException("Removal is not supported.");
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        ~Markers()
        {
            // Clearing templates here runs on the finalizer thread.
            Dispose(false);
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

        private partial class Enumerator : MTEnumerator<Marker>
        {
            /// <summary>
            /// The position count is set in the base constructor, before the collection is
            /// attached.
            /// </summary>
            public Enumerator(Markers markers, int count)
                : base(count)
            {
                // If the assignment below throws, the finally block disposes the partly built
                // base. After a successful assignment the flag becomes false, so nothing is
                // disposed.
                bool call_dispose = true;
                try
                {
                    coll = markers;
                    call_dispose = false;
                }
                finally
                {
                    if (call_dispose)
                        base.Dispose(true);
                }
            }
            protected override Marker GetAtIndex(int index)
            {
                // Each step reads through the collection's indexer and returns the native template
                // found at that position at that moment.
                return coll[index];
            }
        }
    }
}
