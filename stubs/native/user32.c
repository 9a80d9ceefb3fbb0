/*
 * Stand-in for Windows user32.dll, for running the program under Mono on Linux.
 * Only the functions the program declares with [DllImport("user32.dll")]:
 * ReleaseCapture, SendMessage (borderless-window drag; nothing to do on Linux)
 * and RegisterDeviceNotification / UnregisterDeviceNotification (USB arrival notices).
 */
#include <stdint.h>

static intptr_t next_notification_handle = 1;

/* BOOL ReleaseCapture(void): the mouse capture is always released. */
int ReleaseCapture(void)
{
    return 1;
}

/* LRESULT SendMessage(HWND, UINT, WPARAM, LPARAM): the drag message has no effect here. */
int SendMessage(intptr_t hWnd, int msg, int wParam, int lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}

/* HDEVNOTIFY RegisterDeviceNotification(HANDLE, LPVOID, DWORD): a non-zero handle; no notices are ever sent. */
intptr_t RegisterDeviceNotification(intptr_t recipient, intptr_t filter, int flags)
{
    (void)recipient;
    (void)filter;
    (void)flags;
    return next_notification_handle++;
}

/* BOOL UnregisterDeviceNotification(HDEVNOTIFY) */
int UnregisterDeviceNotification(intptr_t handle)
{
    (void)handle;
    return 1;
}
