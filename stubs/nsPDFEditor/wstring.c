/* Stand-in for the x86 Visual C++ std::wstring (std.wstring on the managed side): 28
 * bytes, a proxy word at 0, 16 bytes at 4 that hold 8 UTF-16 units inline or a heap pointer, the
 * size at 20 and the capacity at 24. Inline while the capacity is below 8, so an all-zero string
 * reads as "". Heap text comes from the stand-in's operator new. */
#include <stdint.h>
#include <string.h>

void *new(uint32_t size);
void delete(void *p);

typedef struct {
    uint32_t proxy;
    union { uint16_t buf[8]; uint32_t ptr; } bx;
    uint32_t size;
    uint32_t capacity;
} wstring;

static uint16_t *text(wstring *s)
{
    return s->capacity < 8 ? s->bx.buf : (uint16_t *)(uintptr_t)s->bx.ptr;
}

static void tidy(wstring *s)
{
    if (s->capacity >= 8)
        delete((void *)(uintptr_t)s->bx.ptr);
    s->capacity = 7;
    s->size = 0;
    s->bx.buf[0] = 0;
}

wstring *ConstructWideString(wstring *s)
{
    s->proxy = 0;
    s->capacity = 7;
    s->size = 0;
    s->bx.buf[0] = 0;
    return s;
}

void DestroyWideString(wstring *s) { tidy(s); }

uint16_t *WideStringData(wstring *s) { return text(s); }

/* Copes with chars that point into s itself: the new text is in place before the old is freed. */
static wstring *assign(wstring *s, const uint16_t *chars, uint32_t count)
{
    if (count <= (s->capacity < 8 ? 7u : s->capacity)) {
        if (s->capacity < 8)
            s->capacity = 7;
        memmove(text(s), chars, count * 2u);
        text(s)[count] = 0;
        s->size = count;
        return s;
    }
    uint16_t *copy = new((count + 1u) * 2u);
    if (copy == NULL)
        return s;
    memcpy(copy, chars, count * 2u);
    copy[count] = 0;
    if (s->capacity >= 8)
        delete((void *)(uintptr_t)s->bx.ptr);
    s->bx.ptr = (uint32_t)(uintptr_t)copy;
    s->capacity = count;
    s->size = count;
    return s;
}

wstring *AssignWideStringChars(wstring *s, const uint16_t *chars)
{
    uint32_t count = 0;
    while (chars[count] != 0)
        count++;
    return assign(s, chars, count);
}

wstring *AssignWideString(wstring *s, wstring *other)
{
    return s == other ? s : assign(s, text(other), other->size);
}
