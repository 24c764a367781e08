/*
 * Stand-in for the Windows API (user32, Shcore, gdi32, advapi32) under mono on Linux.
 * Not the real Windows DLLs: each function here only lets the project's code go on, with
 * success or a neutral value, and answers from this machine's X display where the program's result
 * depends on it. Built by stubs/winapi/winapi.targets on non-Windows only; the exe's .config
 * maps the Windows DLL names to this library. Nothing of it is built or used on Windows.
 */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int x; int y; } POINT;

/* One connection to the X display, opened at the first call that needs it. */
static Display *x_display(void)
{
    static Display *display;
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

/* The X display's size in pixels and its dots per inch; 0 when no display can be opened. */
static int display_metrics(int *width, int *height, int *dpi)
{
    Display *display = x_display();
    if (display == NULL)
        return 0;
    int screen = DefaultScreen(display);
    *width = DisplayWidth(display, screen);
    *height = DisplayHeight(display, screen);
    int mm = DisplayWidthMM(display, screen);
    *dpi = mm > 0 ? (int)(*width * 25.4 / mm + 0.5) : 96;
    return 1;
}

/* user32 */
int SetProcessDpiAwarenessContext(intptr_t context) { return 1; }
int SetProcessDPIAware(void) { return 1; }
intptr_t MonitorFromPoint(POINT pt, unsigned int flags) { return 1; }

/* Shcore: the X display's DPI for every monitor. */
int GetDpiForMonitor(intptr_t monitor, int type, unsigned int *dpiX, unsigned int *dpiY)
{
    int width, height, dpi = 96;
    display_metrics(&width, &height, &dpi);
    *dpiX = *dpiY = (unsigned int)dpi;
    return 0;
}

/* gdi32: DESKTOPVERTRES (117) and DESKTOPHORZRES (118) are the X display's size in pixels. */
int GetDeviceCaps(intptr_t hdc, int index)
{
    int width = 0, height = 0, dpi;
    display_metrics(&width, &height, &dpi);
    if (index == 118) return width;
    if (index == 117) return height;
    return 0;
}

/* advapi32: no Windows registry here, so every key opened is reported missing. */
unsigned int RegOpenKeyEx(uintptr_t hive, const char *subKey, unsigned int options, int sam, uintptr_t *result)
{
    *result = 0;
    return 2;
}
unsigned int RegCloseKey(uintptr_t key) { return 0; }
int RegQueryValueEx(uintptr_t key, const char *name, int reserved, unsigned int *type, char *data, unsigned int *size) { return 2; }
unsigned int RegSetValueEx(uintptr_t key, const char *name, int reserved, int type, void *data, int size) { return 2; }

/* user32: windows, hotkeys and messages. There is no Windows window manager here: each call
 * reports success and changes nothing. */
int RegisterWindowMessage(const void *name) { return 0xC100; }
int ChangeWindowMessageFilter(int msg, int flag) { return 1; }
intptr_t SendMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int ReleaseCapture(void) { return 1; }
int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned int flags) { return 1; }
int SetForegroundWindow(intptr_t hwnd) { return 1; }
int SetWindowDisplayAffinity(intptr_t hwnd, unsigned int affinity) { return 1; }
int RegisterHotKey(intptr_t hwnd, int id, unsigned int modifiers, unsigned int vk) { return 1; }
int UnregisterHotKey(intptr_t hwnd, int id) { return 1; }

/* ole32: mono creates a COM class (NAudio's device enumerator, the Task Scheduler) through
 * CoCreateInstance. There is no COM here: every class is a bare object with IUnknown alone, so a
 * cast to any of its interfaces fails as for a class that is not registered. The library's soname
 * is ole32.dll, so mono's own lookup of that name finds it once the program has loaded it. */
typedef struct { void **vtable; } COMOBJECT;
static const unsigned char IID_IUnknown[16] = { 0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };
static long ComQueryInterface(COMOBJECT *self, const void *iid, void **out)
{
    const unsigned char *bytes = iid;
    int i;
    for (i = 0; i < 16 && bytes[i] == IID_IUnknown[i]; i++)
        ;
    *out = i == 16 ? self : 0;
    return i == 16 ? 0 : (long)0x80004002;
}
static unsigned int ComAddRefRelease(COMOBJECT *self) { return 1; }
static void *com_vtable[3] = { (void *)ComQueryInterface, (void *)ComAddRefRelease, (void *)ComAddRefRelease };
static COMOBJECT com_object = { com_vtable };
long CoCreateInstance(const void *clsid, void *outer, unsigned int context, const void *iid, void **out)
{
    *out = &com_object;
    return 0;
}

/* user32: the windows under the mouse, in front and on the desktop, answered from the X display:
 * a window is the X window itself (under mono on X11 a form's Handle is one too), a top-level
 * window a mapped child of the root window. An X error (a window gone) makes the call fail. */
static int ignore_x_error(Display *display, XErrorEvent *error) { return 0; }
intptr_t WindowFromPoint(POINT pt)
{
    Display *display = x_display();
    Window root, parent, *children = NULL, found = 0;
    unsigned int count, i;
    XWindowAttributes attributes;
    if (display == NULL || !XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count))
        return 0;
    XErrorHandler previous = XSetErrorHandler(ignore_x_error);
    for (i = count; i-- > 0 && found == 0;)
        if (XGetWindowAttributes(display, children[i], &attributes) && attributes.map_state == IsViewable
            && pt.x >= attributes.x && pt.x < attributes.x + attributes.width + 2 * attributes.border_width
            && pt.y >= attributes.y && pt.y < attributes.y + attributes.height + 2 * attributes.border_width)
            found = children[i];
    XSetErrorHandler(previous);
    if (children != NULL)
        XFree(children);
    return (intptr_t)found;
}
intptr_t GetDesktopWindow(void) { return 0; }
intptr_t GetForegroundWindow(void)
{
    Display *display = x_display();
    Window focus = 0, root, parent, *children;
    unsigned int count, mask;
    int revert, x, y;
    if (display == NULL)
        return 0;
    XErrorHandler previous = XSetErrorHandler(ignore_x_error);
    XGetInputFocus(display, &focus, &revert);
    /* PointerRoot (1): the focus follows the pointer, to the top-level window under it. */
    if (focus == PointerRoot)
        XQueryPointer(display, DefaultRootWindow(display), &root, &focus, &x, &y, &x, &y, &mask);
    while (focus > 1 && XQueryTree(display, focus, &root, &parent, &children, &count))
    {
        if (children != NULL)
            XFree(children);
        if (parent == root)
            break;
        focus = parent;
    }
    XSync(display, False);
    XSetErrorHandler(previous);
    return focus > 1 ? (intptr_t)focus : 0;
}
/* The window's bounds in root coordinates, its border included. */
int GetWindowRect(intptr_t hwnd, int *rect)
{
    Display *display = x_display();
    XWindowAttributes attributes;
    Window child;
    int x, y, found;
    if (display == NULL || hwnd == 0)
        return 0;
    XErrorHandler previous = XSetErrorHandler(ignore_x_error);
    found = XGetWindowAttributes(display, (Window)hwnd, &attributes)
        && XTranslateCoordinates(display, (Window)hwnd, attributes.root, 0, 0, &x, &y, &child);
    XSetErrorHandler(previous);
    if (!found)
        return 0;
    rect[0] = x - attributes.border_width;
    rect[1] = y - attributes.border_width;
    rect[2] = x + attributes.width + attributes.border_width;
    rect[3] = y + attributes.height + attributes.border_width;
    return 1;
}
/* There is no window DC here: the frame that highlights the window under the mouse is not drawn. */
intptr_t GetWindowDC(intptr_t hwnd) { return 0; }
int ReleaseDC(intptr_t hwnd, intptr_t hdc) { return 1; }
int RedrawWindow(intptr_t hwnd, void *rect, intptr_t region, unsigned int flags) { return 1; }
int GetScrollInfo(intptr_t hwnd, int bar, void *info) { return 0; }
void mouse_event(unsigned int flags, int dx, int dy, int data, uintptr_t extra) { }

/* kernel32: a named mutex as a lock on a file in /tmp, so that a second start of the program
 * finds the first: ERROR_ALREADY_EXISTS (183) in errno, which mono reports as the last error. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <sys/file.h>
#include <unistd.h>
intptr_t CreateMutex(void *attributes, int owner, const char *name)
{
    char path[512];
    int i, fd;
    snprintf(path, sizeof path, "/tmp/%s.mutex", name ? name : "mutex");
    for (i = 5; path[i] != 0; i++)
        if (path[i] == '/' || path[i] == '\\')
            path[i] = '_';
    fd = open(path, O_RDWR | O_CREAT, 0600);
    if (fd < 0)
        return 0;
    if (flock(fd, LOCK_EX | LOCK_NB) != 0)
    {
        close(fd);
        errno = 183;
        return 1;
    }
    errno = 0;
    return fd + 1;
}

/* user32: a posted message; there are no other Windows windows to receive it. */
int PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 1; }
