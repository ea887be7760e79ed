/* Stand-in for the tracking device's native library EngineIO.dll (not the real library):
   declarations shared by facet.c, marker.c, cloud.c and xpoint.c. */
#ifndef MARKER_H
#define MARKER_H
#include <pthread.h>
#include "engineio.h"

#define GET(type, var, h, kind, what) type *var = h_get(h, kind); \
    if (!var) return fail(InvalidHandle, "not a " what " handle: %lld", (long long)(h))
/* 0 stands for all cameras; any other handle must be a camera. */
#define CAMERA_OK(h) if ((h) && !h_get(h, K_CAMERA)) \
    return fail(InvalidHandle, "not a camera handle: %lld", (long long)(h))
/* Setters of stored settings, range-checked. */
#define SET_NUM(fn, type, var, lo, hi) EXPORT int fn(type v) { \
    if (!(v >= (lo) && v <= (hi))) return fail(ParameterOutOfRange, #fn ": %g is outside %g..%g", \
        (double)v, (double)(lo), (double)(hi)); \
    var = v; return OK; }
#define SET_BOOL(fn, var) EXPORT int fn(bool v) { var = v; return OK; }

/* Facet (facet.c): template vectors t[0] long, t[1] short; the vectors last identified, per camera. */
#define MAX_CAMS 8
typedef struct { handle_t cam; vector3 v[2]; } facet_seen;
typedef struct { bool has_template; vector3 t[2]; int nseen; facet_seen seen[MAX_CAMS]; } facet;
handle_t facet_new_as(const facet *f);
void facet_forget(facet *f, handle_t cam);                  /* cam 0: every camera */
int facet_remember(facet *f, handle_t cam, const vector3 *lng, const vector3 *shrt);
facet_seen *facet_seen_by(facet *f, handle_t cam);          /* cam 0: any camera; NULL if none */
int facet_store(const facet *f, handle_t p, const char *section);
int facet_restore(facet *f, handle_t p, const char *section);
int facet_validate(const facet *f);
EXPORT int Facet_Free(handle_t h);

/* XPoint (xpoint.c): an index and its position on the three sensors (left, right, middle). */
typedef struct { double x, y; } xpoint_type;     /* the C# XPointType */
typedef struct { int index; xpoint_type xp[3]; } xpoint;

/* Template lists of Markers and Clouds (marker.c). The list keeps the handles given to it; a
   *_Free of a listed handle only marks it, and it is freed when the list is cleared. */
#define MAX_TEMPLATES 100
typedef struct {
    pthread_mutex_t lock;
    int kind, n;
    handle_t h[MAX_TEMPLATES];
    bool orphan[MAX_TEMPLATES];                 /* no caller owns it: free it on clear */
} tlist;
int tl_add(tlist *t, handle_t h, bool orphan);
int tl_count(tlist *t);
int tl_item(tlist *t, int index, handle_t *out);
int tl_fill(tlist *t, handle_t coll);
void tl_clear(tlist *t);
int tl_free(tlist *t, handle_t h);
int tl_load(tlist *t, const char *dir, const char *section, handle_t (*make)(void),
            int (*restore)(handle_t, handle_t, const char *));
/* Copies a Marker's or Cloud's name into dst of size bytes (NullPointer, StringParamTooLong). */
int set_name(char *dst, size_t size, const char *name);

/* Exports of the other parts used here. */
EXPORT const char *MTLastErrorString(void);
EXPORT handle_t Persistence_New(void);
EXPORT int Persistence_PathSet(handle_t h, const char *path);
EXPORT int Persistence_Free(handle_t h);
#endif
