/* Stand-in for the tracking device's native library EngineIO.dll: Collection, a list of
   (int64, double) items with 1-based indexes. */
#include <stdlib.h>
#include "engineio.h"

static void coll_destroy(void *p)
{
    collection *c = p;
    free(c->items);
    free(c);
}

int coll_add(collection *c, int64_t i, double d)
{
    if (c->count == c->cap) {
        int cap = c->cap ? c->cap * 2 : 16;
        citem *items = realloc(c->items, cap * sizeof *items);
        if (!items) return fail(OutOfMemory, "out of memory");
        c->items = items;
        c->cap = cap;
    }
    c->items[c->count++] = (citem){ i, d };
    return OK;
}

EXPORT handle_t Collection_New(void)
{
    collection *c = calloc(1, sizeof *c);
    if (!c) { fail(OutOfMemory, "out of memory"); return 0; }
    handle_t h = h_new(K_COLLECTION, c, coll_destroy);
    if (!h) free(c);
    return h;
}

EXPORT int Collection_Free(handle_t h) { return h_free(h, K_COLLECTION); }

EXPORT int Collection_Add(handle_t h, int64_t i, double d)
{
    COLL(c, h);
    return coll_add(c, i, d);
}

EXPORT int Collection_Count(handle_t h)
{
    collection *c = h_get(h, K_COLLECTION);
    if (!c) { fail(InvalidHandle, "not a collection handle: %lld", (long long)h); return 0; }
    return c->count;
}

static citem *item_at(handle_t h, int index)
{
    collection *c = h_get(h, K_COLLECTION);
    if (!c) { fail(InvalidHandle, "not a collection handle: %lld", (long long)h); return NULL; }
    if (index < 1 || index > c->count) {
        fail(InvalidIndex, "index %d is outside 1..%d", index, c->count);
        return NULL;
    }
    return &c->items[index - 1];
}

EXPORT int64_t Collection_Int(handle_t h, int index)
{
    citem *it = item_at(h, index);
    return it ? it->i : 0;
}

EXPORT double Collection_Double(handle_t h, int index)
{
    citem *it = item_at(h, index);
    return it ? it->d : 0.0;
}

EXPORT int Collection_Remove(handle_t h, int index)
{
    COLL(c, h);
    if (!item_at(h, index)) return InvalidIndex;
    for (int k = index; k < c->count; k++) c->items[k - 1] = c->items[k];
    c->count--;
    return OK;
}

EXPORT int Collection_Clear(handle_t h)
{
    COLL(c, h);
    c->count = 0;
    return OK;
}
