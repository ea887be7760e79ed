/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): the
   cameras, simulated. The environment variable ENGINEIO_STUB_CAMERAS lists the serial numbers of
   the cameras there are (comma-separated, e.g. "1001,1002"; unset or empty = none).
   Camera_New of a listed serial attaches a new camera to the selection (the Cameras collection,
   in attach order, index 0 = camera 0); a second New of a serial that is attached fails with
   CameraAlreadyInitialized, an unlisted serial with CameraNotFound. Cameras_Detach empties the
   selection; Camera_Free of an attached camera does nothing (its memory goes at the Detach).
   Each camera has three sensors (side 0 = left, 1 = right, 2 = middle) of CAM_W x CAM_H 8-bit
   pixels that start black; Camera_PixelSet writes them and a grab only counts a frame. The image
   calls give DataNotAvailable before the first grab, then copy the sensors out as they are at the
   call, tightly packed (24-bit = the grey value in B, G and R; half size = every second pixel of
   every second row).
   Settings are stored and checked against the ranges below (ParameterOutOfRange); image gamma and
   histogram settings are stored only.
   Calibration file (text, one name=value a line, '#' lines and unknown names ignored):
       serial=1001        the camera's serial number (required)
       focal=100          focal length in pixels (required, > 0)
       cx=32              principal point in pixels (required)
       cy=24
       baseline=120       mm from the left to the right sensor (required); the middle one is halfway
       lx=0 ly=0 rx=0 ry=0 mx=0 my=0    principal point shifts of the left, right, middle sensor
       std=0 gap=0        values of the last update
       date=2024-01-31    date of the last update
   Camera_LoadCalibration(folder) reads "<folder>/<serial>.cal". Camera_UpdateCalibrationFile(3)
   rewrites the loaded file with the given shifts, std, gap and date (with Reset: shifts, std and
   gap back to 0, the date still given). Camera_InterpolatedRayGet gives the pinhole ray of a pixel
   (X, Y) of sensor s in the camera's frame (mm; x right, y down, z forward; left sensor at the
   origin, right at (baseline, 0, 0), middle at (baseline / 2, 0, 0)): it starts at the sensor and
   its unit direction is ((X - cx - sx) / focal, (Y - cy - sy) / focal, 1) normalised.
   All exports hold one device lock, so the .NET finalizer thread may free a camera at any time. */
#define _GNU_SOURCE
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stddef.h>
#include "engineio.h"

#define SHUTTER_MIN 0.01    /* msecs */
#define SHUTTER_MAX 100.0
#define SHUTTER_LIMITER_DEFAULT 30.0
#define GAIN_MIN 1.0
#define GAIN_MAX 16.0
#define EXPOSURE_MIN 0.0
#define EXPOSURE_MAX 1.0
#define TEMP_MIN 0.0        /* operating temperature, degrees C */
#define TEMP_MAX 50.0
#define NREGS 4096          /* register numbers 0..NREGS-1 */
#define MAX_SEL 64
#define CAM_W 64            /* sensor size, width a multiple of 8 */
#define CAM_H 48
#define SIDES 3
#define HDR_MAX 4

typedef struct {
    int serial;
    double focal, cx, cy, baseline, shift[SIDES][2], std, gap;
    char date[64], path[1024];
} calib;

typedef struct {
    int serial;
    bool attached, released;        /* released: Camera_Free came while attached */
    long frames;
    uint8_t img[SIDES][CAM_H][CAM_W];
    double gain, shutter, exposure, gain_lim, shutter_lim, thermal_sens, temp, temp_rate;
    double coolness, hdr_coolness[HDR_MAX], hdr_min_lux, gamma;
    double hdr_shutter[HDR_MAX], hdr_gain[HDR_MAX], hdr_exposure[HDR_MAX];
    double signal_delay, signal_duration;
    int hdr_len, hdr_index;
    bool auto_exposure, trigger, feature_capture, hdr_on, hdr_short, histogram, gamma_on, signal_on;
    uint32_t regs[NREGS];
    xform3d to_cam0;
    bool cal_loaded;
    calib cal;
} camera;

#define CAM(var, h) camera *var = h_get(h, K_CAMERA); \
    if (!var) return fail(InvalidHandle, "not a Camera handle: %lld", (long long)(h))

static pthread_mutex_t dev_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;
static void dev_unlock(pthread_mutex_t **m) { pthread_mutex_unlock(*m); }
#define LOCK pthread_mutex_t *lock_ __attribute__((cleanup(dev_unlock), unused)) = \
    (pthread_mutex_lock(&dev_lock), &dev_lock)

static handle_t sel[MAX_SEL];   /* the selection: attached cameras */
static int nsel, last_i = -1;
static handle_t failed_cam;
static double sh_limiter = SHUTTER_LIMITER_DEFAULT, gain_limiter = GAIN_MAX, coolness = 0.5;
static double hdr_coolness[HDR_MAX] = { 0.5, 0.5, 0.5, 0.5 }, gamma_value = 1.0;
static double coolness_coeffs[16];
static int hdr_min_lux, processors, ncoeffs;
static bool histogram, gamma_on;

/* With out: adds the listed serial numbers to it. Without: 1 when serial is listed. Entries that
   are not whole numbers are skipped. */
static int listed(int serial, collection *out)
{
    const char *s = getenv("ENGINEIO_STUB_CAMERAS");
    for (char *end; s && *s; s = *end ? end + 1 : end) {
        long v = strtol(s, &end, 10);
        bool number = end != s;
        end += strspn(end, " ");
        if (!number || (*end && *end != ',')) end += strcspn(end, ",");
        else if (!out && v == serial) return 1;
        else if (out && coll_add(out, v, 0.0)) return -1;
    }
    return 0;
}

static int index_of(handle_t h)
{
    for (int i = 0; i < nsel; i++) if (sel[i] == h) return i;
    return -1;
}

static void cam_destroy(void *p) { free(p); }

EXPORT int Cameras_SerialNumbersGet(const char *driver, handle_t coll)
{
    LOCK;
    COLL(c, coll);
    return listed(0, c) ? OutOfMemory : OK;
}

EXPORT handle_t Camera_New(const char *driver, int serial)
{
    LOCK;
    if (listed(serial, NULL) != 1) {
        fail(CameraNotFound, "no camera with serial number %d (ENGINEIO_STUB_CAMERAS)", serial);
        return 0;
    }
    for (int i = 0; i < nsel; i++)
        if (((camera *)h_get(sel[i], K_CAMERA))->serial == serial) {
            fail(CameraAlreadyInitialized, "camera %d is already attached", serial);
            return 0;
        }
    if (nsel == MAX_SEL) { fail(CameraInitializationFailed, "too many cameras"); return 0; }
    camera *c = malloc(sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = (camera){ .serial = serial, .gain = 1.0, .shutter = 10.0, .exposure = 0.5,
        .shutter_lim = sh_limiter, .gain_lim = gain_limiter, .thermal_sens = 1.0,
        .coolness = coolness, .hdr_len = 2, .gamma = gamma_value, .gamma_on = gamma_on,
        .histogram = histogram, .hdr_min_lux = hdr_min_lux, .temp = 25.0, .attached = true };
    memcpy(c->hdr_coolness, hdr_coolness, sizeof hdr_coolness);
    for (int i = 0; i < HDR_MAX; i++) {
        c->hdr_shutter[i] = c->shutter;
        c->hdr_gain[i] = c->gain;
        c->hdr_exposure[i] = c->exposure;
    }
    xf_identity(&c->to_cam0);
    handle_t h = h_new(K_CAMERA, c, cam_destroy);
    if (!h) { free(c); return 0; }
    sel[nsel++] = h;
    return h;
}

EXPORT int Camera_Free(handle_t h)
{
    LOCK;
    CAM(c, h);
    if (c->attached) { c->released = true; return OK; }
    if (failed_cam == h) failed_cam = 0;
    return h_free(h, K_CAMERA);
}

EXPORT void Cameras_Detach(void)
{
    LOCK;
    for (int i = 0; i < nsel; i++) {
        camera *c = h_get(sel[i], K_CAMERA);
        c->attached = false;
        if (c->released) h_free(sel[i], K_CAMERA);
    }
    nsel = 0;
    last_i = -1;
    failed_cam = 0;
}

EXPORT int Cameras_Count(void) { LOCK; return nsel; }
EXPORT int Cameras_LastI(void) { LOCK; return last_i; }
EXPORT handle_t Cameras_FailedCamera(void) { LOCK; return failed_cam; }
EXPORT int Cameras_CameraIndex(handle_t h) { LOCK; return index_of(h); }

EXPORT int Cameras_ItemGet(int index, handle_t *out)
{
    LOCK;
    if (!out) return fail(NullPointer, "null result pointer");
    if (index < 0 || index >= nsel)
        return fail(InvalidIndex, "camera index %d is outside 0..%d", index, nsel - 1);
    *out = sel[index];
    return OK;
}

static int grab(handle_t h)
{
    CAM(c, h);
    int i = index_of(h);
    if (i < 0) {
        failed_cam = h;
        return fail(CameraNotInitialized, "camera %d is not attached", c->serial);
    }
    c->frames++;
    last_i = i;
    failed_cam = 0;
    return OK;
}

EXPORT int Camera_GrabFrame(handle_t h) { LOCK; return grab(h); }

EXPORT int Cameras_GrabFrame(handle_t h)
{
    LOCK;
    if (h) return grab(h);
    if (!nsel) return fail(CameraNotInitialized, "no camera is attached");
    for (int i = 0; i < nsel; i++) grab(sel[i]);
    return OK;
}

/* Images */

EXPORT int Camera_ResolutionGet(handle_t h, int *x, int *y)
{
    LOCK;
    CAM(c, h);
    if (!x || !y) return fail(NullPointer, "null result pointer");
    *x = CAM_W;
    *y = CAM_H;
    return OK;
}

EXPORT int Camera_PixelSet(handle_t h, int side, int x, int y, short value)
{
    LOCK;
    CAM(c, h);
    if (side < 0 || side >= SIDES) return fail(InvalidSideI, "no sensor %d", side);
    if (x < 0 || x >= CAM_W || y < 0 || y >= CAM_H || value < 0 || value > 255)
        return fail(ParameterOutOfRange, "pixel (%d, %d) = %d is outside %dx%d, 0..255",
                    x, y, value, CAM_W, CAM_H);
    c->img[side][y][x] = value;
    return OK;
}

#define WITH_FRAME(var, h) CAM(var, h); \
    if (!var->frames) return fail(DataNotAvailable, "no frame grabbed yet")

/* Copies sensors 0..n-1 into bufs: bpp bytes a pixel, every step-th pixel of every step-th row. */
static int images(handle_t h, uint8_t **bufs, int n, int bpp, int step)
{
    LOCK;
    WITH_FRAME(c, h);
    for (int s = 0; s < n; s++) {
        if (!bufs[s]) return fail(NullPointer, "null image buffer");
        uint8_t *p = bufs[s];
        for (int y = 0; y < CAM_H; y += step)
            for (int x = 0; x < CAM_W; x += step, p += bpp) memset(p, c->img[s][y][x], bpp);
    }
    return OK;
}

#define IMAGES(name, bpp, step) \
    EXPORT int name(handle_t h, uint8_t *l, uint8_t *r) \
    { return images(h, (uint8_t *[]){ l, r }, 2, bpp, step); } \
    EXPORT int name##3(handle_t h, uint8_t *l, uint8_t *r, uint8_t *m) \
    { return images(h, (uint8_t *[]){ l, r, m }, 3, bpp, step); }
IMAGES(Camera_ImagesGet, 1, 1)
IMAGES(Camera_24BitImagesGet, 3, 1)
IMAGES(Camera_HalfSizeImagesGet, 1, 2)
IMAGES(Camera_24BitHalfSizeImagesGet, 3, 2)

EXPORT int Camera_PixelsGet(handle_t h, int side, int left, int top, int w, int ht, uint8_t *buf)
{
    LOCK;
    WITH_FRAME(c, h);
    if (side < 0 || side >= SIDES) return fail(InvalidSideI, "no sensor %d", side);
    if (left < 0 || top < 0 || w < 1 || ht < 1 || left + w > CAM_W || top + ht > CAM_H)
        return fail(ParameterOutOfRange, "region %d,%d %dx%d is outside %dx%d",
                    left, top, w, ht, CAM_W, CAM_H);
    if (!buf) return fail(NullPointer, "null pixel buffer");
    for (int y = 0; y < ht; y++) memcpy(buf + y * w, &c->img[side][top + y][left], w);
    return OK;
}

/* Settings */

static int in_range(double *field, double v, double lo, double hi, const char *name)
{
    if (!(v >= lo && v <= hi))
        return fail(ParameterOutOfRange, "%s %g is outside %g..%g", name, v, lo, hi);
    *field = v;
    return OK;
}

#define SET_DOUBLE(name, field, lo, hi) EXPORT int Camera_##name(handle_t h, double v) \
    { LOCK; CAM(c, h); return in_range(&c->field, v, lo, hi, #name); }
SET_DOUBLE(GainFSet, gain, GAIN_MIN, GAIN_MAX)
SET_DOUBLE(ShutterMsecsSet, shutter, SHUTTER_MIN, SHUTTER_MAX)
SET_DOUBLE(ExposureSet, exposure, EXPOSURE_MIN, EXPOSURE_MAX)
SET_DOUBLE(GainFLimiterSet, gain_lim, GAIN_MIN, GAIN_MAX)
SET_DOUBLE(ShutterMsecsLimiterSet, shutter_lim, SHUTTER_MIN, SHUTTER_MAX)
SET_DOUBLE(ThermalWarningSensitivitySet, thermal_sens, 0, HUGE_VAL)
SET_DOUBLE(LastFrameTemperatureSet, temp, -HUGE_VAL, HUGE_VAL)
SET_DOUBLE(LastFrameTemperatureRateSet, temp_rate, -HUGE_VAL, HUGE_VAL)
SET_DOUBLE(LightCoolnessSet, coolness, 0, 1)
SET_DOUBLE(HdrMinLuxSet, hdr_min_lux, 0, HUGE_VAL)
SET_DOUBLE(ImageGammaValueSet, gamma, 1e-3, HUGE_VAL)

#define SET_BOOL(name, field) EXPORT int Camera_##name(handle_t h, bool v) \
    { LOCK; CAM(c, h); c->field = v; return OK; }
SET_BOOL(TriggerModeSet, trigger)
SET_BOOL(FeatureDataCaptureEnabledSet, feature_capture)
SET_BOOL(HdrEnabledSet, hdr_on)
SET_BOOL(HdrShortCycleSet, hdr_short)
SET_BOOL(HistogramEqualizeImagesSet, histogram)
SET_BOOL(IsImageGammaCorrectionEnabledSet, gamma_on)

EXPORT int Camera_AutoExposureSet(handle_t h, int on)
{
    LOCK;
    CAM(c, h);
    if (on != 0 && on != 1) return fail(ParameterOutOfRange, "auto exposure %d is not 0 or 1", on);
    c->auto_exposure = on;
    return OK;
}

EXPORT int Camera_CameraRegisterSet(handle_t h, uint32_t reg, uint32_t value)
{
    LOCK;
    CAM(c, h);
    if (reg >= NREGS)
        return fail(ParameterOutOfRange, "register %u is outside 0..%d", reg, NREGS - 1);
    c->regs[reg] = value;
    return OK;
}

EXPORT int Camera_CameraRegisterGet(handle_t h, uint32_t reg, uint32_t *value)
{
    LOCK;
    CAM(c, h);
    if (reg >= NREGS)
        return fail(ParameterOutOfRange, "register %u is outside 0..%d", reg, NREGS - 1);
    if (!value) return fail(NullPointer, "null result pointer");
    *value = c->regs[reg];
    return OK;
}

EXPORT int Camera_TransmitSignal(handle_t h, bool on, double delay, double duration)
{
    LOCK;
    CAM(c, h);
    if (!(delay >= 0 && duration >= 0))
        return fail(ParameterOutOfRange, "signal delay %g and duration %g must not be negative",
                    delay, duration);
    c->signal_on = on;
    c->signal_delay = delay;
    c->signal_duration = duration;
    return OK;
}

/* Hazard of the last frame: the temperature outside TEMP_MIN..TEMP_MAX, or a temperature rate
   (degrees per minute) whose size times the thermal warning sensitivity exceeds 1. */
EXPORT int Camera_LastFrameThermalHazard(handle_t h)
{
    LOCK;
    camera *c = h_get(h, K_CAMERA);
    if (!c) { fail(InvalidHandle, "not a Camera handle: %lld", (long long)h); return 0; }
    if (c->temp < TEMP_MIN) return 3;       /* CameraBelowMinimumOperatingTemperature */
    if (c->temp > TEMP_MAX) return 4;       /* CameraAboveMaximumOperatingTemperature */
    if (fabs(c->temp_rate) * c->thermal_sens > 1) return 5;     /* RapidInternalTemperatureChange */
    return 0;
}

/* HDR: a cycle of 1..HDR_MAX frames, each with its own shutter, gain and exposure; light
   coolness per HDR light index 0..HDR_MAX-1. */

EXPORT int Camera_HdrCycleLengthSet(handle_t h, int n)
{
    LOCK;
    CAM(c, h);
    if (n < 1 || n > HDR_MAX)
        return fail(ParameterOutOfRange, "HDR cycle length %d is outside 1..%d", n, HDR_MAX);
    c->hdr_len = n;
    if (c->hdr_index >= n) c->hdr_index = 0;
    return OK;
}

static int cycle_index(camera *c, int i)
{
    if (i < 0 || i >= c->hdr_len)
        return fail(ParameterOutOfRange, "HDR frame index %d is outside the cycle 0..%d", i,
                    c->hdr_len - 1);
    return OK;
}

EXPORT int Camera_HdrFrameIndexInCycleSet(handle_t h, int i)
{
    LOCK;
    CAM(c, h);
    if (cycle_index(c, i)) return ParameterOutOfRange;
    c->hdr_index = i;
    return OK;
}

#define SET_CYCLED(name, field, lo, hi) EXPORT int Camera_##name(handle_t h, double v, int i) \
    { LOCK; CAM(c, h); return cycle_index(c, i) ? ParameterOutOfRange \
                                                : in_range(&c->field[i], v, lo, hi, #name); }
SET_CYCLED(HdrCycledShutterSet, hdr_shutter, SHUTTER_MIN, SHUTTER_MAX)
SET_CYCLED(HdrCycledGainSet, hdr_gain, GAIN_MIN, GAIN_MAX)
SET_CYCLED(HdrCycledExposureSet, hdr_exposure, EXPOSURE_MIN, EXPOSURE_MAX)

static int light_index(int i)
{
    if (i < 0 || i >= HDR_MAX)
        return fail(ParameterOutOfRange, "HDR light index %d is outside 0..%d", i, HDR_MAX - 1);
    return OK;
}

EXPORT int Camera_HDRLightCoolnessSet(handle_t h, double v, int i)
{
    LOCK;
    CAM(c, h);
    return light_index(i) ? ParameterOutOfRange
                          : in_range(&c->hdr_coolness[i], v, 0, 1, "light coolness");
}

/* A colour vector's direction is read as the (red, green, blue) of the light seen on a white
   card; its coolness is blue / (red + blue). The colour profile (>= 0) is not used. */
static int coolness_from(handle_t vh, int profile, double *out)
{
    VECTOR(v, vh);
    double r = v->end[1][0] - v->end[0][0], b = v->end[1][2] - v->end[0][2];
    if (profile < 0) return fail(ParameterOutOfRange, "colour profile %d is negative", profile);
    if (!(r >= 0 && b >= 0 && r + b > 0))
        return fail(InvalidVectors, "the colour vector has no positive red and blue");
    *out = b / (r + b);
    return OK;
}

EXPORT int Camera_LightCoolnessAdjustFromColorVector(handle_t h, handle_t vh, int profile)
{
    LOCK;
    CAM(c, h);
    return coolness_from(vh, profile, &c->coolness);
}

EXPORT int Camera_HDRLightCoolnessAdjustFromColorVector(handle_t h, handle_t vh, int profile, int i)
{
    LOCK;
    CAM(c, h);
    return light_index(i) ? ParameterOutOfRange : coolness_from(vh, profile, &c->hdr_coolness[i]);
}

/* Settings of all cameras: remembered for new cameras and applied to the attached ones. */

#define EACH_CAMERA(stmt) for (int i_ = 0; i_ < nsel; i_++) \
    { camera *c = h_get(sel[i_], K_CAMERA); stmt; }

EXPORT int Cameras_ShutterMsecsLimiterSet(double v)
{
    LOCK;
    if (in_range(&sh_limiter, v, SHUTTER_MIN, SHUTTER_MAX, "shutter limiter"))
        return ParameterOutOfRange;
    EACH_CAMERA(c->shutter_lim = v);
    return OK;
}

EXPORT int Cameras_GainFLimiterSet(double v)
{
    LOCK;
    if (in_range(&gain_limiter, v, GAIN_MIN, GAIN_MAX, "gain limiter")) return ParameterOutOfRange;
    EACH_CAMERA(c->gain_lim = v);
    return OK;
}

EXPORT double Cameras_ShutterMsecsLimiterDefault(void) { return SHUTTER_LIMITER_DEFAULT; }

EXPORT int Cameras_HdrMinLuxSet(int v)
{
    LOCK;
    if (v < 0) return fail(ParameterOutOfRange, "HDR minimum lux %d is negative", v);
    hdr_min_lux = v;
    EACH_CAMERA(c->hdr_min_lux = v);
    return OK;
}

EXPORT int Cameras_LightCoolnessSet(double v)
{
    LOCK;
    if (in_range(&coolness, v, 0, 1, "light coolness")) return ParameterOutOfRange;
    EACH_CAMERA(c->coolness = v);
    return OK;
}

EXPORT double Cameras_LightCoolness(void) { LOCK; return coolness; }

EXPORT int Cameras_HDRLightCoolnessSet(double v, int i)
{
    LOCK;
    if (light_index(i) || in_range(&hdr_coolness[i], v, 0, 1, "light coolness"))
        return ParameterOutOfRange;
    EACH_CAMERA(c->hdr_coolness[i] = v);
    return OK;
}

EXPORT double Cameras_HDRLightCoolness(int i)
{
    LOCK;
    return light_index(i) ? 0.0 : hdr_coolness[i];
}

EXPORT int Cameras_HistogramEqualizeImagesSet(bool on)
{
    LOCK;
    histogram = on;
    EACH_CAMERA(c->histogram = on);
    return OK;
}

EXPORT int Cameras_IsImageGammaCorrectionEnabledSet(bool on)
{
    LOCK;
    gamma_on = on;
    EACH_CAMERA(c->gamma_on = on);
    return OK;
}

EXPORT int Cameras_ImageGammaValueSet(double v)
{
    LOCK;
    if (in_range(&gamma_value, v, 1e-3, HUGE_VAL, "image gamma")) return ParameterOutOfRange;
    EACH_CAMERA(c->gamma = v);
    return OK;
}

EXPORT int Cameras_NumberOfProcessorsSet(int n)
{
    LOCK;
    if (n < 0) return fail(ParameterOutOfRange, "number of processors %d is negative", n);
    processors = n;     /* 0 = all */
    return OK;
}

/* Light coolness coefficients file: numbers separated by white space or commas; the first 16
   are kept. */
EXPORT int Cameras_RestoreLightCoolnessCoefficients(const char *path)
{
    LOCK;
    if (!path) return fail(NullPointer, "null path");
    FILE *f = fopen(path, "r");
    if (!f) return fail(OpenFileFailed, "cannot open %s", path);
    double v[16];
    int n = 0, r;
    while (n < 16 && (r = fscanf(f, " %lf ,", &v[n])) == 1) n++;
    r = n == 0 || (n < 16 && !feof(f));
    fclose(f);
    if (r) return fail(ReadFileFailed, "%s does not hold only numbers", path);
    memcpy(coolness_coeffs, v, n * sizeof v[0]);
    ncoeffs = n;
    return OK;
}

/* Camera-to-camera registration: each camera keeps its transform to camera 0 (identity first). */

EXPORT int Cameras_Camera2Camera0XfSet(handle_t h, handle_t xh)
{
    LOCK;
    CAM(c, h);
    XFORM(x, xh);
    c->to_cam0 = *x;
    return OK;
}

EXPORT int Cameras_Camera2Camera0XfGet(handle_t h, handle_t xh)
{
    LOCK;
    CAM(c, h);
    XFORM(x, xh);
    *x = c->to_cam0;
    return OK;
}

EXPORT int Cameras_Camera2CameraXfGet(handle_t to, handle_t from, handle_t xh)
{
    LOCK;
    CAM(t, to);
    CAM(f, from);
    XFORM(x, xh);
    xform3d inv;
    xf_inverse(&t->to_cam0, &inv);
    xf_concat(&f->to_cam0, &inv, x);
    return OK;
}

/* Calibration (format in the top comment) */

static const struct { const char *name; size_t off; } cal_keys[] = {
    { "focal", offsetof(calib, focal) }, { "cx", offsetof(calib, cx) },
    { "cy", offsetof(calib, cy) }, { "baseline", offsetof(calib, baseline) },
    { "lx", offsetof(calib, shift[0][0]) }, { "ly", offsetof(calib, shift[0][1]) },
    { "rx", offsetof(calib, shift[1][0]) }, { "ry", offsetof(calib, shift[1][1]) },
    { "mx", offsetof(calib, shift[2][0]) }, { "my", offsetof(calib, shift[2][1]) },
    { "std", offsetof(calib, std) }, { "gap", offsetof(calib, gap) } };
#define NKEYS (int)(sizeof cal_keys / sizeof cal_keys[0])
#define KEY(cal, k) (*(double *)((char *)(cal) + cal_keys[k].off))

static int cal_read(const char *path, calib *cal)
{
    if (!path) return fail(NullPointer, "null path");
    if (strlen(path) >= sizeof cal->path)
        return fail(StringParamTooLong, "path too long: %s", path);
    FILE *f = fopen(path, "r");
    if (!f) return fail(CannotOpenCalibrationFile, "cannot open calibration file %s", path);
    *cal = (calib){ .serial = -1 };
    strcpy(cal->path, path);
    char line[256], *eq, *end;
    int seen = 0, bad = 0;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '#' || !(eq = strchr(line, '='))) continue;
        *eq++ = 0;
        if (!strcmp(line, "serial")) {
            cal->serial = strtol(eq, &end, 10);
            bad |= end == eq || *end;
        }
        else if (!strcmp(line, "date")) snprintf(cal->date, sizeof cal->date, "%s", eq);
        else for (int k = 0; k < NKEYS; k++)
            if (!strcmp(line, cal_keys[k].name)) {
                KEY(cal, k) = strtod(eq, &end);
                bad |= end == eq || *end;
                seen |= 1 << k;
            }
    }
    fclose(f);
    if (cal->serial < 0) return fail(NotACalibrationFile, "%s has no serial= line", path);
    if (bad || (seen & 15) != 15 || !(cal->focal > 0))
        return fail(CalibrationFileCorrupt, "%s needs the numbers focal > 0, cx, cy, baseline",
                    path);
    return OK;
}

static int cal_load(camera *c, const char *path, bool ignore_serial)
{
    calib cal;
    int r = cal_read(path, &cal);
    if (r) return r;
    if (!ignore_serial && cal.serial != c->serial)
        return fail(CalibrationFileDoesNotMatchCamera, "%s is for camera %d, not %d", path,
                    cal.serial, c->serial);
    c->cal = cal;
    c->cal_loaded = true;
    return OK;
}

EXPORT int Camera_LoadCalibrationFile(handle_t h, const char *path, bool ignore_serial)
{
    LOCK;
    CAM(c, h);
    return cal_load(c, path, ignore_serial);
}

EXPORT int Camera_LoadCalibration(handle_t h, const char *folder)
{
    LOCK;
    CAM(c, h);
    char path[1100];
    snprintf(path, sizeof path, "%s/%d.cal", folder && *folder ? folder : ".", c->serial);
    return cal_load(c, path, false);
}

static int cal_update(handle_t h, const double shift[SIDES][2], int sides, double std, double gap,
                      const char *date, bool reset)
{
    LOCK;
    CAM(c, h);
    calib *cal = &c->cal;
    if (!c->cal_loaded) return fail(CalibrationFileNotLoaded, "no calibration file loaded");
    if (!date) return fail(NullPointer, "null date");
    if (strlen(date) >= sizeof cal->date)
        return fail(StringParamTooLong, "date too long: %s", date);
    for (int s = 0; s < sides; s++)
        for (int k = 0; k < 2; k++) cal->shift[s][k] = reset ? 0 : shift[s][k];
    cal->std = reset ? 0 : std;
    cal->gap = reset ? 0 : gap;
    strcpy(cal->date, date);
    FILE *f = fopen(cal->path, "w");
    if (!f) return fail(WriteFileFailed, "cannot write %s", cal->path);
    fprintf(f, "serial=%d\n", cal->serial);
    for (int k = 0; k < NKEYS; k++) fprintf(f, "%s=%.17g\n", cal_keys[k].name, KEY(cal, k));
    fprintf(f, "date=%s\n", cal->date);
    return fclose(f) ? fail(WriteFileFailed, "cannot write %s", cal->path) : OK;
}

EXPORT int Camera_UpdateCalibrationFile(handle_t h, double lx, double ly, double rx, double ry,
                                        double std, double gap, const char *date, bool reset)
{
    return cal_update(h, (double[SIDES][2]){ { lx, ly }, { rx, ry } }, 2, std, gap, date, reset);
}

EXPORT int Camera_UpdateCalibrationFile3(handle_t h, double lx, double ly, double rx, double ry,
                                         double mx, double my, double std, double gap,
                                         const char *date, bool reset)
{
    return cal_update(h, (double[SIDES][2]){ { lx, ly }, { rx, ry }, { mx, my } }, 3, std, gap,
                      date, reset);
}

/* The C# calRay: a start point and a unit direction. */
typedef struct { double origin[3]; double direction[3]; } cal_ray;

EXPORT int Camera_InterpolatedRayGet(handle_t h, double x, double y, short side, cal_ray *ray)
{
    LOCK;
    CAM(c, h);
    calib *cal = &c->cal;
    if (!c->cal_loaded) return fail(CalibrationFileNotLoaded, "no calibration file loaded");
    if (side < 0 || side >= SIDES) return fail(InvalidSideI, "no sensor %d", side);
    if (!ray) return fail(NullPointer, "null result pointer");
    double d[3] = { (x - cal->cx - cal->shift[side][0]) / cal->focal,
                    (y - cal->cy - cal->shift[side][1]) / cal->focal, 1 };
    double n = sqrt(d[0] * d[0] + d[1] * d[1] + 1);
    *ray = (cal_ray){ { side == 0 ? 0 : side == 1 ? cal->baseline : cal->baseline / 2, 0, 0 },
                      { d[0] / n, d[1] / n, d[2] / n } };
    return OK;
}
