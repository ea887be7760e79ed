/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): shared
   conventions of its parts. Every export is cdecl and returns 0 (CompletionCodes.OK) or a
   CompletionCodes value; a failure also leaves its code and text for MTLastError and
   MTLastErrorString. Handles are small positive integers, 0 = none. Bools are one byte. */
#ifndef ENGINEIO_H
#define ENGINEIO_H
#include <stdint.h>
#include <stdbool.h>

#define EXPORT __attribute__((visibility("default")))

typedef int64_t handle_t;

/* The values of the C# enum CompletionCodes, in its order. */
enum {
    OK, InvalidHandle, ReentrantAccess, InternalMTError, NullPointer, OutOfMemory,
    ParameterOutOfRange, StringParamTooLong, OutBufferTooSmall, CameraNotInitialized,
    CameraAlreadyInitialized, CameraInitializationFailed, CompatibilityError, DataNotAvailable,
    UnrecognizedCameraModel, PathNotSet, CannotAccessDirectory, WriteToFileFailed, InvalidIndex,
    InvalidSideI, InvalidDivisor, EmptyCollection, InsufficientSamples,
    InsufficientSamplesWithinTolerance, OddNumberOfSamples, LessThan2Vectors,
    MoreThanMaxVectorsPerFacet, ErrorExceedsTolerance, InsufficientAngleBetweenVectors,
    FirstVectorShorterThanSecond, VectorLengthsTooSimilar, NullTemplateVector, TemplateNotSet,
    CorruptTemplateFile, MaxMarkerTemplatesExceeded, DifferentFacetsGeometryTooSimilar,
    NoncompliantFacetDefinition, CollectionContainsNonVectorHandles, EmptyBuffer,
    DimensionsDoNotMatch, OpenFileFailed, ReadFileFailed, WriteFileFailed,
    CannotOpenCalibrationFile, NotACalibrationFile, CalibrationFileCorrupt,
    CalibrationFileDoesNotMatchCamera, CalibrationFileNotLoaded, IncorrectFileVersion,
    LocationOutOfMeasurementBounds, CannotTriangulate, UnknownXform, CameraNotFound,
    FeatureDataUnavailable, FeatureDataCorrupt, XYZOutOfFOV, GrabFrameError, HdrIsNotEnabled,
    FeatureNotSupported, HDRFrameCycleNotSupported, NonUniformLightOnCoolCard,
    BackgroundProcessMutexError, MethodIsObsolete, InvalidVectors, MismatchedVectors
};

/* Kinds of objects in the handle table. */
enum { K_COLLECTION = 1, K_XFORM, K_VECTOR, K_PERSISTENCE, K_FACET, K_MARKER, K_CLOUD,
       K_XPOINT, K_CAMERA };

/* Remembers code and text as the last error and returns code. */
int fail(int code, const char *fmt, ...);

/* The handle table; safe to call from any thread (the .NET finalizer frees from its own). */
handle_t h_new(int kind, void *obj, void (*destroy)(void *));
void *h_get(handle_t h, int kind);          /* NULL when h is not a live handle of that kind */
int h_free(handle_t h, int kind);           /* OK or InvalidHandle */

/* Collections (collection.c), for the other parts. */
typedef struct { int64_t i; double d; } citem;
typedef struct { citem *items; int count, cap; } collection;
int coll_add(collection *c, int64_t i, double d);
#define COLL(var, h) collection *var = h_get(h, K_COLLECTION); \
    if (!var) return fail(InvalidHandle, "not a collection handle: %lld", (long long)(h))


/* Transforms (xform3d.c): a rotation matrix and a shift; a point p maps to rot * p + shift. */
typedef struct { double rot[3][3]; double shift[3]; double unit_scale; double time_secs; } xform3d;
void xf_identity(xform3d *x);
void xf_apply(const xform3d *x, const double p[3], double out[3]);
void xf_concat(const xform3d *first, const xform3d *then, xform3d *out);   /* first, then then */
void xf_inverse(const xform3d *x, xform3d *out);
handle_t xf_new_handle(const xform3d *x);       /* a new Xform3D handle holding a copy of x */
int xf_store(const xform3d *x, handle_t p, const char *section);   /* under the keys R11..R33, */
int xf_restore(xform3d *x, handle_t p, const char *section);       /* ShiftX/Y/Z, UnitScale */
#define XFORM(var, h) xform3d *var = h_get(h, K_XFORM); \
    if (!var) return fail(InvalidHandle, "not an Xform3D handle: %lld", (long long)(h))

/* Vectors (vector.c): two 3D end points, end[0] the start, end[1] the end. */
typedef struct { double end[2][3]; } vector3;
double vec_length(const vector3 *v);
handle_t vec_new_handle(const vector3 *v);      /* a new Vector handle holding a copy of v */
#define VECTOR(var, h) vector3 *var = h_get(h, K_VECTOR); \
    if (!var) return fail(InvalidHandle, "not a Vector handle: %lld", (long long)(h))

/* Persistence (persistence.c): an INI-style file of [section] and name=value lines; every save
   writes the file through at once. PathNotSet before a path is given. */
int pers_save(handle_t p, const char *section, const char *name, const char *value);
int pers_load(handle_t p, const char *section, const char *name, char *out, int outlen);
int pers_save_double(handle_t p, const char *section, const char *name, double value);
int pers_load_double(handle_t p, const char *section, const char *name, double *value);
bool pers_has_section(handle_t p, const char *section);

#endif
