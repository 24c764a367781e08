/*
 * Stand-in for the Windows API (user32, Shcore, gdi32, advapi32) under mono on Linux.
 * Not the real Windows DLLs: each function here only lets the project's code go on, with
 * success or a neutral value, and answers from this machine's X display where a job's result
 * depends on it. Built by stubs/winapi/winapi.targets on non-Windows only; the exe's .config
 * maps the Windows DLL names to this library. Nothing of it is built or used on Windows.
 */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int x; int y; } POINT;

/* The X display's size in pixels and its dots per inch; 0 when no display can be opened. */
static int display_metrics(int *width, int *height, int *dpi)
{
    Display *display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    int screen = DefaultScreen(display);
    *width = DisplayWidth(display, screen);
    *height = DisplayHeight(display, screen);
    int mm = DisplayWidthMM(display, screen);
    *dpi = mm > 0 ? (int)(*width * 25.4 / mm + 0.5) : 96;
    XCloseDisplay(display);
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
unsigned int RegOpenKeyEx(uintptr_t hive, const char *subKey, unsigned int options, int sam, int *result)
{
    *result = 0;
    return 2;
}
unsigned int RegCloseKey(int key) { return 0; }
int RegQueryValueEx(int key, const char *name, int reserved, unsigned int *type, char *data, unsigned int *size) { return 2; }
unsigned int RegSetValueEx(int key, const char *name, int reserved, int type, void *data, int size) { return 2; }
