namespace MTInterfaceDotNet
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Collection used to expose the <see cref="XPoints"/> in the system.
	/// Use this type to enumerate the XPoints or to control global flags that affect the
	/// XPoints objects.
	/// </summary>
	unsafe public partial class XPoints: IList<XPoint>, IDisposable
	{
		XPoint IList<XPoint>.this[int index]
		{get
		{
			return(this[index]);
		}
		set
		{
			throw new NotSupportedException("Setting a template xpoint is not supported.");
		}
		}
		private partial class Enumerator: MTEnumerator<XPoint>
		{
			protected override XPoint GetAtIndex(int index)
			{
				return(coll[index]);
			}
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return(GetEnumerator());
		}
		
		/// <summary>
		/// Gets or sets whether the jitter filter is enabled
		/// </summary>
		public bool JitterFilterEnabled
		{
			// Unlike the other setters, neither accessor checks a native status, so a failure here
			// raises no exception. U1 marshals the bool as one byte.
			[return: MarshalAs(UnmanagedType.U1)]get{return(Module1.XPoints_JitterFilterEnabled());}
			[param: MarshalAs(UnmanagedType.U1)]set{Module1.XPoints_JitterFilterEnabledSet(value);}
		}
		/// <summary>
		/// Sets the over exposure control interleave
		/// </summary>
		public int OverExposureControlInterleave {set
		{
			// A non-OK status from the native setter is raised as an MTException. The same rule
			// holds for the other write-only setters below.
			if(Module1.XPoints_OverExposureControlInterleaveSet(value) != CompletionCodes.OK)
				throw MTException.CreateException();
		}
		}
		/// <summary>
		/// Processes the current frame of the camera
		/// </summary>
		/// <param name="camera">[in] camera</param>
		public void ProcessFrame(Camera camera)
		{
			// A null camera is forwarded as handle 0, as in GetdetectedXPoints.
			if(camera != null) 
			{if(Module1.XPoints_ProcessFrame(camera.Handle) != CompletionCodes.OK) 
			{throw MTException.CreateException();}}
			else if(Module1.XPoints_ProcessFrame(0L) != CompletionCodes.OK) 
			{throw MTException.CreateException();}
		}
		
		/// <summary>
		/// Forces the driver to get the marks from the background thread
		/// </summary>
		/// <param name="camera">[in] camera</param>
		public void GetIdentifiedXPointsFromBackgroundThread(Camera camera)
		{
			// A null camera is forwarded as handle 0; a failed status raises MTException.
			if(camera != null) 
			{if(Module1.XPoints_GetIdentifiedXPointsFromBackgroundThread(camera.Handle) != CompletionCodes.OK) 
			    throw MTException.CreateException();}
			else if(Module1.XPoints_GetIdentifiedXPointsFromBackgroundThread(0L) != CompletionCodes.OK) 
			    throw MTException.CreateException();
		}

		private void ClearOnDispose()
		{
			Module1.XPoints_ClearXPoints();
		}
		private void ClearOnFinalize()
		{
			Module1.XPoints_ClearXPoints();
		}
	}
}
