/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): Marker
   templates, Marker_Identify, the Markers template list and its settings.
   - A marker keeps its own copies of the facets added to it (RemoveTemplateFacet takes that copy
     or a facet with the same template vectors), with their transforms to the first facet.
   - Marker_Identify: a template facet is identified when two of the given vectors match its long
     and short template lengths within Markers.TemplateMatchToleranceMM (0: any lengths); the
     closest pair wins, positions are not compared. The facet then answers
     Facet_IdentifiedVectorsGet and Facet_Facet2CameraXfGet for that camera.
   - Store/Restore under a section prefix P: [PMarker] Name, FacetsCount, MarkerSliderControlled,
     SliderControlledXpointsCount, SliderXPointsCount, SliderXfsCount; [PTooltip2MarkerXf];
     [PFacet<i>] the facet's template (facet.c) and [PFacet<i>Xf] its transform to the first facet,
     i from 1; [PSliderXPoint<k>] Id, Index; [PSliderXf<k>] Id and the transform. Transforms are
     kept as Xform3D_Store keeps them.
   - Markers_LoadTemplates(folder) replaces the template list with the markers stored in the
     folder's files (in name order), one marker per file stored with the empty prefix; files
     without a [Marker] section are passed over. TemplateItemGet indexes run from 0.
   - No vision: Markers_ProcessFrame and the background-thread call identify nothing, so the
     identified markers and unidentified vectors lists stay empty. */
#define _DEFAULT_SOURCE
#include <dirent.h>
#include <float.h>
#include <limits.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include "marker.h"

#define MAX_FACETS 16
#define MAX_SLIDERS 16
#define SECT 512
typedef struct {
    char name[256];
    int nfacets, nsxp, nsxf, slider_count, extrapolated;
    handle_t facet[MAX_FACETS], reference;
    xform3d to1[MAX_FACETS], tooltip, sxf[MAX_SLIDERS];
    int sxp_id[MAX_SLIDERS], sxf_id[MAX_SLIDERS];
    xpoint sxp[MAX_SLIDERS];
    bool slider_controlled;
    double jitter, angular_jitter;
} marker;
#define MARKER(var, h) GET(marker, var, h, K_MARKER, "Marker")

static tlist templates = { .lock = PTHREAD_MUTEX_INITIALIZER, .kind = K_MARKER };
static double tolerance = 15, slider_tolerance = 15, angular_tolerance = 15;
static double jitter = 0.5, angular_jitter = 0.5;
static int history = 1, extrapolated, predictive, over_exposure;
static bool background, mutex, auto_cam2cam, auto_exposure, auto_hdr, warmup, jitter_on, kalman,
            smaller_footprint;

/* ---- template lists (also Clouds') ---- */

int tl_add(tlist *t, handle_t h, bool orphan)
{
    int rc = OK, k;
    pthread_mutex_lock(&t->lock);
    for (k = 0; k < t->n && t->h[k] != h; k++) {}
    if (!h_get(h, t->kind)) rc = fail(InvalidHandle, "invalid template handle %lld", (long long)h);
    else if (k == t->n && t->n == MAX_TEMPLATES)
        rc = fail(MaxMarkerTemplatesExceeded, "more than %d templates", MAX_TEMPLATES);
    else if (k == t->n) t->h[t->n] = h, t->orphan[t->n++] = orphan;
    pthread_mutex_unlock(&t->lock);
    return rc;
}

int tl_count(tlist *t)
{
    pthread_mutex_lock(&t->lock);
    int n = t->n;
    pthread_mutex_unlock(&t->lock);
    return n;
}

int tl_item(tlist *t, int index, handle_t *out)
{
    int rc = OK;
    if (!out) return fail(NullPointer, "null result pointer");
    pthread_mutex_lock(&t->lock);
    if (index < 0 || index >= t->n) rc = fail(InvalidIndex, "index %d is outside 0..%d", index, t->n - 1);
    else *out = t->h[index];
    pthread_mutex_unlock(&t->lock);
    return rc;
}

int tl_fill(tlist *t, handle_t coll)
{
    COLL(c, coll);
    int rc = OK;
    pthread_mutex_lock(&t->lock);
    for (int k = 0; k < t->n && !rc; k++) rc = coll_add(c, t->h[k], 0.0);
    pthread_mutex_unlock(&t->lock);
    return rc;
}

void tl_clear(tlist *t)
{
    pthread_mutex_lock(&t->lock);
    for (int k = 0; k < t->n; k++)
        if (t->orphan[k]) h_free(t->h[k], t->kind);
    t->n = 0;
    pthread_mutex_unlock(&t->lock);
}

int tl_free(tlist *t, handle_t h)
{
    int k, rc = OK;
    pthread_mutex_lock(&t->lock);
    for (k = 0; k < t->n && t->h[k] != h; k++) {}
    if (k < t->n) t->orphan[k] = true;
    else rc = h_free(h, t->kind);
    pthread_mutex_unlock(&t->lock);
    return rc;
}

static int load_file(tlist *t, const char *path, const char *section, handle_t (*make)(void),
                     int (*restore)(handle_t, handle_t, const char *))
{
    handle_t p = Persistence_New(), h = 0;
    char why[256];
    int rc = p ? Persistence_PathSet(p, path) : OutOfMemory;
    if (!rc && pers_has_section(p, section)) {
        if (!(h = make())) rc = OutOfMemory;
        else if (restore(h, p, "")) {
            snprintf(why, sizeof why, "%s", MTLastErrorString());
            rc = fail(CorruptTemplateFile, "%s: %s", path, why);
        } else rc = tl_add(t, h, true);
        if (rc && h) h_free(h, t->kind);
    }
    if (p) Persistence_Free(p);
    return rc;
}

int tl_load(tlist *t, const char *dir, const char *section, handle_t (*make)(void),
            int (*restore)(handle_t, handle_t, const char *))
{
    struct dirent **names;
    struct stat st;
    char path[4096];
    int rc = OK, n = dir ? scandir(dir, &names, NULL, alphasort) : -1;
    if (n < 0) return fail(CannotAccessDirectory, "cannot read the folder %s", dir ? dir : "(null)");
    tl_clear(t);
    for (int k = 0; k < n; k++) {
        snprintf(path, sizeof path, "%s/%s", dir, names[k]->d_name);
        if (!rc && names[k]->d_name[0] != '.' && !stat(path, &st) && S_ISREG(st.st_mode))
            rc = load_file(t, path, section, make, restore);
        free(names[k]);
    }
    free(names);
    return rc;
}

/* ---- Marker ---- */

static void marker_destroy(void *p)
{
    marker *m = p;
    for (int k = 0; k < m->nfacets; k++) Facet_Free(m->facet[k]);
    free(m);
}

/* A new handle for a copy of m, with copies of its facets. */
static handle_t marker_new_as(const marker *m)
{
    marker *c = malloc(sizeof *c);
    handle_t h = 0;
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = *m;
    c->nfacets = 0;
    for (int k = 0; k < m->nfacets; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        if (!f || !(c->facet[k] = facet_new_as(f))) goto out;
        c->nfacets++;
    }
    h = h_new(K_MARKER, c, marker_destroy);
out:
    if (!h) marker_destroy(c);
    return h;
}

EXPORT handle_t Marker_New(void)
{
    marker m = { .jitter = 0.5, .angular_jitter = 0.5 };
    xf_identity(&m.tooltip);
    return marker_new_as(&m);
}

EXPORT handle_t Marker_NewAs(handle_t h)
{
    marker *m = h_get(h, K_MARKER);
    if (!m) { fail(InvalidHandle, "not a Marker handle: %lld", (long long)h); return 0; }
    return marker_new_as(m);
}

EXPORT int Marker_Free(handle_t h) { return tl_free(&templates, h); }

int set_name(char *dst, size_t size, const char *name)
{
    if (!name) return fail(NullPointer, "null name");
    if (strlen(name) >= size) return fail(StringParamTooLong, "the name is longer than %d", (int)size - 1);
    strcpy(dst, name);
    return OK;
}

EXPORT int Marker_NameSet(handle_t h, const char *name)
{
    MARKER(m, h);
    return set_name(m->name, sizeof m->name, name);
}

EXPORT int Marker_Tooltip2MarkerXfSet(handle_t h, handle_t xh)
{
    MARKER(m, h);
    XFORM(x, xh);
    m->tooltip = *x;
    return OK;
}

EXPORT int Marker_Tooltip2MarkerXfGet(handle_t h, handle_t xh)
{
    MARKER(m, h);
    XFORM(x, xh);
    *x = m->tooltip;
    return OK;
}

EXPORT int Marker_ReferenceMarkerHandleSet(handle_t h, handle_t ref)
{
    MARKER(m, h);
    if (ref && !h_get(ref, K_MARKER) && !h_get(ref, K_CAMERA))
        return fail(InvalidHandle, "not a Marker or camera handle: %lld", (long long)ref);
    m->reference = ref;
    return OK;
}

EXPORT int Marker_ExtrapolatedFramesSet(handle_t h, int v)
{
    MARKER(m, h);
    if (v < 0) return fail(ParameterOutOfRange, "extrapolated frames %d is negative", v);
    m->extrapolated = v;
    return OK;
}

static int coefficient(double *to, double v)
{
    if (!(v >= 0 && v <= 1)) return fail(ParameterOutOfRange, "coefficient %g is outside 0..1", v);
    *to = v;
    return OK;
}

EXPORT int Marker_JitterFilterCoefficientSet(handle_t h, double v)
{
    MARKER(m, h);
    return coefficient(&m->jitter, v);
}

EXPORT int Marker_AngularJitterFilterCoefficientSet(handle_t h, double v)
{
    MARKER(m, h);
    return coefficient(&m->angular_jitter, v);
}

EXPORT int Marker_AddTemplateFacet(handle_t h, handle_t fh, handle_t xh)
{
    MARKER(m, h);
    GET(facet, f, fh, K_FACET, "Facet");
    XFORM(x, xh);
    if (!f->has_template) return fail(TemplateNotSet, "the facet has no template vectors");
    if (m->nfacets == MAX_FACETS) return fail(ParameterOutOfRange, "a marker holds at most %d facets", MAX_FACETS);
    facet copy = *f;
    copy.nseen = 0;
    if (!(m->facet[m->nfacets] = facet_new_as(&copy))) return OutOfMemory;
    m->to1[m->nfacets++] = *x;
    return OK;
}

EXPORT int Marker_RemoveTemplateFacet(handle_t h, handle_t fh)
{
    MARKER(m, h);
    GET(facet, f, fh, K_FACET, "Facet");
    int k;
    for (k = 0; k < m->nfacets && m->facet[k] != fh; k++) {}
    for (int j = m->nfacets - 1; k == m->nfacets && j >= 0; j--) {
        facet *g = h_get(m->facet[j], K_FACET);
        if (g && !memcmp(g->t, f->t, sizeof f->t)) k = j;
    }
    if (k == m->nfacets) return fail(InvalidHandle, "the facet is not a template facet of the marker");
    Facet_Free(m->facet[k]);
    for (m->nfacets--; k < m->nfacets; k++) m->facet[k] = m->facet[k + 1], m->to1[k] = m->to1[k + 1];
    return OK;
}

EXPORT int Marker_MarkerSliderControlledSet(handle_t h, bool on)
{
    MARKER(m, h);
    m->slider_controlled = on;
    return OK;
}

EXPORT int Marker_SliderControlledXpointsCountSet(handle_t h, int n)
{
    MARKER(m, h);
    if (n < 0) return fail(ParameterOutOfRange, "count %d is negative", n);
    m->slider_count = n;
    return OK;
}

EXPORT int Marker_AddTemplateSliderControlledXpoint(handle_t h, int id, handle_t xh)
{
    MARKER(m, h);
    GET(xpoint, x, xh, K_XPOINT, "XPoint");
    if (m->nsxp == MAX_SLIDERS) return fail(ParameterOutOfRange, "at most %d slider XPoints", MAX_SLIDERS);
    m->sxp_id[m->nsxp] = id;
    m->sxp[m->nsxp++] = *x;
    return OK;
}

EXPORT int Marker_RemoveTemplateSliderControlledXpoint(handle_t h, int id, handle_t xh)
{
    MARKER(m, h);
    GET(xpoint, x, xh, K_XPOINT, "XPoint");
    int k;
    for (k = 0; k < m->nsxp && (m->sxp_id[k] != id || m->sxp[k].index != x->index); k++) {}
    if (k == m->nsxp) return fail(InvalidIndex, "no slider XPoint %d with index %d", id, x->index);
    for (m->nsxp--; k < m->nsxp; k++) m->sxp_id[k] = m->sxp_id[k + 1], m->sxp[k] = m->sxp[k + 1];
    return OK;
}

EXPORT int Marker_AddTemplateSliderControlledTooltip2markerXf(handle_t h, int id, handle_t xh)
{
    MARKER(m, h);
    XFORM(x, xh);
    if (m->nsxf == MAX_SLIDERS) return fail(ParameterOutOfRange, "at most %d slider transforms", MAX_SLIDERS);
    m->sxf_id[m->nsxf] = id;
    m->sxf[m->nsxf++] = *x;
    return OK;
}

static int slider_xf(marker *m, int id)
{
    int k;
    for (k = 0; k < m->nsxf && m->sxf_id[k] != id; k++) {}
    return k < m->nsxf ? k : -fail(InvalidIndex, "no slider transform with id %d", id);
}

EXPORT int Marker_RemoveTemplateSliderControlledTooltip2markerXf(handle_t h, int id, handle_t xh)
{
    MARKER(m, h);
    XFORM(x, xh);
    (void)x;
    int k = slider_xf(m, id);
    if (k < 0) return -k;
    for (m->nsxf--; k < m->nsxf; k++) m->sxf_id[k] = m->sxf_id[k + 1], m->sxf[k] = m->sxf[k + 1];
    return OK;
}

EXPORT int Marker_SliderControlledTooltip2MarkerXfGet(handle_t h, int id, handle_t xh)
{
    MARKER(m, h);
    XFORM(x, xh);
    int k = slider_xf(m, id);
    if (k < 0) return -k;
    *x = m->sxf[k];
    return OK;
}

/* No vision: no slider XPoint is ever detected. */
EXPORT int Marker_DetectedSliderControlledXpointsGet(handle_t h, handle_t coll)
{
    MARKER(m, h);
    COLL(c, coll);
    (void)m, (void)c;
    return OK;
}

EXPORT int Marker_Identify(handle_t h, handle_t cam, const int64_t *vecs, int n, handle_t coll)
{
    MARKER(m, h);
    COLL(c, coll);
    CAMERA_OK(cam);
    if (n < 0) return fail(ParameterOutOfRange, "vector count %d is negative", n);
    if (n && !vecs) return fail(NullPointer, "no vector array");
    vector3 **v = malloc((n + 1) * sizeof *v);
    int rc = v ? OK : fail(OutOfMemory, "out of memory");
    for (int k = 0; k < n && !rc; k++)
        if (!(v[k] = h_get(vecs[k], K_VECTOR)))
            rc = fail(InvalidHandle, "item %d is not a Vector handle: %lld", k + 1, (long long)vecs[k]);
    for (int k = 0; k < m->nfacets && !rc; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        if (!f) continue;
        facet_forget(f, cam);
        double tl = vec_length(&f->t[0]), ts = vec_length(&f->t[1]), best = DBL_MAX;
        int bl = -1, bs = -1;
        for (int i = 0; i < n; i++)
            for (int j = 0; j < n; j++) {
                double dl = fabs(vec_length(v[i]) - tl), ds = fabs(vec_length(v[j]) - ts);
                if (i != j && (!tolerance || (dl <= tolerance && ds <= tolerance)) && dl + ds < best)
                    best = dl + ds, bl = i, bs = j;
            }
        if (bl >= 0 && !(rc = facet_remember(f, cam, v[bl], v[bs]))) rc = coll_add(c, m->facet[k], 0.0);
    }
    free(v);
    return rc;
}

EXPORT int Marker_IdentifiedFacetsGet(handle_t h, handle_t cam, bool copy, handle_t coll)
{
    MARKER(m, h);
    COLL(c, coll);
    CAMERA_OK(cam);
    int rc = OK;
    for (int k = 0; k < m->nfacets && !rc; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        if (!f || !facet_seen_by(f, cam)) continue;
        handle_t fh = copy ? facet_new_as(f) : m->facet[k];
        rc = fh ? coll_add(c, fh, 0.0) : OutOfMemory;
    }
    return rc;
}

EXPORT int Marker_ResetIdentifiedFacets(handle_t h, handle_t cam)
{
    MARKER(m, h);
    CAMERA_OK(cam);
    for (int k = 0; k < m->nfacets; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        if (f) facet_forget(f, cam);
    }
    return OK;
}

EXPORT int Marker_ValidateTemplate(handle_t h)
{
    MARKER(m, h);
    if (!m->nfacets) return fail(TemplateNotSet, "the marker has no template facets");
    for (int k = 0; k < m->nfacets; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        int rc = f ? facet_validate(f) : fail(InvalidHandle, "facet %d is gone", k + 1);
        if (rc) return rc;
        for (int j = 0; j < k && tolerance; j++) {
            facet *g = h_get(m->facet[j], K_FACET);
            if (g && fabs(vec_length(&f->t[0]) - vec_length(&g->t[0])) <= tolerance
                  && fabs(vec_length(&f->t[1]) - vec_length(&g->t[1])) <= tolerance)
                return fail(DifferentFacetsGeometryTooSimilar, "facets %d and %d match the same vectors", j + 1, k + 1);
        }
    }
    return OK;
}

/* prefix, then fmt with k: the name of a section. */
static const char *sect(char *buf, const char *prefix, const char *fmt, int k)
{
    int n = snprintf(buf, SECT, "%s", prefix);
    snprintf(buf + n, SECT - n, fmt, k);
    return buf;
}

static int load_int(handle_t p, const char *section, const char *name, int *out)
{
    double d;
    int rc = pers_load_double(p, section, name, &d);
    if (!rc) *out = (int)d;
    return rc;
}

EXPORT int Marker_StoreTemplate(handle_t h, handle_t p, const char *prefix)
{
    MARKER(m, h);
    char s[SECT];
    if (!prefix) return fail(NullPointer, "null prefix");
    if (strlen(prefix) > SECT - 40) return fail(StringParamTooLong, "the prefix is too long");
    const char *ms = sect(s, prefix, "Marker", 0);
    int rc = pers_save(p, ms, "Name", m->name);
    double v[] = { m->nfacets, m->slider_controlled, m->slider_count, m->nsxp, m->nsxf };
    const char *keys[] = { "FacetsCount", "MarkerSliderControlled", "SliderControlledXpointsCount",
                           "SliderXPointsCount", "SliderXfsCount" };
    for (int k = 0; k < 5 && !rc; k++) rc = pers_save_double(p, ms, keys[k], v[k]);
    if (!rc) rc = xf_store(&m->tooltip, p, sect(s, prefix, "Tooltip2MarkerXf", 0));
    for (int k = 0; k < m->nfacets && !rc; k++) {
        facet *f = h_get(m->facet[k], K_FACET);
        rc = f ? facet_store(f, p, sect(s, prefix, "Facet%d", k + 1)) : InvalidHandle;
        if (!rc) rc = xf_store(&m->to1[k], p, sect(s, prefix, "Facet%dXf", k + 1));
    }
    for (int k = 0; k < m->nsxp && !rc; k++) {
        if (!(rc = pers_save_double(p, sect(s, prefix, "SliderXPoint%d", k + 1), "Id", m->sxp_id[k])))
            rc = pers_save_double(p, s, "Index", m->sxp[k].index);
    }
    for (int k = 0; k < m->nsxf && !rc; k++) {
        if (!(rc = pers_save_double(p, sect(s, prefix, "SliderXf%d", k + 1), "Id", m->sxf_id[k])))
            rc = xf_store(&m->sxf[k], p, s);
    }
    return rc;
}

EXPORT int Marker_RestoreTemplate(handle_t h, handle_t p, const char *prefix)
{
    MARKER(m, h);
    char s[SECT];
    int sc = 0;
    if (!prefix) return fail(NullPointer, "null prefix");
    if (strlen(prefix) > SECT - 40) return fail(StringParamTooLong, "the prefix is too long");
    marker r = *m;
    const char *ms = sect(s, prefix, "Marker", 0);
    int rc = pers_load(p, ms, "Name", r.name, sizeof r.name);
    int *v[] = { &r.nfacets, &sc, &r.slider_count, &r.nsxp, &r.nsxf };
    const char *keys[] = { "FacetsCount", "MarkerSliderControlled", "SliderControlledXpointsCount",
                           "SliderXPointsCount", "SliderXfsCount" };
    for (int k = 0; k < 5 && !rc; k++) rc = load_int(p, ms, keys[k], v[k]);
    if (!rc && (r.nfacets < 0 || r.nfacets > MAX_FACETS || r.nsxp < 0 || r.nsxp > MAX_SLIDERS
                || r.nsxf < 0 || r.nsxf > MAX_SLIDERS))
        rc = fail(CorruptTemplateFile, "bad counts in [%s]", ms);
    r.slider_controlled = sc;
    if (!rc) rc = xf_restore(&r.tooltip, p, sect(s, prefix, "Tooltip2MarkerXf", 0));
    int made = 0;
    for (int k = 0; k < r.nfacets && !rc; k++) {
        facet f = { 0 };
        if (!(rc = facet_restore(&f, p, sect(s, prefix, "Facet%d", k + 1)))
            && !(rc = xf_restore(&r.to1[k], p, sect(s, prefix, "Facet%dXf", k + 1))))
            rc = (r.facet[made] = facet_new_as(&f)) ? (made++, OK) : OutOfMemory;
    }
    for (int k = 0; k < r.nsxp && !rc; k++) {
        r.sxp[k] = (xpoint){ 0 };
        if (!(rc = load_int(p, sect(s, prefix, "SliderXPoint%d", k + 1), "Id", &r.sxp_id[k])))
            rc = load_int(p, s, "Index", &r.sxp[k].index);
    }
    for (int k = 0; k < r.nsxf && !rc; k++) {
        if (!(rc = load_int(p, sect(s, prefix, "SliderXf%d", k + 1), "Id", &r.sxf_id[k])))
            rc = xf_restore(&r.sxf[k], p, s);
    }
    if (rc) {
        for (int k = 0; k < made; k++) Facet_Free(r.facet[k]);
        return rc;
    }
    for (int k = 0; k < m->nfacets; k++) Facet_Free(m->facet[k]);
    *m = r;
    return OK;
}

/* ---- Markers ---- */

EXPORT int Markers_AddTemplate(handle_t h) { return tl_add(&templates, h, false); }
EXPORT int Markers_TemplatesCount(void) { return tl_count(&templates); }
EXPORT int Markers_TemplateItemGet(int index, handle_t *h) { return tl_item(&templates, index, h); }
EXPORT int Markers_TemplatesMarkersGet(handle_t coll) { return tl_fill(&templates, coll); }
EXPORT int Markers_ClearTemplates(void) { tl_clear(&templates); return OK; }

EXPORT int Markers_LoadTemplates(const char *dir)
{
    return tl_load(&templates, dir, "Marker", Marker_New, Marker_RestoreTemplate);
}

EXPORT int Markers_ProcessFrame(handle_t cam) { CAMERA_OK(cam); return OK; }

EXPORT int Markers_GetIdentifiedMarkersFromBackgroundThread(handle_t cam)
{
    CAMERA_OK(cam);
    return background ? OK : fail(DataNotAvailable, "background processing is off");
}

EXPORT int Markers_IdentifiedMarkersGet(handle_t cam, handle_t coll)
{
    CAMERA_OK(cam);
    COLL(c, coll);
    (void)c;
    return OK;
}

EXPORT int Markers_UnidentifiedVectorsGet(handle_t cam, handle_t coll)
{
    CAMERA_OK(cam);
    COLL(c, coll);
    (void)c;
    return OK;
}

SET_NUM(Markers_TemplateMatchToleranceMMSet, double, tolerance, 0, DBL_MAX)
SET_NUM(Markers_SliderControlledTemplateMatchToleranceMMSet, double, slider_tolerance, 0, DBL_MAX)
SET_NUM(Markers_AngularDotProductToleranceDegSet, double, angular_tolerance, 0, 180)
SET_NUM(Markers_JitterFilterCoefficientSet, double, jitter, 0, 1)
SET_NUM(Markers_AngularJitterFilterCoefficientSet, double, angular_jitter, 0, 1)
SET_NUM(Markers_JitterFilterHistoryLengthSet, int, history, 1, INT_MAX)
SET_NUM(Markers_ExtrapolatedFramesSet, int, extrapolated, 0, INT_MAX)
SET_NUM(Markers_PredictiveFramesInterleaveSet, int, predictive, 0, INT_MAX)
SET_NUM(Markers_OverExposureControlInterleaveSet, int, over_exposure, 0, INT_MAX)
SET_BOOL(Markers_BackGroundProcessSet, background)
SET_BOOL(Markers_BackgroundProcessingMutexSet, mutex)
SET_BOOL(Markers_AutoAdjustCam2CamRegistrationSet, auto_cam2cam)
SET_BOOL(Markers_AutoAdjustCameraExposureSet, auto_exposure)
SET_BOOL(Markers_AutoAdjustHDRminLuxSet, auto_hdr)
SET_BOOL(Markers_TemplateBasedWarmupCorrectionSet, warmup)
EXPORT void Markers_JitterFilterEnabledSet(bool on) { jitter_on = on; }
EXPORT bool Markers_JitterFilterEnabled(void) { return jitter_on; }
EXPORT void Markers_KalmanFilterEnabledSet(bool on) { kalman = on; }
EXPORT bool Markers_KalmanFilterEnabled(void) { return kalman; }
EXPORT void Markers_SmallerXPFootprintSet(bool on) { smaller_footprint = on; }
EXPORT bool Markers_SmallerXPFootprint(void) { return smaller_footprint; }
