/*
 * Stand-in for the user32.dll window functions the event watcher (012) calls: EnumWindows, IsWindowVisible,
 * GetWindowText and PostMessage(WM_CLOSE). Under Mono on Linux there is no user32; this library answers
 * them for the top-level windows of the X display ($DISPLAY, e.g. Xvfb). Mono loads it in place of
 * user32 through the dllmap entries in 012's App.config. Global hotkeys (RegisterHotKey) are not here.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int (*WindowEnumProc)(void *hWnd, int lParam);

static Display *display;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static Display *open_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

int EnumWindows(WindowEnumProc proc, int lParam)
{
    Window root, parent, *children = NULL, *copy;
    unsigned int count = 0, i;

    pthread_mutex_lock(&lock);
    if (open_display() == NULL || !XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count)) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    copy = malloc(sizeof(Window) * (count + 1));
    memcpy(copy, children, sizeof(Window) * count);
    if (children != NULL)
        XFree(children);
    pthread_mutex_unlock(&lock);

    for (i = 0; i < count; i++)
        if (!proc((void *)(uintptr_t)copy[i], lParam))
            break;
    free(copy);
    return 1;
}

int IsWindowVisible(void *hWnd)
{
    XWindowAttributes attributes;
    int visible = 0;

    pthread_mutex_lock(&lock);
    if (open_display() != NULL && XGetWindowAttributes(display, (Window)(uintptr_t)hWnd, &attributes))
        visible = attributes.map_state == IsViewable;
    pthread_mutex_unlock(&lock);
    return visible;
}

int GetWindowText(void *hWnd, char *text, int count)
{
    char *name = NULL;
    int length = 0;

    if (count <= 0)
        return 0;
    text[0] = '\0';
    pthread_mutex_lock(&lock);
    if (open_display() != NULL && XFetchName(display, (Window)(uintptr_t)hWnd, &name) && name != NULL) {
        strncpy(text, name, count - 1);
        text[count - 1] = '\0';
        length = strlen(text);
        XFree(name);
    }
    pthread_mutex_unlock(&lock);
    return length;
}

#define WM_CLOSE 0x0010

int PostMessage(void *hWnd, unsigned int msg, void *wParam, void *lParam)
{
    XEvent event;

    if (msg != WM_CLOSE)
        return 0;
    pthread_mutex_lock(&lock);
    if (open_display() == NULL) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)(uintptr_t)hWnd;
    event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = XInternAtom(display, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, (Window)(uintptr_t)hWnd, False, NoEventMask, &event);
    XFlush(display);
    pthread_mutex_unlock(&lock);
    return 1;
}

int PostMessageW(void *hWnd, unsigned int msg, void *wParam, void *lParam)
{
    return PostMessage(hWnd, msg, wParam, lParam);
}
