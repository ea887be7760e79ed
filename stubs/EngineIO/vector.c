/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): Vector,
   two 3D end points. Store/Restore keep them in the Persistence file under the given section with
   the names StartX StartY StartZ EndX EndY EndZ. */
#include <math.h>
#include <stdlib.h>
#include "engineio.h"

static const char *keys[2][3] = { { "StartX", "StartY", "StartZ" }, { "EndX", "EndY", "EndZ" } };

double vec_length(const vector3 *v)
{
    double dx = v->end[1][0] - v->end[0][0], dy = v->end[1][1] - v->end[0][1], dz = v->end[1][2] - v->end[0][2];
    return sqrt(dx * dx + dy * dy + dz * dz);
}

handle_t vec_new_handle(const vector3 *v)
{
    vector3 *c = malloc(sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = *v;
    handle_t h = h_new(K_VECTOR, c, free);
    if (!h) free(c);
    return h;
}

EXPORT handle_t Vector_New(void) { return vec_new_handle(&(vector3){ { { 0 } } }); }

EXPORT handle_t Vector_NewAs(handle_t h)
{
    vector3 *v = h_get(h, K_VECTOR);
    if (!v) { fail(InvalidHandle, "not a Vector handle: %lld", (long long)h); return 0; }
    return vec_new_handle(v);
}

EXPORT int Vector_Free(handle_t h) { return h_free(h, K_VECTOR); }

EXPORT int Vector_SetStateAs(handle_t h, handle_t source)
{
    VECTOR(v, h);
    VECTOR(s, source);
    *v = *s;
    return OK;
}

/* Moves both end points by the transform, in place. */
EXPORT int Vector_Xform(handle_t h, handle_t xf)
{
    VECTOR(v, h);
    XFORM(x, xf);
    xf_apply(x, v->end[0], v->end[0]);
    xf_apply(x, v->end[1], v->end[1]);
    return OK;
}

EXPORT int Vector_Store(handle_t h, handle_t p, const char *section)
{
    VECTOR(v, h);
    for (int e = 0; e < 2; e++)
        for (int i = 0; i < 3; i++) {
            int rc = pers_save_double(p, section, keys[e][i], v->end[e][i]);
            if (rc) return rc;
        }
    return OK;
}

/* Fails with DataNotAvailable when the section or one of its names is not in the file. */
EXPORT int Vector_Restore(handle_t h, handle_t p, const char *section)
{
    VECTOR(v, h);
    vector3 r;
    for (int e = 0; e < 2; e++)
        for (int i = 0; i < 3; i++) {
            int rc = pers_load_double(p, section, keys[e][i], &r.end[e][i]);
            if (rc) return rc;
        }
    *v = r;
    return OK;
}
