/* Stand-in for the x86 Visual C++ runtime that the engine shipped with: operator new and delete,
 * memmove_s and the default invalid-parameter handler. The managed code keeps native pointers in
 * 32-bit fields, so every block comes from one region mapped below 2 GB. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>

#define REGION_SIZE (256u << 20)
#define HEADER 16u

/* A freed block keeps its size in its header and the next free block in its first word. */
struct block { uint32_t size; uint32_t pad[3]; };

static unsigned char *region, *top;
static struct block *free_list;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int map_region(void)
{
    for (uintptr_t at = 0x20000000u; at + REGION_SIZE <= 0x80000000u; at += 0x10000000u) {
        void *p = mmap((void *)at, REGION_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == (void *)at) {
            region = top = p;
            return 1;
        }
        if (p != MAP_FAILED)
            munmap(p, REGION_SIZE);
    }
    return 0;
}

static struct block **next_of(struct block *b) { return (struct block **)(b + 1); }

void *new(uint32_t size)
{
    uint32_t want = size == 0 ? 16u : (size + 15u) & ~15u;
    void *result = NULL;
    pthread_mutex_lock(&lock);
    if (region != NULL || map_region()) {
        struct block **link = &free_list;
        while (*link != NULL && (*link)->size < want)
            link = next_of(*link);
        if (*link != NULL) {
            struct block *b = *link;
            *link = *next_of(b);
            result = b + 1;
        } else if ((size_t)(region + REGION_SIZE - top) >= want + HEADER) {
            struct block *b = (struct block *)top;
            b->size = want;
            top += want + HEADER;
            result = b + 1;
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

void delete(void *p)
{
    if (p == NULL)
        return;
    struct block *b = (struct block *)p - 1;
    pthread_mutex_lock(&lock);
    *next_of(b) = free_list;
    free_list = b;
    pthread_mutex_unlock(&lock);
}

void _invalid_parameter_noinfo(void)
{
    fputs("Invalid parameter passed to a C runtime function.\n", stderr);
    abort();
}

int memmove_s(void *dest, uint32_t dest_size, const void *src, uint32_t count)
{
    if (count == 0)
        return 0;
    if (dest == NULL || src == NULL) {
        _invalid_parameter_noinfo();
        return EINVAL;
    }
    if (dest_size < count) {
        _invalid_parameter_noinfo();
        return ERANGE;
    }
    memmove(dest, src, count);
    return 0;
}
