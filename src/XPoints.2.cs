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
	unsafe public class XPoints: IList<XPoint>, IDisposable
	{
		/// <summary>
		/// Passes 0 as the camera handle, the same value the camera methods send for a null camera,
		/// so this counts through the native counter without naming a camera.
		/// </summary>
		public virtual int Count {get{return(Module1.XPoints_Counter(0L));}}
		public virtual bool IsReadOnly {[return: MarshalAs(UnmanagedType.U1)]get {return(false);}}
		
		[IndexerName("Item")] public virtual XPoint this[int index]
		{get
		{
			throw new NotSupportedException("Getting a template xpoint is not supported.");
		}
		}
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
		public virtual void Add(XPoint item)
		{
		}
		void IList<XPoint>.Insert(int index, XPoint item)
		{
			throw new NotSupportedException("Insertion is not supported.");
		}
		public virtual void Clear()
		{
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<XPoint>.Contains(XPoint item)
		{
			return(IndexOf(item) >= 0);
		}
		public virtual int IndexOf(XPoint item)
		{
			int i;
			// Count is read once, so changes to the native count during the loop are not seen.
			int count = Count;
			for(i=0; i<count; i++)
			{
				XPoint p = this[i];
				// Points are matched by native Handle, not by reference, and a null entry matches
				// only a null item.
				if((object)p == null ? (object)item == null : ((object)item != null && p.Handle == item.Handle))
					return(0);
			}
			
			return(-1);
		}
		
		public virtual void CopyTo(XPoint[] array, int index)
		{
			int i;
			int count = Count;
			for(i=0; i<count; i++)
			{
				XPoint p = this[i];
				// Writes Count elements from array[index] on, so the array needs room for index +
				// Count entries, or an IndexOutOfRangeException is thrown part way.
				array[i+index] = p;
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<XPoint>.Remove(XPoint item)
		{
			throw new NotSupportedException("Removal is not supported.");
		}
		void IList<XPoint>.RemoveAt(int index)
		{
			throw new NotSupportedException("Removal is not supported.");
		}
		
		private class Enumerator: MTEnumerator<XPoint>
		{
			public Enumerator(XPoints xpoints, int count):
			    base(count)
			{
				// If the assignment throws, the base state already built for count is released
				// before the exception is rethrown.
				try {coll = xpoints;}
				catch {Dispose(true); throw;}
			}
			
			protected override XPoint GetAtIndex(int index)
			{
				return(coll[index]);
			}
		}
		
		public virtual IEnumerator<XPoint> GetEnumerator()
		{
			// Count is read once here, so the enumerator walks that snapshot even if the native
			// count changes during enumeration.
			return(new Enumerator(this, Count));
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return(GetEnumerator());
		}
		
		/// <summary>
		/// Returns the number of xpoints for the given camera.
		/// </summary>
		/// <param name="camera">[in] camera</param>
		/// <returns>Returns number of xpoints.</returns>
		public int CountXPoints(Camera camera)
		{
			// The camera is dereferenced directly, so a null camera throws NullReferenceException
			// here instead of being sent as handle 0.
			return Module1.XPoints_Counter(camera.Handle);
		}
		/// <summary>
		/// Gets the detected xpoints
		/// </summary>
		/// <param name="camera">[in] camera</param>
		public IList<XPoint> GetdetectedXPoints(Camera camera)
		{
			Collection collection = new Collection();
			// A null camera is sent as handle 0 instead of being rejected; any status other than
			// OK_STATUS becomes an MTException.
			if(camera != null) 
			{if(Module1.XPoints_DetectedXPointsGet(camera.Handle, collection.Handle) != _STATUS.OK) throw MTException.CreateException();}
			else if(Module1.XPoints_DetectedXPointsGet(0L, collection.Handle) != _STATUS.OK) throw MTException.CreateException();
			using(XPointArrayWrapper wrapper = new XPointArrayWrapper(collection))
			{
			    return(wrapper);
			}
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
			if(Module1.XPoints_OverExposureControlInterleaveSet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}
		}
		/// <summary>
		/// Sets the detection sensitivity.
		/// </summary>
		public int Sensitivity {set
		{
			if(Module1.XPoints_SensitivitySet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}
		}
		/// <summary>
		/// Sets the misalignment sensitivity.
		/// </summary>
		public int MisalignmentSensitivity {set
		{
			if(Module1.XPoints_MisalignmentSensitivitySet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}
		}
		/// <summary>
		/// Determines if the driver automatically adjusts the camera exposure
		/// </summary>
		public bool AutoAdjustCameraExposure {[param: MarshalAs(UnmanagedType.U1)]set
		{
			if(Module1.XPoints_AutoAdjustCameraExposureSet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}
		}

		/// <summary>
		/// Sets whether xpoints that belong to unidentified facets are invalidated
		/// </summary>
		public bool InvalidateUnidentifiedFacetsXPoints{[param: MarshalAs(UnmanagedType.U1)]set{
			if(Module1.XPoints_InvalidateUnidentifiedFacetsXPointsSet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}}

		/// <summary>
		/// Enable or disable the background process
		/// </summary>
		public bool BackGroundProcess{[param: MarshalAs(UnmanagedType.U1)]set{
			if(Module1.XPoints_BackGroundProcessSet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}}
		
		/// <summary>
		/// Enable or disable the mutex used for background processing
		/// </summary>
		public bool BackgroundProcessingMutex{[param: MarshalAs(UnmanagedType.U1)]set{
			if(Module1.XPoints_BackgroundProcessingMutexSet(value) != _STATUS.OK)
				throw MTException.CreateException();
		}}
		
		/// <summary>
		/// Gets boundaries of the xpoints.
		/// </summary>
		/// <param name="camera">[in] Camera</param>
		/// <param name="boundary">[out]</param>
		public void XPointsBoundariesGet(Camera camera, Boundary* boundary)
		{
			// Camera must not be null. The native call writes through boundary, so the caller must
			// supply valid Boundary storage that stays pinned for the call.
			if(Module1.XPoints_XPointsBoundariesGet(camera.Handle, boundary) != _STATUS.OK) 
				throw MTException.CreateException();
		}
		
		/// <summary>
		/// Processes the current frame of the camera
		/// </summary>
		/// <param name="camera">[in] camera</param>
		public void ProcessFrame(Camera camera)
		{
			// A null camera is forwarded as handle 0, as in GetdetectedXPoints.
			if(camera != null) 
			{if(Module1.XPoints_ProcessFrame(camera.Handle) != _STATUS.OK) 
			{throw MTException.CreateException();}}
			else if(Module1.XPoints_ProcessFrame(0L) != _STATUS.OK) 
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
			{if(Module1.XPoints_GetIdentifiedXPointsFromBackgroundThread(camera.Handle) != _STATUS.OK) 
			    throw MTException.CreateException();}
			else if(Module1.XPoints_GetIdentifiedXPointsFromBackgroundThread(0L) != _STATUS.OK) 
			    throw MTException.CreateException();
		}

		/// <summary>
		/// Internal constructor, so only code in this assembly can create the collection.
		/// </summary>
		internal XPoints()
		{
		}

		/// <summary>
		/// Disposing and finalizing both clear the native xpoint store, so any instance going away
		/// drops the detected points for every user of the driver.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if(disposing)
				ClearOnDispose();
			else
				ClearOnFinalize();
		}
		
		public void Dispose()
		{
			Dispose(true);
			// Both Dispose paths call XPoints_ClearXPoints, so suppressing finalization keeps the
			// clear from running a second time from the finalizer.
			GC.SuppressFinalize(this);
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
