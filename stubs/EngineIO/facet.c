/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): Facet,
   a long and a short template vector.
   - From samples: the collection holds Vector handles in (long, short) pairs, at least 2 pairs.
     The template is the average of the samples' end points (the samples are measurements of a
     facet held still); a sample whose length differs from its template vector's length by more
     than the tolerance is refused with ErrorExceedsTolerance. The UT variant first carries each
     vector of a list through the transform at the same place in its transform list, then joins
     the two lists.
   - Validation: TemplateNotSet, NullTemplateVector (a length under 1e-6 mm),
     FirstVectorShorterThanSecond, VectorLengthsTooSimilar (short above 90% of long),
     InsufficientAngleBetweenVectors (under 10 degrees between the two directions).
   - Store/Restore: in the given section, the names LongStartX LongStartY LongStartZ LongEndX
     LongEndY LongEndZ and the same with Short.
   - Facet2CameraXf: orthonormal frames F (x along the long vector, z along long x short) of the
     template and of the measured pair give R = Fm Ft^T and the shift m.start - R t.start, both
     of the long vector. Identification itself is Marker_Identify's (marker.c). */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "marker.h"

#define FACET(var, h) GET(facet, var, h, K_FACET, "Facet")

handle_t facet_new_as(const facet *f)
{
    facet *c = malloc(sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = *f;
    handle_t h = h_new(K_FACET, c, free);
    if (!h) free(c);
    return h;
}

EXPORT handle_t Facet_New(void) { return facet_new_as(&(facet){ 0 }); }

EXPORT handle_t Facet_NewAs(handle_t h)
{
    facet *f = h_get(h, K_FACET);
    if (!f) { fail(InvalidHandle, "not a Facet handle: %lld", (long long)h); return 0; }
    return facet_new_as(f);
}

EXPORT int Facet_Free(handle_t h) { return h_free(h, K_FACET); }

void facet_forget(facet *f, handle_t cam)
{
    int n = 0;
    for (int k = 0; k < f->nseen; k++)
        if (cam && f->seen[k].cam != cam) f->seen[n++] = f->seen[k];
    f->nseen = n;
}

facet_seen *facet_seen_by(facet *f, handle_t cam)
{
    for (int k = 0; k < f->nseen; k++)
        if (!cam || f->seen[k].cam == cam) return &f->seen[k];
    return NULL;
}

int facet_remember(facet *f, handle_t cam, const vector3 *lng, const vector3 *shrt)
{
    facet_seen *s = NULL;
    for (int k = 0; k < f->nseen; k++)
        if (f->seen[k].cam == cam) s = &f->seen[k];
    if (!s && f->nseen == MAX_CAMS) return fail(ParameterOutOfRange, "more than %d cameras", MAX_CAMS);
    if (!s) s = &f->seen[f->nseen++];
    *s = (facet_seen){ cam, { *lng, *shrt } };
    return OK;
}

static const char *names[2] = { "Long", "Short" }, *ends[2] = { "Start", "End" }, *axes = "XYZ";

int facet_store(const facet *f, handle_t p, const char *section)
{
    char key[32];
    int rc = OK;
    if (!f->has_template) return fail(TemplateNotSet, "the facet has no template vectors");
    for (int k = 0; k < 12 && !rc; k++) {
        snprintf(key, sizeof key, "%s%s%c", names[k / 6], ends[k / 3 % 2], axes[k % 3]);
        rc = pers_save_double(p, section, key, f->t[k / 6].end[k / 3 % 2][k % 3]);
    }
    return rc;
}

int facet_restore(facet *f, handle_t p, const char *section)
{
    char key[32];
    vector3 t[2];
    for (int k = 0; k < 12; k++) {
        snprintf(key, sizeof key, "%s%s%c", names[k / 6], ends[k / 3 % 2], axes[k % 3]);
        int rc = pers_load_double(p, section, key, &t[k / 6].end[k / 3 % 2][k % 3]);
        if (rc) return rc;
    }
    memcpy(f->t, t, sizeof t);
    f->has_template = true;
    return OK;
}

EXPORT int Facet_StoreTemplate(handle_t h, handle_t p, const char *section)
{
    FACET(f, h);
    return section ? facet_store(f, p, section) : fail(NullPointer, "null section");
}

EXPORT int Facet_RestoreTemplate(handle_t h, handle_t p, const char *section)
{
    FACET(f, h);
    return section ? facet_restore(f, p, section) : fail(NullPointer, "null section");
}

EXPORT int Facet_TemplateVectorsSet(handle_t h, handle_t lh, handle_t sh)
{
    FACET(f, h);
    VECTOR(l, lh);
    VECTOR(s, sh);
    f->t[0] = *l;
    f->t[1] = *s;
    f->has_template = true;
    return OK;
}

EXPORT int Facet_TemplateVectorsGet(handle_t h, handle_t lh, handle_t sh)
{
    FACET(f, h);
    VECTOR(l, lh);
    VECTOR(s, sh);
    if (!f->has_template) return fail(TemplateNotSet, "the facet has no template vectors");
    *l = f->t[0];
    *s = f->t[1];
    return OK;
}

static void direction(const vector3 *v, double d[3])
{
    for (int i = 0; i < 3; i++) d[i] = v->end[1][i] - v->end[0][i];
}

static void cross(const double a[3], const double b[3], double c[3])
{
    for (int i = 0; i < 3; i++) c[i] = a[(i + 1) % 3] * b[(i + 2) % 3] - a[(i + 2) % 3] * b[(i + 1) % 3];
}

static double norm(const double a[3]) { return sqrt(a[0] * a[0] + a[1] * a[1] + a[2] * a[2]); }

int facet_validate(const facet *f)
{
    if (!f->has_template) return fail(TemplateNotSet, "the facet has no template vectors");
    double l = vec_length(&f->t[0]), s = vec_length(&f->t[1]), a[3], b[3], c[3];
    if (l < 1e-6 || s < 1e-6) return fail(NullTemplateVector, "a template vector has no length");
    if (l < s) return fail(FirstVectorShorterThanSecond, "the long vector (%g) is shorter than the short one (%g)", l, s);
    if (s > 0.9 * l) return fail(VectorLengthsTooSimilar, "the vector lengths %g and %g are within 10%%", l, s);
    direction(&f->t[0], a);
    direction(&f->t[1], b);
    cross(a, b, c);
    if (norm(c) < sin(10 * M_PI / 180) * l * s)
        return fail(InsufficientAngleBetweenVectors, "the template vectors are less than 10 degrees apart");
    return OK;
}

EXPORT int Facet_ValidateTemplateVectors(handle_t h)
{
    FACET(f, h);
    return facet_validate(f);
}

/* The vectors (and transforms, when x is given) of collection c, from v[0] on. */
static int collect(collection *c, collection *x, vector3 *v)
{
    for (int k = 0; k < c->count; k++) {
        vector3 *s = h_get(c->items[k].i, K_VECTOR);
        if (!s) return fail(CollectionContainsNonVectorHandles, "item %d is not a Vector", k + 1);
        v[k] = *s;
        if (!x) continue;
        XFORM(t, x->items[k].i);
        xf_apply(t, s->end[0], v[k].end[0]);
        xf_apply(t, s->end[1], v[k].end[1]);
    }
    return OK;
}

static int from_samples(facet *f, const vector3 *v, int n, double max_err)
{
    vector3 t[2] = { 0 };
    if (n == 0) return fail(EmptyCollection, "no samples");
    if (n % 2) return fail(OddNumberOfSamples, "%d vectors do not make (long, short) pairs", n);
    if (n < 4) return fail(InsufficientSamples, "%d pair of samples; at least 2 are needed", n / 2);
    for (int k = 0; k < n; k++)
        for (int e = 0; e < 6; e++) t[k % 2].end[e / 3][e % 3] += v[k].end[e / 3][e % 3] / (n / 2);
    for (int k = 0; k < n; k++) {
        double d = fabs(vec_length(&v[k]) - vec_length(&t[k % 2]));
        if (d > max_err)
            return fail(ErrorExceedsTolerance, "sample %d differs from the average length by %g mm, more than %g",
                        k + 1, d, max_err);
    }
    memcpy(f->t, t, sizeof t);
    f->has_template = true;
    return OK;
}

EXPORT int Facet_SetTemplateVectorsFromSamples(handle_t h, handle_t coll, double max_err)
{
    FACET(f, h);
    COLL(c, coll);
    vector3 *v = malloc((c->count + 1) * sizeof *v);
    if (!v) return fail(OutOfMemory, "out of memory");
    int rc = collect(c, NULL, v);
    if (!rc) rc = from_samples(f, v, c->count, max_err);
    free(v);
    return rc;
}

EXPORT int Facet_SetTemplateVectorsFromSamplesUT(handle_t h, handle_t vecs1, handle_t vecs2,
                                                 handle_t xfs1, handle_t xfs2, double max_err)
{
    FACET(f, h);
    COLL(v1, vecs1);
    COLL(v2, vecs2);
    COLL(x1, xfs1);
    COLL(x2, xfs2);
    if (v1->count != x1->count || v2->count != x2->count)
        return fail(DimensionsDoNotMatch, "%d and %d vectors, but %d and %d transforms",
                    v1->count, v2->count, x1->count, x2->count);
    vector3 *v = malloc((v1->count + v2->count + 1) * sizeof *v);
    if (!v) return fail(OutOfMemory, "out of memory");
    int rc = collect(v1, x1, v);
    if (!rc) rc = collect(v2, x2, v + v1->count);
    if (!rc) rc = from_samples(f, v, v1->count + v2->count, max_err);
    free(v);
    return rc;
}

static facet_seen *seen(facet *f, handle_t cam)
{
    facet_seen *s = facet_seen_by(f, cam);
    if (!s) fail(DataNotAvailable, "the facet was not identified by camera %lld", (long long)cam);
    return s;
}

/* The vectors of the facet's identification by any camera. */
EXPORT int Facet_IdentifiedVectorsGet(handle_t h, handle_t lh, handle_t sh)
{
    FACET(f, h);
    VECTOR(l, lh);
    VECTOR(s, sh);
    facet_seen *m = seen(f, 0);
    if (!m) return DataNotAvailable;
    *l = m->v[0];
    *s = m->v[1];
    return OK;
}

/* Columns: the long vector's direction, the short one's part across it, their cross product. */
static int frame(const vector3 *v, double F[3][3])
{
    double a[3], b[3], c[3];
    direction(&v[0], a);
    direction(&v[1], b);
    cross(a, b, c);
    double na = norm(a), nc = norm(c);
    if (na < 1e-9 || nc < 1e-9) return fail(InvalidVectors, "the facet's vectors are parallel or null");
    for (int i = 0; i < 3; i++) a[i] /= na, c[i] /= nc;
    cross(c, a, b);
    for (int i = 0; i < 3; i++) F[i][0] = a[i], F[i][1] = b[i], F[i][2] = c[i];
    return OK;
}

EXPORT int Facet_Facet2CameraXfGet(handle_t h, handle_t cam, handle_t xh)
{
    FACET(f, h);
    XFORM(out, xh);
    CAMERA_OK(cam);
    if (!f->has_template) return fail(TemplateNotSet, "the facet has no template vectors");
    facet_seen *m = seen(f, cam);
    double Ft[3][3], Fm[3][3], p[3];
    xform3d x;
    if (!m) return DataNotAvailable;
    if (frame(f->t, Ft) || frame(m->v, Fm)) return InvalidVectors;
    xf_identity(&x);
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
            x.rot[i][j] = Fm[i][0] * Ft[j][0] + Fm[i][1] * Ft[j][1] + Fm[i][2] * Ft[j][2];
    xf_apply(&x, f->t[0].end[0], p);
    for (int i = 0; i < 3; i++) x.shift[i] = m->v[0].end[0][i] - p[i];
    *out = x;
    return OK;
}
