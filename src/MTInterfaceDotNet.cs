/*
 * Declares the result and warning codes and the small value types shared across this namespace: a
 * ray, a sensor position and a field-of-view margin, none of which carry behavior of their own.
 */
using System.CodeDom;
using System.Diagnostics; // in System.dll
using System.Security.Cryptography;
namespace MTInterfaceDotNet
{
	public enum HazardCodes
	 {
        /// <summary>
        /// None is the first member and so has value 0, which is also the value of a
        /// default-initialized HazardCodes; the rest count up by one in declaration order.
        /// </summary>
        None,
		mtCustomCoolnessLoaded,
        ShadowOverXP,
        CameraBelowMinimumOperatingTemperature,
        CameraAboveMaximumOperatingTemperature,
        RapidInternalTemperatureChange,
        OutsideCalibratedVolume,
        OutsideExtendedCalibratedVolume,
        CameraWarmingUp,
        DeficientMarkerTemplateForWarmupCorrection
		 }
	public enum LightType
	 {
		/// <summary>
		/// Each light source has an explicit value from 0 to 7, so reordering these lines does not
		/// change the integer a given light maps to.
		/// </summary>
		DaylightCFL_7000K = 0,
        Sunlight = 1,
        DaylightFluorescentTube_6500K = 2,
        CoolWhiteFluorescentTube_4100K = 3,
        SoftWhiteFluorescentTube_3000K = 4,
        SoftWhiteCFL_2700K = 5,
        Halogen = 6,
        Incandescent = 7
		 }
	public enum CompletionCodes
	 {
		/// <summary>
		/// OK is 0 and each later code is one more than the one above it; inserting a member
		/// anywhere but the end renumbers every code after it, so an integer stored or exchanged
		/// earlier would then name a different code.
		/// </summary>
		OK,
        InvalidHandle,
        ReentrantAccess,
        InternalMTError,
        NullPointer,
        OutOfMemory,
        ParameterOutOfRange,
        StringParamTooLong,
        OutBufferTooSmall,
        CameraNotInitialized,
        CameraAlreadyInitialized,
        CameraInitializationFailed,
        CompatibilityError,
        DataNotAvailable,
        UnrecognizedCameraModel,
        PathNotSet,
        CannotAccessDirectory,
        WriteToFileFailed,
        InvalidIndex,
        InvalidSideI,
        InvalidDivisor,
        EmptyCollection,
        InsufficientSamples,
        InsufficientSamplesWithinTolerance,
        OddNumberOfSamples,
        LessThan2Vectors,
        MoreThanMaxVectorsPerFacet,
        ErrorExceedsTolerance,
        InsufficientAngleBetweenVectors,
        FirstVectorShorterThanSecond,
        VectorLengthsTooSimilar,
        NullTemplateVector,
        TemplateNotSet,
        CorruptTemplateFile,
        MaxMarkerTemplatesExceeded,
        DifferentFacetsGeometryTooSimilar,
        NoncompliantFacetDefinition,
        CollectionContainsNonVectorHandles,
        EmptyBuffer,
        DimensionsDoNotMatch,
        OpenFileFailed,
        ReadFileFailed,
        WriteFileFailed,
        CannotOpenCalibrationFile,
        NotACalibrationFile,
        CalibrationFileCorrupt,
        CalibrationFileDoesNotMatchCamera,
        CalibrationFileNotLoaded,
        IncorrectFileVersion,
        LocationOutOfMeasurementBounds,
        CannotTriangulate,
        UnknownXform,
		CameraNotFound,
		FeatureDataUnavailable,
		FeatureDataCorrupt,
		XYZOutOfFOV,
		GrabFrameError,
		HdrIsNotEnabled,
		FeatureNotSupported,
		HDRFrameCycleNotSupported,
		NonUniformLightOnCoolCard,
		BackgroundProcessMutexError,
		MethodIsObsolete,
		InvalidVectors,
		MismatchedVectors
		 };
	/// <summary>
	/// A ray through a pixel: a point on it and its unit direction, in camera coordinates (mm).
	/// </summary>
	public struct calRay
	 {
		/// <summary>
		/// As a struct, a calRay is copied on assignment, so changing a copy's fields leaves the
		/// original unchanged.
		/// </summary>
		public double OriginX, OriginY, OriginZ;
		public double DirectionX, DirectionY, DirectionZ;
		 }
	/// <summary>
	/// An XPoint's position on one sensor, in pixels.
	/// </summary>
	public struct XPointType
	 {
		/// <summary>
		/// Double coordinates allow fractional pixel positions.
		/// </summary>
		public double X, Y;
		 }
	/// <summary>
	/// The boundary layer of a camera's field of view, in pixels from each edge.
	/// </summary>
	public struct Boundary
	 {
		/// <summary>
		/// Margins are whole pixels; a default Boundary has all four at zero.
		/// </summary>
		public int Left, Top, Right, Bottom;
		 }
}
