/* Stand-in for the tracking device's native library EngineIO.dll (not the real library):
   Persistence, an INI-style file of [section] lines and name=value lines. Every save reads the
   file, replaces the line or adds it (and its section) and writes the file back at once. Section
   and name match without regard to case; the section is "General" until SectionSet names
   another. Numbers are written and read in the C locale. */
#define _GNU_SOURCE
#include <locale.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "engineio.h"

typedef struct { char *path, *section; } persistence;
typedef struct { char *buf; char **line; int n; } ini;   /* a file split into lines */

static pthread_mutex_t lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

static void pers_destroy(void *p)
{
    persistence *ps = p;
    free(ps->path);
    free(ps->section);
    free(ps);
}

/* Trims blanks from the text b..e in place of the two pointers. */
static void trim(const char **b, const char **e)
{
    while (*b < *e && strchr(" \t\r", **b)) (*b)++;
    while (*e > *b && strchr(" \t\r", (*e)[-1])) (*e)--;
}

static bool same(const char *b, const char *e, const char *s)
{
    return strlen(s) == (size_t)(e - b) && !strncasecmp(b, s, e - b);
}

/* A [section] line; any section when section is NULL. */
static bool is_header(const char *line, const char *section)
{
    const char *b = line, *e = line + strlen(line);
    trim(&b, &e);
    if (e - b < 2 || *b != '[' || e[-1] != ']') return false;
    b++, e--;
    trim(&b, &e);
    return !section || same(b, e, section);
}

/* A name=value line; returns the value's start or NULL. */
static const char *key_value(const char *line, const char *name)
{
    const char *b = line, *e = strchr(line, '=');
    if (!e) return NULL;
    trim(&b, &e);
    return *b != ';' && *b != '#' && same(b, e, name) ? strchr(line, '=') + 1 : NULL;
}

/* Reads the file into lines; a missing file reads as empty. */
static int ini_read(const char *path, ini *f)
{
    FILE *fp = fopen(path, "rb");
    long size = 0;
    if (fp && (fseek(fp, 0, SEEK_END) || (size = ftell(fp)) < 0 || fseek(fp, 0, SEEK_SET))) {
        fclose(fp);
        return fail(ReadFileFailed, "cannot read %s", path);
    }
    f->buf = malloc(size + 1);
    f->line = malloc((size + 1) * sizeof *f->line);
    if (!f->buf || !f->line) {
        if (fp) fclose(fp);
        return fail(OutOfMemory, "out of memory");
    }
    if (fp) {
        size_t got = fread(f->buf, 1, size, fp);
        fclose(fp);
        if (got != (size_t)size) return fail(ReadFileFailed, "cannot read %s", path);
    }
    f->buf[size] = '\0';
    for (char *s = f->buf; *s; s++) {
        f->line[f->n++] = s;
        if (!(s = strchr(s, '\n'))) break;
        *s = '\0';
    }
    return OK;
}

/* Index of the name line in the section, or -1; *last is the last non-blank line of the
   section (its header when it has none), or -1 when the section is missing. */
static int ini_find(const ini *f, const char *section, const char *name, int *last)
{
    bool in = false;
    *last = -1;
    for (int k = 0; k < f->n; k++) {
        const char *b = f->line[k], *e = b + strlen(b);
        trim(&b, &e);
        if (is_header(f->line[k], NULL)) {
            if (in) break;
            if ((in = is_header(f->line[k], section))) *last = k;
        } else if (in && b < e) {
            *last = k;
            if (name && key_value(f->line[k], name)) return k;
        }
    }
    return -1;
}

/* The persistence object of p with its path set; under the lock. */
static int get(handle_t p, persistence **ps)
{
    if (!(*ps = h_get(p, K_PERSISTENCE)))
        return fail(InvalidHandle, "not a Persistence handle: %lld", (long long)p);
    if (!(*ps)->path || !*(*ps)->path) return fail(PathNotSet, "the persistence path is not set");
    return OK;
}

int pers_save(handle_t p, const char *section, const char *name, const char *value)
{
    if (!section || !name || !value) return fail(NullPointer, "null string");
    persistence *ps;
    ini f = { 0 };
    int at, last, rc;
    pthread_mutex_lock(&lock);
    if (!(rc = get(p, &ps)) && !(rc = ini_read(ps->path, &f))) {
        at = ini_find(&f, section, name, &last);
        FILE *fp = fopen(ps->path, "wb");
        if (!fp) {
            rc = fail(OpenFileFailed, "cannot open %s for writing", ps->path);
        } else {
            for (int k = 0; k < f.n; k++) {
                if (k == at) fprintf(fp, "%s=%s\n", name, value);
                else fprintf(fp, "%s\n", f.line[k]);
                if (k == last && at < 0) fprintf(fp, "%s=%s\n", name, value);
            }
            if (last < 0) fprintf(fp, "%s[%s]\n%s=%s\n", f.n ? "\n" : "", section, name, value);
            bool bad = ferror(fp);
            if (fclose(fp) || bad) rc = fail(WriteFileFailed, "cannot write %s", ps->path);
        }
    }
    free(f.buf);
    free(f.line);
    pthread_mutex_unlock(&lock);
    return rc;
}

int pers_load(handle_t p, const char *section, const char *name, char *out, int outlen)
{
    if (!section || !name || !out) return fail(NullPointer, "null pointer");
    persistence *ps;
    ini f = { 0 };
    int at, last, rc;
    pthread_mutex_lock(&lock);
    if (!(rc = get(p, &ps)) && !(rc = ini_read(ps->path, &f))) {
        at = ini_find(&f, section, name, &last);
        if (last < 0) {
            rc = fail(DataNotAvailable, "no section [%s] in %s", section, ps->path);
        } else if (at < 0) {
            rc = fail(DataNotAvailable, "no %s in [%s] of %s", name, section, ps->path);
        } else {
            const char *b = key_value(f.line[at], name), *e = b + strlen(b);
            trim(&b, &e);
            if (e - b >= outlen) rc = fail(OutBufferTooSmall, "%s in [%s] is too long", name, section);
            else memcpy(out, b, e - b), out[e - b] = '\0';
        }
    }
    free(f.buf);
    free(f.line);
    pthread_mutex_unlock(&lock);
    return rc;
}

bool pers_has_section(handle_t p, const char *section)
{
    persistence *ps;
    ini f = { 0 };
    int last = -1;
    pthread_mutex_lock(&lock);
    if (section && !get(p, &ps) && !ini_read(ps->path, &f)) ini_find(&f, section, NULL, &last);
    free(f.buf);
    free(f.line);
    pthread_mutex_unlock(&lock);
    return last >= 0;
}

int pers_save_double(handle_t p, const char *section, const char *name, double value)
{
    char text[40];
    locale_t c = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0), old = uselocale(c);
    snprintf(text, sizeof text, "%.15g", value);          /* the shortest text that reads back */
    if (strtod(text, NULL) != value) snprintf(text, sizeof text, "%.17g", value);
    uselocale(old);
    if (c) freelocale(c);
    return pers_save(p, section, name, text);
}

int pers_load_double(handle_t p, const char *section, const char *name, double *value)
{
    char text[64], *end;
    int rc = pers_load(p, section, name, text, sizeof text);
    if (rc) return rc;
    locale_t c = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0), old = uselocale(c);
    double d = strtod(text, &end);
    uselocale(old);
    if (c) freelocale(c);
    if (end == text || *end) return fail(ReadFileFailed, "%s in [%s] is not a number: %s", name, section, text);
    *value = d;
    return OK;
}

EXPORT handle_t Persistence_New(void)
{
    persistence *ps = calloc(1, sizeof *ps);
    handle_t h = 0;
    if (ps && (ps->section = strdup("General"))) h = h_new(K_PERSISTENCE, ps, pers_destroy);
    else fail(OutOfMemory, "out of memory");
    if (!h && ps) pers_destroy(ps);
    return h;
}

EXPORT int Persistence_Free(handle_t h) { return h_free(h, K_PERSISTENCE); }

/* Replaces the path or the section with a copy of text. */
static int set_text(handle_t h, const char *text, bool path)
{
    if (!text) return fail(NullPointer, "null string");
    int rc = OK;
    pthread_mutex_lock(&lock);
    persistence *ps = h_get(h, K_PERSISTENCE);
    char *copy = strdup(text);
    if (!ps) rc = fail(InvalidHandle, "not a Persistence handle: %lld", (long long)h);
    else if (!copy) rc = fail(OutOfMemory, "out of memory");
    else {
        char **field = path ? &ps->path : &ps->section;
        free(*field);
        *field = copy;
        copy = NULL;
    }
    free(copy);
    pthread_mutex_unlock(&lock);
    return rc;
}

EXPORT int Persistence_PathSet(handle_t h, const char *path) { return set_text(h, path, true); }
EXPORT int Persistence_SectionSet(handle_t h, const char *section) { return set_text(h, section, false); }

/* Saves into the section set by SectionSet: as text, or as a double when text is NULL. */
static int save_here(handle_t h, const char *name, const char *text, double d)
{
    int rc;
    pthread_mutex_lock(&lock);
    persistence *ps = h_get(h, K_PERSISTENCE);
    if (!ps) rc = fail(InvalidHandle, "not a Persistence handle: %lld", (long long)h);
    else rc = text ? pers_save(h, ps->section, name, text) : pers_save_double(h, ps->section, name, d);
    pthread_mutex_unlock(&lock);
    return rc;
}

EXPORT int Persistence_SaveString(handle_t h, const char *name, const char *value)
{
    return value ? save_here(h, name, value, 0) : fail(NullPointer, "null string");
}

EXPORT int Persistence_SaveDouble(handle_t h, const char *name, double value)
{
    return save_here(h, name, NULL, value);
}

EXPORT int Persistence_SaveInt(handle_t h, const char *name, int value)
{
    char text[16];
    snprintf(text, sizeof text, "%d", value);
    return save_here(h, name, text, 0);
}
