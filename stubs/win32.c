/* Stand-in for the kernel32, user32 and shell32 functions that linkMaker imports, for Mono on
 * Linux (linkMaker.exe.config maps those dlls here). Links are made with symlink and link;
 * window placements are read and set on the X window; the rest accepts and does nothing. */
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

/* X11, for the window placement (libX11.so.6, linked by name; only the calls used here). */
typedef struct _XDisplay Display;
typedef unsigned long Window;
Display *XOpenDisplay(const char *name);
int XQueryTree(Display *display, Window window, Window *root, Window *parent, Window **children, unsigned int *count);
int XGetGeometry(Display *display, Window window, Window *root, int *x, int *y, unsigned int *width, unsigned int *height, unsigned int *border, unsigned int *depth);
int XTranslateCoordinates(Display *display, Window from, Window to, int x, int y, int *to_x, int *to_y, Window *child);
int XMoveResizeWindow(Display *display, Window window, int x, int y, unsigned int width, unsigned int height);
int XSync(Display *display, int discard);
int XFree(void *data);

/* Under Mono a form's handle is the X window of its client area; its parent is the top-level
 * window, the one that moves. Returns 0 when there is no display or no window. */
static Window top_level(void *window, Display **display)
{
    static Display *opened;
    Window root, parent = 0, *children = NULL;
    unsigned int count;
    if (!opened)
        opened = XOpenDisplay(NULL);
    *display = opened;
    if (!opened || !window)
        return 0;
    XQueryTree(opened, (Window)window, &root, &parent, &children, &count);
    if (children)
        XFree(children);
    return parent;
}

/* WINDOWPLACEMENT is eleven 32-bit fields: length, flags, showCmd, ptMinPosition,
 * ptMaxPosition and rcNormalPosition (left, top, right, bottom). */
#define PLACEMENT_SIZE 44

int SetWindowPlacement(void *window, const int32_t *placement)
{
    Display *display;
    const int32_t *rect = placement + 7;
    if (rect[2] <= rect[0] || rect[3] <= rect[1])
        return 0;
    Window top = top_level(window, &display);
    if (!top)
        return 0;
    XMoveResizeWindow(display, top, rect[0], rect[1], rect[2] - rect[0], rect[3] - rect[1]);
    XSync(display, 0);
    return 1;
}

int GetWindowPlacement(void *window, int32_t *placement)
{
    Display *display;
    Window root, child, top = top_level(window, &display);
    int x, y;
    unsigned int width, height, border, depth;
    memset(placement, 0, PLACEMENT_SIZE);
    placement[0] = PLACEMENT_SIZE;
    placement[2] = 1;
    if (!top)
        return 0;
    XGetGeometry(display, top, &root, &x, &y, &width, &height, &border, &depth);
    XTranslateCoordinates(display, top, root, 0, 0, &x, &y, &child);
    placement[7] = x;
    placement[8] = y;
    placement[9] = x + (int)width;
    placement[10] = y + (int)height;
    return 1;
}
