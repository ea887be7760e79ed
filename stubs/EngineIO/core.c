/* Stand-in for the tracking device's native library EngineIO.dll: last error, clock, log switch,
   hazard texts and the handle table that the other parts share. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "engineio.h"

static __thread int last_code;
static __thread char last_text[512];

static bool log_file;
EXPORT int MicronTrackerLogFileSet(bool on) { log_file = on; return OK; }

/* Keeps a failure's code and text for MTLastError/MTLastErrorString and, while the log file is
   switched on, appends them as one line to EngineIO.log in the working folder. */
int fail(int code, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(last_text, sizeof last_text, fmt, ap);
    va_end(ap);
    last_code = code;
    FILE *log = log_file ? fopen("EngineIO.log", "a") : NULL;
    if (log) {
        fprintf(log, "%d %s\n", code, last_text);
        fclose(log);
    }
    return code;
}

EXPORT int MTLastError(void) { return last_code; }
EXPORT const char *MTLastErrorString(void) { return last_text; }

static double clock_start;
static double now_secs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}
EXPORT double MTTimeSecs(void) { return now_secs() - clock_start; }
EXPORT void ResetMTTime(void) { clock_start = now_secs(); }
__attribute__((constructor)) static void init_clock(void) { clock_start = now_secs(); }

EXPORT const char *MTHazardCodeString(int code)
{
    static const char *texts[] = {
        "None", "Custom coolness loaded", "Shadow over XPoint",
        "Camera below minimum operating temperature", "Camera above maximum operating temperature",
        "Rapid internal temperature change", "Outside calibrated volume",
        "Outside extended calibrated volume", "Camera warming up",
        "Deficient marker template for warm-up correction" };
    if (code < 0 || code >= (int)(sizeof texts / sizeof texts[0])) return "Unknown hazard";
    return texts[code];
}

EXPORT void *AllocateBlock(uint64_t size) { return malloc(size ? size : 1); }
EXPORT void FreeBlock(void *p) { free(p); }

/* Handle table: slot h-1 holds the object of handle h; handles are never reused. */
typedef struct { int kind; void *obj; void (*destroy)(void *); } slot;
static slot *slots;
static int64_t nslots, capslots;
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

handle_t h_new(int kind, void *obj, void (*destroy)(void *))
{
    handle_t h = 0;
    pthread_mutex_lock(&table_lock);
    if (nslots == capslots) {
        int64_t cap = capslots ? capslots * 2 : 256;
        slot *s = realloc(slots, cap * sizeof *s);
        if (!s) goto out;
        slots = s;
        capslots = cap;
    }
    slots[nslots] = (slot){ kind, obj, destroy };
    h = ++nslots;
out:
    pthread_mutex_unlock(&table_lock);
    if (!h) fail(OutOfMemory, "handle table is full");
    return h;
}

void *h_get(handle_t h, int kind)
{
    void *obj = NULL;
    pthread_mutex_lock(&table_lock);
    if (h > 0 && h <= nslots && slots[h - 1].kind == kind) obj = slots[h - 1].obj;
    pthread_mutex_unlock(&table_lock);
    return obj;
}

int h_free(handle_t h, int kind)
{
    slot s = { 0 };
    pthread_mutex_lock(&table_lock);
    if (h > 0 && h <= nslots && slots[h - 1].kind == kind) {
        s = slots[h - 1];
        slots[h - 1].kind = 0;
        slots[h - 1].obj = NULL;
    }
    pthread_mutex_unlock(&table_lock);
    if (!s.kind) return fail(InvalidHandle, "invalid handle %lld", (long long)h);
    if (s.destroy) s.destroy(s.obj);
    return OK;
}
