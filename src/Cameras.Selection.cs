using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace MTInterfaceDotNet
{
	/// A collection of all cameras selected by MTCameraSelect().
	/// Cameras grab frames individually and therefore asynchronously.
	public sealed partial class Cameras : IList<Camera>, IDisposable
	{



		/// <summary>
		/// Asks all cameras to restore their default light coolness coefficients, reading them from the specified measurement file. <b>mtCalibrationManager</b> produces such measurement files.
		/// </summary>
		/// <clcode>int Cameras_RestoreLightCoolnessCoefficients( char const * FilePath);</clcode>
		/// <param name="FilePath">Full file path name specifying the light coolness file to use.</param>
		public unsafe void LoadLightCoolnessCoefficients(string FilePath)
		{
			// The path is marshalled to a narrow character string for the native call. The using
			// block keeps that buffer alive until the call returns, then releases it.
			using (AnsiString filePath = new AnsiString(FilePath))
			{
				// Any completion code other than OK becomes an MTException.
				// CreateException is given no arguments, so it builds the exception without this
				// method's code.
				if (Module1.Cameras_RestoreLightCoolnessCoefficients(filePath) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}

		/// <summary>
		/// Initiates an image acquisition from the specified camera.
		/// </summary>
		/// <clcode>int Camera_GrabFrame();</clcode>
		/// <param name="camera">Camera object whose frame is grabbed.</param>
		/// <snippet dst="csharp/MFC/Frame_Acquisition/Grabbing">
		///  // 'camera' points to the first camera available, i.e. Cameras[index=0]
		///  System::Diagnostics::Stopwatch^ my_sw;
		///  my_sw = gcnew System::Diagnostics::Stopwatch();
		///  int my_delta = 0;
		///  my_sw->Start();
		///  while (my_delta < 5000) {
		/// 	 camera->Cameras->GrabFrame(camera);
		/// 	 my_sw->Stop();
		/// 	 my_delta = my_sw->ElapsedMilliseconds;
		/// 	 my_sw->Start();
		/// 	 updateStatusBar(my_delta);
		/// 	 pictureBox1->Invalidate();
		///   }
		///  </snippet>
		/// See also<seealso cref="!:CameraFrameBuffer">CameraFrameBuffer</seealso>
		public void GrabFrame(Camera camera)
		{
			// The camera is not null-checked here, so passing null fails on the Handle access
			// before any native call is made.
			if (Module1.Cameras_GrabFrame(camera.Handle) != CompletionCodes.OK) throw MTException.CreateException();
		}
		//int Cameras_GrabFrame

		/// <summary>
		/// Initiates a grab from all cameras.
		/// </summary>
		/// <clcode>int Cameras_GrabFrame();</clcode>
		/// <snippet dst="csharp/MFC/Frame_Acquisition/Grabbing">
		///  System::Diagnostics::Stopwatch^ my_sw;
		///  my_sw = gcnew System::Diagnostics::Stopwatch();
		///  int my_delta = 0;
		///  my_sw->Start();
		///  while (my_delta < 5000) {
		/// 	 camera->Cameras->GrabFrame();
		/// 	 my_sw->Stop();
		/// 	 my_delta = my_sw->ElapsedMilliseconds;
		/// 	 my_sw->Start();
		/// 	 updateStatusBar(my_delta);
		/// 	 pictureBox1->Invalidate();
		///   }
		///  </snippet>
		/// See also<seealso cref="!:CameraFrameBuffer">CameraFrameBuffer</seealso>
		public void GrabFrame()
		{
			// A handle of 0 asks the native side to grab from every camera. This is the
			// all-cameras overload of GrabFrame.
			if (Module1.Cameras_GrabFrame(0) != CompletionCodes.OK) throw MTException.CreateException();
		}
		//int Cameras_GrabFrame

		/// <summary>
		/// Returns the number of camera in the cameras collection. It returns zero when there are no cameras in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				// The count is read from native state on every access and never cached. It can
				// therefore change after a new camera selection or after Detach.
				return Module1.Cameras_Count();
			}
		}
		//Cameras_Count

		/// <summary>
		/// Returns true if the collection is read-only
		/// </summary>
		public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get { return true; } }

		/// <summary>
		/// Returns the collection index of the specified camera.
		/// </summary>
		public int IndexOf(Camera item)
		{
			// The managed item is not consulted; the native library maps the camera handle to its
			// position. This means IndexOf and the cameras list behind the indexer are two
			// separate sources.
			return Module1.Cameras_CameraIndex(item.Handle);
		}

		/// <summary>
		/// Copies the cameras of the collection into an array, starting at the specified index.
		/// </summary>
		public void CopyTo(Camera[] array, int index)
		{
			// Copying draws on the cameras field, not on native state. It throws the usual array
			// exceptions when the target is null or too short from index onward.
			cameras.CopyTo(array, index);
		}

		/// <summary>
		/// Returns the camera with the specified collection index.
		/// </summary>
		/// <param name="index">A zero-based index number of the selected camera, in the range [0, Cameras::Count - 1].</param>
		/// <returns>The selected camera object.</returns>
		public Camera this[int index]
		{
			get
			{
				// Range checking is left to the cameras field, so an index outside [0, Count - 1]
				// throws from that list.
				return cameras[index];
			}
		}

		/// <summary>
		/// Not supported. Throws an exception.
		/// </summary>
		Camera IList<Camera>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				// Assignment through the interface is always rejected, which is consistent with
				// IsReadOnly returning true.
				throw new NotSupportedException("This collection is read only");
			}
		}

		/// <summary>
		/// Returns an enumerator of the Cameras collection.
		/// </summary>
		public IEnumerator<Camera> GetEnumerator()
		{
			// Enumeration walks the cameras field. Calls that change the native selection do not
			// alter what an enumerator already in progress yields.
			return (cameras as IEnumerable<Camera>).GetEnumerator();
		}
		/// <summary>
		/// Returns list of serial numbers of all cameras from the specified driver (eg Firewire, Arrington, TSI).
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_SerialNumbersGet( const char * const DriverName) : SerialNumbers&nbsp;Integer[]*    [<see cref="!:abo836">ABO 836</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_SerialNumbersGet( char const * const DriverName, HCollection const SerialNumbers);</pre>
		///
		///   <p />
		///   <p />
		///  The following example illustrates how this function can be called from VC.Net.
		///  <snippet dst="csharp/MFC/Managed">
		///   Cameras->SerialNumbersGet("Pulnix", SerialNumbers);
		///   </snippet>
		/// <termdefopage begin="none">
		/// </termdefopage>
		public unsafe IList<int> GetSerialNumbers(string DriverName)
		{
			// Until the native call below fills it, the collection remains empty.
			Collection SerialNumbers = new Collection();
			// The driver name is kept alive in its narrow form only for the duration of the native
			// call. It is released before the results are read.
			using (AnsiString driverName = new AnsiString(DriverName))
			{
				// If the call fails, the exception is thrown before any serial number is read, so
				// a partly filled collection is never returned.
				if (Module1.Cameras_SerialNumbersGet(driverName, SerialNumbers.Handle) != CompletionCodes.OK)
					throw MTException.CreateException();
			}

			// The array length is fixed from the collection's count read at this point. An empty
			// result therefore gives a zero-length array rather than null.
			int[] numbers = new int[SerialNumbers.Count];
			for (int i = 0; i < SerialNumbers.Count; i++)
			{
				Item Item = SerialNumbers[i];
				// The value read from each item is narrowed to int.
				numbers[i] = (int)Item.intVal;
			}
			// Callers receive a plain int array typed as IList<int>. Attempts to add or remove
			// elements through that list throw NotSupportedException.
			return numbers;
		}
		/// <summary>
		/// Returns the camera in the cameras collection that failed to acquire the last frame, or null if no camera failed.
		/// </summary>
		public Camera FailedCamera()
		{
			// The handle is cast to int before it is compared with zero, which the native side
			// uses to mean that no camera failed.
			int handle = (int)Module1.Cameras_FailedCamera();
			// A zero handle produces null. A nonzero handle produces a new Camera wrapper, built
			// with false as its second argument.
			if (handle != 0)
				return new Camera(handle, false);
			else
				return null;
		}
		/// <summary>
		/// Reports value of the transformation the mtLib uses with the camera to know its 3D orientation with respect to the cameras 0 3D orientation.
		/// </summary>
		/// <param name="camera">Identifies the camera whose transform is being requested.</param>
		///<returns>
		/// Xform3D object the GetCamera2Camera0Xf has populated with the transformation data.
		///</returns>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_Camera2Camera0XfGet( Xform3D* Camera2Camera0Xf) : Camera&nbsp;Cameras.ToCamera()&nbsp;*    [<see cref="!:abn964">ABN 964</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">
		///   int Cameras_Camera2Camera0XfGet( HXform3D* Camera2Camera0Xf);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates one way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.GetCamera2Camera0Xf(Camera, Camera2Camera0Xf);
		///   </snippet>
		/// <termdefopage begin="b">
		/// </termdefopage>
		public Xform3D GetCamera2Camera0Xf(Camera camera)
		{
			// A new transform object is created to receive the result; no object supplied by the
			// caller is written to.
			Xform3D Camera2Camera0Xf = new Xform3D();

			// When the call does not succeed, the new transform is thrown away along with the
			// exception and never reaches the caller.
			if (Module1.Cameras_Camera2Camera0XfGet(camera.Handle, Camera2Camera0Xf.Handle) != CompletionCodes.OK)
				throw MTException.CreateException();

			// The object returned is the one the native call filled through its handle.
			return Camera2Camera0Xf;
		}
		/// <summary>
		/// Sets mtLib transformation which the mtLib uses with the camera to know its 3D orientation with respect to the cameras 0 3D orientation.
		/// </summary>
		///<param name="camera">Camera whose transform is being set.</param>
	    ///<param name="xform3D"> Value of the transform.</param>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_Camera2Camera0XfSet(Xform3D* Camera2Camera0Xf) : Camera&nbsp;Camera.Cameras.ToCamera()&nbsp;*    [<see cref="!:abn965">ABN 965</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">
		///   int Cameras_Camera2Camera0XfSet( HXform3D Camera2Camera0Xf);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates one way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.SetCamera2Camera0Xf(Camera, Camera2Camera0Xf);
		///   </snippet>
		/// <termdefopage begin="b">
		/// </termdefopage>
		public void SetCamera2Camera0Xf(Camera camera, Xform3D xform3D)
		{
			// Neither argument is null-checked. A null camera or transform fails on its Handle
			// before the native side is reached.
			if (Module1.Cameras_Camera2Camera0XfSet(camera.Handle, xform3D.Handle) != CompletionCodes.OK)
				throw MTException.CreateException();
		}

		/// <summary>
		/// Reports transformation between two cameras in the collection. Refer to the Camera2CameraXf property of the Clouds object for more info about camera to camera registration.
		/// </summary>
		/// <param name="ToCamera">Camera ending the transformation between the two.</param>
		/// <param name="FromCamera">Camera starting the transformation between the two.</param>
		///<returns>
		/// Xform3D object the function has populated with the transformation data.
		///</returns>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_Camera2CameraXfGet( Xform3D* Camera2Camera0Xf) : Camera&nbsp;ToCamera&nbsp;*  [<see cref="!:abn960">ABN 960</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">
		///   int Cameras_Camera2CameraXfGet( unsigned long ToCameraIndex, unsigned long FromCameraIndex, HXform3D* Camera2CameraXf);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates one way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Dim ToCameraXf, FromCameraXf, Camera2CameraXf
		///   ToCameraXf = 0
		///   FromCameraXf = 1
		///   Camera.Cameras.GetCamera2CameraXf (ToCameraXf, FromCameraXf), Camera2CameraXf
		///   </snippet>
		/// <termdefopage begin="b">
		/// </termdefopage>
		public Xform3D GetCamera2CameraXf(Camera ToCamera, Camera FromCamera)
		{
			// A separate result object is made for every call, so results from earlier calls are
			// never overwritten.
			Xform3D Camera2CameraXf = new Xform3D();

			// The order is to-camera first, then from-camera, following the native parameters.
			// Swapping the two arguments requests the opposite transform.
			if (Module1.Cameras_Camera2CameraXfGet(ToCamera.Handle, FromCamera.Handle, Camera2CameraXf.Handle) != CompletionCodes.OK)
				throw MTException.CreateException();

			// The result is only returned when the native call reported OK.
			return Camera2CameraXf;
		}
		/// <summary>
		/// Returns the specified camera's collection index.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_CameraIndex( Camera * Camera) : Integer&nbsp;*   [<see cref="!:abo22d">ABO 22D</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_CameraIndex( HCamera Camera);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates one way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.CameraIndex()
		///   </snippet>
		/// <termdefopage begin="c">
		/// </termdefopage>
		public int CameraIndex(Camera camera)
		{
			// IndexOf makes the same native call, so the two members always agree.
			return Module1.Cameras_CameraIndex(camera.Handle);
		}
		//int Cameras_CameraIndex

		/// <summary>
		/// Reports the index of the camera in the collection, that last acquired a frame. This is used for triggering software components, such as MarkersInspector, to react to the last picture as soon as it is acquired.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_LastI() : Integer&nbsp;*  [<see cref="!:abo836">ABO 836</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_LastI();</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates the way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   a = CamerasLastI()
		///   </snippet>
		/// <termdefopage begin="">
		/// </termdefopage>
		public int LastI
		{
			get
			{
				// No caching happens, so every read reports the native state as it is at that
				// moment.
				return Module1.Cameras_LastI();
			}
		}
		//int Cameras_LastI

		/// <summary>
		/// Sets the maximum shutter time allowed by mtLib for all cameras.
		/// </summary>
		///<value>
		///<para>Shutter exposure time in milliseconds.</para>
		///</value>
		public double ShutterMsecsLimiter
		{
			set
			{
				// Only a setter exists for this limit; it cannot be read back through this class.
				// ShutterMsecsLimiterDefault reports only the default value.
				if (Module1.Cameras_ShutterMsecsLimiterSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}
		/// <summary>
		/// Sets the gain limiter for all cameras.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_GainFLimiterSet( Double * value);</pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_GainFLimiterSet( double value);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates the way that this function can be called from VC.Net. It assumes MTCameraSelect() call has been made elsewhere in the code and has returned cameras with indexes '0' and '1'.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.GainFLimiter = 4
		///   </snippet>
		/// <termdefopage begin="2">
		/// </termdefopage>
		public double GainFLimiter
		{
			set
			{
				// The gain limiter can only be written, as no getter is provided.
				if (Module1.Cameras_GainFLimiterSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}
		/// <summary>
		/// Specifies value of the camera light sensitivity threshold for converting a frame into an HDR (high dynamic range) frame. Values greater than 255 disable HDR.
		/// </summary>
		public int HdrMinLux
		{
			set
			{
				// Values above 255 turn HDR off entirely, not just clamp it, according to the
				// documentation comment.
				if (Module1.Cameras_HdrMinLuxSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}

		/// <summary>
		/// Reports the default shutter exposure time limiter used by all cameras.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_ShutterMsecsLimiterDefault() : Double&nbsp;* [<see cref="!:abn954">ABN 954</see>] &nbsp; </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">double Cameras_ShutterMsecsLimiterDefault();</pre>
		///
		///   <p />
		///   <p />
		/// The example illustrates the ways that this function can be called from VC.Net.
		///  <snippet dst="csharp/MFC/Managed">
		///   Cameras->ShutterMsecsLimiterDefault()
		///   </snippet>
		///   <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.ShutterMsecsLimiterDefault()
		///   </snippet>
		/// <termdefopage begin="none">
		/// </termdefopage>
		public double ShutterMsecsLimiterDefault
		{
			get
			{
				// This returns the default limit, not the limit currently in force.
				return Module1.Cameras_ShutterMsecsLimiterDefault();
			}
		}

		/// <summary>
		/// Sets the camera light coolness coefficient for all cameras. It is a mechanism to specify the camera temperature dependent light output to keep cameras' light intensity constant as camera temperature changes. 
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_LightCoolnessSet( Double * value);</pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_LightCoolnessSet( double value);</pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates the way that this function can be called from VC.Net. It assumes MTCameraSelect() call has been made elsewhere in the code and has returned cameras with indexes '0' and '1'.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.LightCoolness = 2
		///   </snippet>
		/// <termdefopage begin="2">
		/// </termdefopage>
		public double LightCoolness
		{
			get
			{
				// Reading the coolness does not check a completion code; the native value is
				// returned as it comes.
				return Module1.Cameras_LightCoolness();
			}
			set
			{
				// The value is applied to all cameras together and there is no per-camera setting.
				if (Module1.Cameras_LightCoolnessSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}
		//int Cameras_LightCoolnessSet

		/// <summary>
		/// Gets or sets the light coolness of the first HDR lighting segment.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_HDRLightCoolnessSet( Double * LightCoolness,  Integer * LightingSegment);
		///   </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">   int Cameras_HDRLightCoolnessSet( double LightCoolness, long LightingSegment);
		///   </pre>
		///
		///   <p />
		///   <p />
		///  The example illustrates the way that this function can be called from VC.Net.
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.HDRLightCoolness = 2
		///   </snippet>
		/// <termdefopage begin="">
		/// </termdefopage>
		public double HDRLightCoolness
		{
			get
			{
				// The getter and the setter both use lighting segment 1, so this property covers
				// only that single segment.
				return Module1.Cameras_HDRLightCoolness(1);
			}
			set
			{
				// Keep this segment number the same as the getter's, or values written here will
				// not come back on read.
				if (Module1.Cameras_HDRLightCoolnessSet(value, 1) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}
		/// <summary>
		/// Specifies whether the acquired images are histogram equalized.
		/// </summary>
		/// <termdeffopagebegin />
		/// <pre class="syntax">
		///   Cameras_HistogramEqualizeImagesSet( Integer * value)
		///   </pre>
		///
		///   <p />
		///
		///   <p />
		///   <b>Call from: C++</b>
		///   <pre class="module">int Cameras_HistogramEqualizeImagesSet( HT_U32 value);</pre>
		///
		///   <p />
		///   <p />
		///  The examples illustrate the way that this function can be called from VC.Net.
		///  <snippet dst="csharp/MFC/Managed/ListBox_and_TrackBar_custom">
		///		this->Cameras->HistogramEqualizeImages = true;
		///  </snippet>
		/// <termdefopage begin="">
		///  <snippet dst="vb/Windows Forms/Form">
		///   Camera.Cameras.HistogramEqualizeImages = 1
		///   </snippet>
		/// </termdefopage>
		public bool HistogramEqualizeImages
		{
			// Because the bool is marshalled as a single byte, the native side receives 0 or 1.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// There is no getter, so this flag can only be set.
				if (Module1.Cameras_HistogramEqualizeImagesSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}

		/// <summary>
		/// Sets the number of processors that mtLib will use in full parallel execution mode. When the parameter value is zero, the mtLib use all available processors. When the value is non-zero, the mtLib use up to the specified number of processors.
		/// </summary>
		public int NumberOfProcessors
		{
			set
			{
				// A value of zero lets the native library use every available processor. A nonzero
				// value sets an upper limit.
				if (Module1.Cameras_NumberOfProcessorsSet(value) != CompletionCodes.OK)
					throw MTException.CreateException();
			}
		}


		void ICollection<Camera>.Add(Camera item)
		{
			// All mutating ICollection members throw, as IsReadOnly reports. The collection is
			// changed only by selecting cameras again or by calling Detach.
			throw new NotSupportedException("This collection is read only");
		}

		void IList<Camera>.Insert(int index, Camera item)
		{
			throw new NotSupportedException("This collection is read only");
		}

		void IList<Camera>.RemoveAt(int index)
		{
			throw new NotSupportedException("This collection is read only");
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<Camera>.Contains(Camera item)
		{
			// Native IndexOf is used, so any negative result is treated as not found.
			return IndexOf(item) >= 0;
		}

		void ICollection<Camera>.Clear()
		{
			throw new System.NotSupportedException("This collection is read only");
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<Camera>.Remove(Camera item)
		{
			throw new NotSupportedException("This collection is read only");
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}



	}
}
