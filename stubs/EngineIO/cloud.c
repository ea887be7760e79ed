/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): Cloud
   templates (a set of XPoints, kept by copy), the Clouds template list and its settings.
   - RemoveTemplateXPoint removes the template XPoint with the given XPoint's index.
   - ValidateTemplate: InsufficientSamples under 3 XPoints.
   - Store/Restore under a section prefix P: [PCloud] Name, IsCloudRegistering, XPointsCount,
     XPoint<i>Index (i from 1); [PTooltip2CloudXf] as Xform3D_Store keeps it.
   - Clouds_LoadTemplates(folder) replaces the template list with the clouds stored in the
     folder's files (in name order), one cloud per file stored with the empty prefix; files
     without a [Cloud] section are passed over. TemplateItemGet indexes run from 0.
   - No vision: Clouds_ProcessFrame identifies nothing, so the identified clouds and a cloud's
     identified XPoints stay empty lists. */
#include <float.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "marker.h"

#define MAX_XPOINTS 64
typedef struct {
    char name[256];
    int n;
    xpoint xp[MAX_XPOINTS];
    xform3d tooltip;
    bool registering;
    double jitter;
    handle_t reference;
} cloud;
#define CLOUD(var, h) GET(cloud, var, h, K_CLOUD, "Cloud")

static tlist templates = { .lock = PTHREAD_MUTEX_INITIALIZER, .kind = K_CLOUD };
static double tolerance = 15, jitter = 0.5;
static int history = 1;
static bool auto_cam2cam, jitter_on;

static handle_t cloud_new_as(const cloud *c)
{
    cloud *n = malloc(sizeof *n);
    if (!n) { fail(OutOfMemory, "out of memory"); return 0; }
    *n = *c;
    handle_t h = h_new(K_CLOUD, n, free);
    if (!h) free(n);
    return h;
}

EXPORT handle_t Cloud_New(void)
{
    cloud c = { .jitter = 0.5 };
    xf_identity(&c.tooltip);
    return cloud_new_as(&c);
}

EXPORT handle_t Cloud_NewAs(handle_t h)
{
    cloud *c = h_get(h, K_CLOUD);
    if (!c) { fail(InvalidHandle, "not a Cloud handle: %lld", (long long)h); return 0; }
    return cloud_new_as(c);
}

EXPORT int Cloud_NameSet(handle_t h, const char *name)
{
    CLOUD(c, h);
    return set_name(c->name, sizeof c->name, name);
}

EXPORT int Cloud_Tooltip2CloudXfSet(handle_t h, handle_t xh)
{
    CLOUD(c, h);
    XFORM(x, xh);
    c->tooltip = *x;
    return OK;
}

EXPORT int Cloud_Tooltip2CloudXfGet(handle_t h, handle_t xh)
{
    CLOUD(c, h);
    XFORM(x, xh);
    *x = c->tooltip;
    return OK;
}

EXPORT int Cloud_ReferenceCloudHandleSet(handle_t h, handle_t ref)
{
    CLOUD(c, h);
    if (ref && !h_get(ref, K_CLOUD) && !h_get(ref, K_CAMERA))
        return fail(InvalidHandle, "not a Cloud or camera handle: %lld", (long long)ref);
    c->reference = ref;
    return OK;
}

EXPORT int Cloud_IsCloudRegisteringSet(handle_t h, bool on)
{
    CLOUD(c, h);
    c->registering = on;
    return OK;
}

EXPORT int Cloud_JitterFilterCoefficientSet(handle_t h, double v)
{
    CLOUD(c, h);
    if (!(v >= 0 && v <= 1)) return fail(ParameterOutOfRange, "coefficient %g is outside 0..1", v);
    c->jitter = v;
    return OK;
}

EXPORT int Cloud_AddTemplateXPoint(handle_t h, handle_t xh)
{
    CLOUD(c, h);
    GET(xpoint, x, xh, K_XPOINT, "XPoint");
    if (c->n == MAX_XPOINTS) return fail(ParameterOutOfRange, "a cloud holds at most %d XPoints", MAX_XPOINTS);
    c->xp[c->n++] = *x;
    return OK;
}

EXPORT int Cloud_RemoveTemplateXPoint(handle_t h, handle_t xh)
{
    CLOUD(c, h);
    GET(xpoint, x, xh, K_XPOINT, "XPoint");
    int k;
    for (k = 0; k < c->n && c->xp[k].index != x->index; k++) {}
    if (k == c->n) return fail(InvalidIndex, "no template XPoint with index %d", x->index);
    for (c->n--; k < c->n; k++) c->xp[k] = c->xp[k + 1];
    return OK;
}

EXPORT int Cloud_ValidateTemplate(handle_t h)
{
    CLOUD(c, h);
    return c->n < 3 ? fail(InsufficientSamples, "a cloud needs 3 XPoints, it has %d", c->n) : OK;
}

EXPORT int Cloud_IdentifiedXPointsGet(handle_t h, handle_t cam, bool copy, handle_t coll)
{
    CLOUD(c, h);
    CAMERA_OK(cam);
    COLL(l, coll);
    (void)c, (void)copy, (void)l;
    return OK;
}

EXPORT int Cloud_ResetIdentifiedXPoints(handle_t h, handle_t cam)
{
    CLOUD(c, h);
    CAMERA_OK(cam);
    (void)c;
    return OK;
}

EXPORT int Cloud_StoreTemplate(handle_t h, handle_t p, const char *prefix)
{
    CLOUD(c, h);
    char s[512], key[32];
    if (!prefix) return fail(NullPointer, "null prefix");
    if (strlen(prefix) > 400) return fail(StringParamTooLong, "the prefix is too long");
    snprintf(s, sizeof s, "%sCloud", prefix);
    int rc = pers_save(p, s, "Name", c->name);
    if (!rc) rc = pers_save_double(p, s, "IsCloudRegistering", c->registering);
    if (!rc) rc = pers_save_double(p, s, "XPointsCount", c->n);
    for (int k = 0; k < c->n && !rc; k++) {
        snprintf(key, sizeof key, "XPoint%dIndex", k + 1);
        rc = pers_save_double(p, s, key, c->xp[k].index);
    }
    snprintf(s, sizeof s, "%sTooltip2CloudXf", prefix);
    return rc ? rc : xf_store(&c->tooltip, p, s);
}

EXPORT int Cloud_RestoreTemplate(handle_t h, handle_t p, const char *prefix)
{
    CLOUD(c, h);
    char s[512], key[32];
    double d, reg = 0, n = 0;
    if (!prefix) return fail(NullPointer, "null prefix");
    if (strlen(prefix) > 400) return fail(StringParamTooLong, "the prefix is too long");
    cloud r = *c;
    snprintf(s, sizeof s, "%sCloud", prefix);
    int rc = pers_load(p, s, "Name", r.name, sizeof r.name);
    if (!rc) rc = pers_load_double(p, s, "IsCloudRegistering", &reg);
    if (!rc) rc = pers_load_double(p, s, "XPointsCount", &n);
    if (!rc && !(n >= 0 && n <= MAX_XPOINTS)) rc = fail(CorruptTemplateFile, "bad XPointsCount in [%s]", s);
    r.n = rc ? 0 : (int)n;
    r.registering = reg;
    for (int k = 0; k < r.n && !rc; k++) {
        snprintf(key, sizeof key, "XPoint%dIndex", k + 1);
        if (!(rc = pers_load_double(p, s, key, &d))) r.xp[k] = (xpoint){ .index = (int)d };
    }
    snprintf(s, sizeof s, "%sTooltip2CloudXf", prefix);
    if (!rc) rc = xf_restore(&r.tooltip, p, s);
    if (!rc) *c = r;
    return rc;
}

EXPORT int Clouds_AddTemplate(handle_t h) { return tl_add(&templates, h, false); }
EXPORT int Clouds_TemplatesCount(void) { return tl_count(&templates); }
EXPORT int Clouds_TemplateItemGet(int index, handle_t *h) { return tl_item(&templates, index, h); }
EXPORT int Clouds_TemplatesCloudsGet(handle_t coll) { return tl_fill(&templates, coll); }
EXPORT int Clouds_ClearTemplates(void) { tl_clear(&templates); return OK; }

EXPORT int Clouds_LoadTemplates(const char *dir)
{
    return tl_load(&templates, dir, "Cloud", Cloud_New, Cloud_RestoreTemplate);
}

EXPORT int Clouds_ProcessFrame(handle_t cam) { CAMERA_OK(cam); return OK; }

EXPORT int Clouds_IdentifiedCloudsGet(handle_t cam, handle_t coll)
{
    CAMERA_OK(cam);
    COLL(c, coll);
    (void)c;
    return OK;
}

SET_NUM(Clouds_TemplateMatchToleranceMMSet, double, tolerance, 0, DBL_MAX)
SET_NUM(Clouds_JitterFilterCoefficientSet, double, jitter, 0, 1)
SET_NUM(Clouds_JitterFilterHistoryLengthSet, int, history, 1, INT_MAX)
SET_BOOL(Clouds_AutoAdjustCam2CamRegistrationSet, auto_cam2cam)
EXPORT void Clouds_JitterFilterEnabledSet(bool on) { jitter_on = on; }
EXPORT bool Clouds_JitterFilterEnabled(void) { return jitter_on; }
