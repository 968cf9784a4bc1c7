/* Stand-in for the kernel32, user32 and shell32 functions that linkMaker imports, for Mono on
 * Linux (linkMaker.exe.config maps those dlls here). Links are made with symlink and link;
 * window placements are kept per window handle; the rest accepts and does nothing. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t wchar16;

/* UTF-16 to UTF-8, with '\' turned into '/'; the caller frees the result. */
static char *to_path(const wchar16 *text)
{
    size_t n = 0, i = 0;
    while (text[n])
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    while (i < n) {
        uint32_t c = text[i++];
        if (c >= 0xD800 && c < 0xDC00 && i < n && text[i] >= 0xDC00 && text[i] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (text[i++] - 0xDC00);
        if (c == '\\')
            c = '/';
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | (c >> 12 & 0x3F));
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return out;
}

unsigned char CreateSymbolicLinkW(const wchar16 *link, const wchar16 *target, uint32_t flags)
{
    char *l = to_path(link), *t = to_path(target);
    int ok = symlink(t, l) == 0;
    free(l);
    free(t);
    return ok;
}

int CreateHardLinkW(const wchar16 *name, const wchar16 *existing, void *security)
{
    char *l = to_path(name), *e = to_path(existing);
    int ok = link(e, l) == 0;
    free(l);
    free(e);
    return ok;
}

/* DROPFILES: pFiles (offset of the names), pt, fNC, fWide; then the names, each ended by a
 * zero, the list ended by one more. 0xFFFFFFFF asks for their count. */
uint32_t DragQueryFileW(const uint8_t *drop, uint32_t index, wchar16 *buffer, uint32_t size)
{
    const uint8_t *names = drop + *(const uint32_t *)drop;
    int wide = *(const int32_t *)(drop + 16);
    uint32_t count = 0;
    for (;;) {
        uint32_t len = 0;
        while (wide ? ((const wchar16 *)names)[len] : names[len])
            len++;
        if (len == 0)
            return index == 0xFFFFFFFF ? count : 0;
        if (count++ == index) {
            if (!buffer)
                return len;
            uint32_t i;
            for (i = 0; i < len && i + 1 < size; i++)
                buffer[i] = wide ? ((const wchar16 *)names)[i] : names[i];
            if (size)
                buffer[i] = 0;
            return i;
        }
        names += (len + 1) * (wide ? 2 : 1);
    }
}

void DragFinish(void *drop) {}
void DragAcceptFiles(void *window, int accept) {}
int ChangeWindowMessageFilter(uint32_t message, uint32_t flag) { return 1; }
intptr_t SendMessageW(void *window, uint32_t message, uintptr_t wparam, intptr_t lparam) { return 0; }

/* WINDOWPLACEMENT is eleven 32-bit fields. */
#define PLACEMENT_SIZE 44
#define WINDOWS 64
static struct { void *window; uint8_t placement[PLACEMENT_SIZE]; } placements[WINDOWS];

int SetWindowPlacement(void *window, const uint8_t *placement)
{
    int i, free_slot = -1;
    for (i = 0; i < WINDOWS; i++) {
        if (placements[i].window == window)
            break;
        if (free_slot < 0 && !placements[i].window)
            free_slot = i;
    }
    if (i == WINDOWS)
        i = free_slot;
    if (i < 0)
        return 0;
    placements[i].window = window;
    memcpy(placements[i].placement, placement, PLACEMENT_SIZE);
    return 1;
}

int GetWindowPlacement(void *window, uint8_t *placement)
{
    for (int i = 0; i < WINDOWS; i++) {
        if (placements[i].window == window) {
            memcpy(placement, placements[i].placement, PLACEMENT_SIZE);
            return 1;
        }
    }
    memset(placement, 0, PLACEMENT_SIZE);
    *(uint32_t *)placement = PLACEMENT_SIZE;
    return 1;
}
