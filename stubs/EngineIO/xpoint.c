/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): XPoint,
   an index and a position on each of the three sensors (XPStructGet fills three XPointType
   structs, { double X, Y } in pixels, left, right, middle; the stand-in sets no positions, so
   they read 0), and the XPoints settings.
   No vision: XPoints_ProcessFrame and the background-thread call detect nothing, so the counts
   are 0 and the detected XPoints list stays empty. */
#include <limits.h>
#include <stdlib.h>
#include "marker.h"

static int sensitivity, misalignment, over_exposure;
static bool background, mutex, auto_exposure, invalidate, jitter_on;

static handle_t xpoint_new_as(const xpoint *x)
{
    xpoint *c = malloc(sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = *x;
    handle_t h = h_new(K_XPOINT, c, free);
    if (!h) free(c);
    return h;
}

EXPORT handle_t XPoint_New(void) { return xpoint_new_as(&(xpoint){ 0 }); }

EXPORT handle_t XPoint_NewAs(handle_t h)
{
    xpoint *x = h_get(h, K_XPOINT);
    if (!x) { fail(InvalidHandle, "not an XPoint handle: %lld", (long long)h); return 0; }
    return xpoint_new_as(x);
}

EXPORT int XPoint_Free(handle_t h) { return h_free(h, K_XPOINT); }

EXPORT int XPoint_IndexSet(handle_t h, int index)
{
    GET(xpoint, x, h, K_XPOINT, "XPoint");
    x->index = index;
    return OK;
}

EXPORT int XPoint_XPStructGet(handle_t h, xpoint_type *left, xpoint_type *right, xpoint_type *middle)
{
    GET(xpoint, x, h, K_XPOINT, "XPoint");
    if (!left || !right || !middle) return fail(NullPointer, "null XPointType pointer");
    *left = x->xp[0];
    *right = x->xp[1];
    *middle = x->xp[2];
    return OK;
}

EXPORT int XPoints_ProcessFrame(handle_t cam) { CAMERA_OK(cam); return OK; }

EXPORT int XPoints_GetIdentifiedXPointsFromBackgroundThread(handle_t cam)
{
    CAMERA_OK(cam);
    return background ? OK : fail(DataNotAvailable, "background processing is off");
}

EXPORT int XPoints_Counter(handle_t cam)
{
    if (cam && !h_get(cam, K_CAMERA)) fail(InvalidHandle, "not a camera handle: %lld", (long long)cam);
    return 0;
}

EXPORT int XPoints_DetectedXPointsGet(handle_t cam, handle_t coll)
{
    CAMERA_OK(cam);
    COLL(c, coll);
    (void)c;
    return OK;
}

/* One Boundary per detected XPoint: none to write. */
EXPORT int XPoints_XPointsBoundariesGet(handle_t cam, void *boundaries)
{
    CAMERA_OK(cam);
    (void)boundaries;
    return OK;
}

EXPORT int XPoints_ClearXPoints(void) { return OK; }

SET_NUM(XPoints_SensitivitySet, int, sensitivity, 0, INT_MAX)
SET_NUM(XPoints_MisalignmentSensitivitySet, int, misalignment, 0, INT_MAX)
SET_NUM(XPoints_OverExposureControlInterleaveSet, int, over_exposure, 0, INT_MAX)
SET_BOOL(XPoints_BackGroundProcessSet, background)
SET_BOOL(XPoints_BackgroundProcessingMutexSet, mutex)
SET_BOOL(XPoints_AutoAdjustCameraExposureSet, auto_exposure)
SET_BOOL(XPoints_InvalidateUnidentifiedFacetsXPointsSet, invalidate)
EXPORT void XPoints_JitterFilterEnabledSet(bool on) { jitter_on = on; }
EXPORT bool XPoints_JitterFilterEnabled(void) { return jitter_on; }
