/* Stand-in for the tracking device's native library EngineIO.dll (not the real library): Xform3D,
   a rotation matrix R and a shift t; a point p maps to R p + t.
   Rotation angles (rx, ry, rz) turn a point first about X by rx, then about Y by ry, then about
   Z by rz, all about the fixed axes: R = Rz(rz) Ry(ry) Rx(rx), positive angles counterclockwise
   seen from the positive axis (90 degrees about Z carries (1,0,0) to (0,1,0)).
   Store/Restore keep R and t in the Persistence file under the given section with the names
   R11 R12 R13 R21 R22 R23 R31 R32 R33 (row, column), ShiftX ShiftY ShiftZ and UnitScale. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "engineio.h"

static const char *keys[] = { "R11", "R12", "R13", "R21", "R22", "R23", "R31", "R32", "R33",
                              "ShiftX", "ShiftY", "ShiftZ", "UnitScale" };

void xf_identity(xform3d *x)
{
    memset(x, 0, sizeof *x);
    x->rot[0][0] = x->rot[1][1] = x->rot[2][2] = 1;
    x->unit_scale = 1;
}

static void rotate(const double r[3][3], const double p[3], double out[3], bool inverse)
{
    double q[3];
    for (int i = 0; i < 3; i++)
        q[i] = inverse ? r[0][i] * p[0] + r[1][i] * p[1] + r[2][i] * p[2]
                       : r[i][0] * p[0] + r[i][1] * p[1] + r[i][2] * p[2];
    memcpy(out, q, sizeof q);
}

void xf_apply(const xform3d *x, const double p[3], double out[3])
{
    rotate(x->rot, p, out, false);
    for (int i = 0; i < 3; i++) out[i] += x->shift[i];
}

void xf_concat(const xform3d *first, const xform3d *then, xform3d *out)
{
    xform3d r = *first;                        /* p -> Rt (Rf p + tf) + tt */
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
            r.rot[i][j] = then->rot[i][0] * first->rot[0][j] + then->rot[i][1] * first->rot[1][j]
                        + then->rot[i][2] * first->rot[2][j];
    xf_apply(then, first->shift, r.shift);
    *out = r;
}

void xf_inverse(const xform3d *x, xform3d *out)
{
    xform3d r = *x;                            /* p -> R^T (p - t) */
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) r.rot[i][j] = x->rot[j][i];
    rotate(x->rot, x->shift, r.shift, true);
    for (int i = 0; i < 3; i++) r.shift[i] = -r.shift[i];
    *out = r;
}

handle_t xf_new_handle(const xform3d *x)
{
    xform3d *c = malloc(sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    *c = *x;
    handle_t h = h_new(K_XFORM, c, free);
    if (!h) free(c);
    return h;
}

/* Unit quaternion (w, x, y, z) of a rotation matrix, and back. */
static void to_quat(const double m[3][3], double q[4])
{
    double t = m[0][0] + m[1][1] + m[2][2], s, n = 0;
    if (t > 0) {
        s = 2 * sqrt(t + 1);
        q[0] = s / 4, q[1] = (m[2][1] - m[1][2]) / s, q[2] = (m[0][2] - m[2][0]) / s, q[3] = (m[1][0] - m[0][1]) / s;
    } else if (m[0][0] > m[1][1] && m[0][0] > m[2][2]) {
        s = 2 * sqrt(1 + m[0][0] - m[1][1] - m[2][2]);
        q[0] = (m[2][1] - m[1][2]) / s, q[1] = s / 4, q[2] = (m[0][1] + m[1][0]) / s, q[3] = (m[0][2] + m[2][0]) / s;
    } else if (m[1][1] > m[2][2]) {
        s = 2 * sqrt(1 + m[1][1] - m[0][0] - m[2][2]);
        q[0] = (m[0][2] - m[2][0]) / s, q[1] = (m[0][1] + m[1][0]) / s, q[2] = s / 4, q[3] = (m[1][2] + m[2][1]) / s;
    } else {
        s = 2 * sqrt(1 + m[2][2] - m[0][0] - m[1][1]);
        q[0] = (m[1][0] - m[0][1]) / s, q[1] = (m[0][2] + m[2][0]) / s, q[2] = (m[1][2] + m[2][1]) / s, q[3] = s / 4;
    }
    for (int i = 0; i < 4; i++) n += q[i] * q[i];
    for (int i = 0; i < 4; i++) q[i] /= sqrt(n);
}

static void from_quat(const double q[4], double m[3][3])
{
    double w = q[0], x = q[1], y = q[2], z = q[3];
    m[0][0] = 1 - 2 * (y * y + z * z), m[0][1] = 2 * (x * y - w * z), m[0][2] = 2 * (x * z + w * y);
    m[1][0] = 2 * (x * y + w * z), m[1][1] = 1 - 2 * (x * x + z * z), m[1][2] = 2 * (y * z - w * x);
    m[2][0] = 2 * (x * z - w * y), m[2][1] = 2 * (y * z + w * x), m[2][2] = 1 - 2 * (x * x + y * y);
}

EXPORT handle_t Xform3D_New(void)
{
    xform3d x;
    xf_identity(&x);
    return xf_new_handle(&x);
}

EXPORT handle_t Xform3D_NewAs(handle_t h)
{
    xform3d *x = h_get(h, K_XFORM);
    if (!x) { fail(InvalidHandle, "not an Xform3D handle: %lld", (long long)h); return 0; }
    return xf_new_handle(x);
}

EXPORT int Xform3D_Free(handle_t h) { return h_free(h, K_XFORM); }

EXPORT int Xform3D_SetStateAs(handle_t h, handle_t source)
{
    XFORM(x, h);
    XFORM(s, source);
    *x = *s;
    return OK;
}

EXPORT int Xform3D_RotAnglesRadsSet(handle_t h, double rx, double ry, double rz)
{
    XFORM(x, h);
    double cx = cos(rx), sx = sin(rx), cy = cos(ry), sy = sin(ry), cz = cos(rz), sz = sin(rz);
    double r[3][3] = { { cz * cy, cz * sy * sx - sz * cx, cz * sy * cx + sz * sx },
                       { sz * cy, sz * sy * sx + cz * cx, sz * sy * cx - cz * sx },
                       { -sy, cy * sx, cy * cx } };
    memcpy(x->rot, r, sizeof r);
    return OK;
}

EXPORT int Xform3D_RotAnglesDegsSet(handle_t h, double dx, double dy, double dz)
{
    return Xform3D_RotAnglesRadsSet(h, dx * M_PI / 180, dy * M_PI / 180, dz * M_PI / 180);
}

EXPORT int Xform3D_UnitScaleSet(handle_t h, double scale)
{
    XFORM(x, h);
    if (!(scale > 0)) return fail(ParameterOutOfRange, "unit scale must be positive: %g", scale);
    x->unit_scale = scale;
    return OK;
}

EXPORT int Xform3D_MTTimeStampSecsSet(handle_t h, double secs)
{
    XFORM(x, h);
    x->time_secs = secs;
    return OK;
}

EXPORT int Xform3D_Concatenate(handle_t h, handle_t subsequent, handle_t result)
{
    XFORM(a, h);
    XFORM(b, subsequent);
    XFORM(r, result);
    xf_concat(a, b, r);
    return OK;
}

EXPORT int Xform3D_Inverse(handle_t h, handle_t result)
{
    XFORM(x, h);
    XFORM(r, result);
    xf_inverse(x, r);
    return OK;
}

/* this at fraction 0, other at 1: slerp of the rotation, lerp of shift and time stamp. */
EXPORT int Xform3D_InBetween(handle_t h, handle_t other, double f, handle_t result)
{
    XFORM(a, h);
    XFORM(b, other);
    XFORM(r, result);
    double qa[4], qb[4], q[4], d = 0, n = 0, wa = 1 - f, wb = f;
    to_quat(a->rot, qa);
    to_quat(b->rot, qb);
    for (int i = 0; i < 4; i++) d += qa[i] * qb[i];
    if (d < 0) { d = -d; for (int i = 0; i < 4; i++) qb[i] = -qb[i]; }
    if (d < 0.9999) {
        double th = acos(d);
        wa = sin((1 - f) * th) / sin(th), wb = sin(f * th) / sin(th);
    }
    for (int i = 0; i < 4; i++) q[i] = wa * qa[i] + wb * qb[i], n += q[i] * q[i];
    for (int i = 0; i < 4; i++) q[i] /= sqrt(n);
    xform3d x = *a;
    from_quat(q, x.rot);
    for (int i = 0; i < 3; i++) x.shift[i] = (1 - f) * a->shift[i] + f * b->shift[i];
    x.time_secs = (1 - f) * a->time_secs + f * b->time_secs;
    *r = x;
    return OK;
}

/* Makes the rotation orthonormal again (Gram-Schmidt on the columns, the third their cross). */
EXPORT int Xform3D_NormalizeRotationMatrix(handle_t h)
{
    XFORM(x, h);
    double c[3][3], d = 0, n0 = 0, n1 = 0;
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) c[j][i] = x->rot[i][j];
    for (int i = 0; i < 3; i++) n0 += c[0][i] * c[0][i];
    if (!(n0 > 0)) return fail(ParameterOutOfRange, "the rotation matrix is degenerate");
    for (int i = 0; i < 3; i++) c[0][i] /= sqrt(n0), d += c[0][i] * c[1][i];
    for (int i = 0; i < 3; i++) c[1][i] -= d * c[0][i], n1 += c[1][i] * c[1][i];
    if (!(n1 > 0)) return fail(ParameterOutOfRange, "the rotation matrix is degenerate");
    for (int i = 0; i < 3; i++) c[1][i] /= sqrt(n1);
    for (int i = 0; i < 3; i++) c[2][i] = c[0][(i + 1) % 3] * c[1][(i + 2) % 3] - c[0][(i + 2) % 3] * c[1][(i + 1) % 3];
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) x->rot[i][j] = c[j][i];
    return OK;
}

EXPORT int Xform3D_RotateLocation(handle_t h, const double *in, double *out, bool inverse)
{
    XFORM(x, h);
    if (!in || !out) return fail(NullPointer, "null location");
    rotate(x->rot, in, out, inverse);
    return OK;
}

int xf_store(const xform3d *x, handle_t p, const char *section)
{
    double v[13];
    memcpy(v, x->rot, 9 * sizeof *v);
    memcpy(v + 9, x->shift, 3 * sizeof *v);
    v[12] = x->unit_scale;
    for (int k = 0; k < 13; k++) {
        int rc = pers_save_double(p, section, keys[k], v[k]);
        if (rc) return rc;
    }
    return OK;
}

/* Fails with DataNotAvailable when the section or one of its names is not in the file. */
int xf_restore(xform3d *x, handle_t p, const char *section)
{
    double v[13];
    for (int k = 0; k < 13; k++) {
        int rc = pers_load_double(p, section, keys[k], &v[k]);
        if (rc) return rc;
    }
    if (!(v[12] > 0)) return fail(ParameterOutOfRange, "unit scale in [%s] must be positive", section);
    memcpy(x->rot, v, 9 * sizeof *v);
    memcpy(x->shift, v + 9, 3 * sizeof *v);
    x->unit_scale = v[12];
    return OK;
}

EXPORT int Xform3D_Store(handle_t h, handle_t p, const char *section)
{
    XFORM(x, h);
    return xf_store(x, p, section);
}

EXPORT int Xform3D_Restore(handle_t h, handle_t p, const char *section)
{
    XFORM(x, h);
    return xf_restore(x, p, section);
}
