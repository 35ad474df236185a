/* Stands in for the Windows API calls of user32.dll (and ShellExecute of shell32.dll) that
   FuncDLL and WinApi declare. Under Mono a control's Handle is its X11 window: SendMessage
   posts the message there as the ClientMessage "_SWF_PostMessageAtom" that Mono's X11 driver
   turns into a posted message {hwnd, msg, wParam, lParam}. Callable from any thread. */
#include <X11/Xlib.h>
#include <pthread.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>

extern char **environ;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *dpy;
static Atom postAtom;

/* Posts msg to the window hwnd; also used by the engine stand-in */
int PostToWindow(void *hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (!dpy && (dpy = XOpenDisplay(NULL)))
        postAtom = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    if (dpy && hwnd)
    {
        XEvent ev = { 0 };
        ev.xclient.type = ClientMessage;
        ev.xclient.window = (Window)hwnd;
        ev.xclient.message_type = postAtom;
        ev.xclient.format = 32;
        ev.xclient.data.l[0] = (long)hwnd;
        ev.xclient.data.l[1] = msg;
        ev.xclient.data.l[2] = wParam;
        ev.xclient.data.l[3] = lParam;
        ok = XSendEvent(dpy, (Window)hwnd, False, NoEventMask, &ev) != 0;
        XFlush(dpy);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Both declared forms: (hwnd, int, int, IntPtr) and (hwnd, int, int, int); the reply is never read */
int SendMessage(void *hwnd, int msg, int wParam, intptr_t lParam)
{
    PostToWindow(hwnd, msg, wParam, lParam);
    /* A WM_LBUTTONDOWN sent on a click captures the mouse, so on Windows the window then gets
       the button-up too; posted, it comes after the up, so the up is posted after it (else the
       window keeps the capture and takes the next click) */
    if (msg == 0x201)
        PostToWindow(hwnd, 0x202, 0, lParam);
    return 0;
}

/* The overridden SetBoundsCore has already moved the window */
int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, int flags)
{
    return 1;
}

int ReleaseCapture(void)
{
    return 1;
}

/* No hooks: the callers then fall back to their KeyDown/Leave handlers */
int SetWindowsHookEx(int idHook, void *proc, void *hMod, int threadId)
{
    return 0;
}

int CallNextHookEx(int hook, int nCode, int wParam, intptr_t lParam)
{
    return 0;
}

int UnhookWindowsHookEx(int hook)
{
    return 0;
}

/* Hands the file to xdg-open where it exists, else prints it */
void *ShellExecute(void *hwnd, const char *op, const char *file, const char *args, const char *dir, int show)
{
    pid_t pid;
    char *argv[] = { "xdg-open", (char *)file, NULL };
    if (posix_spawnp(&pid, argv[0], NULL, NULL, argv, environ) == 0)
        return (void *)42;
    printf("ShellExecute: %s %s\n", op, file);
    fflush(stdout);
    return (void *)2;
}
