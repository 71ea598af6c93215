/*
 * Stand-in for the two functions of Windows' user32.dll that MRXManager calls itself
 * (MRXManager NativeMethods: FindWindow, SendMessage with WM_COPYDATA, used by the options window to
 * tell a running Data Collector that the depth format changed). Mono has no user32 on this
 * machine; its windows are X11 windows that these functions cannot find, so FindWindow finds no
 * window and SendMessage delivers nothing. Built as libuser32.so, which Mono loads for
 * "user32.dll".
 */

#include <stddef.h>
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

/* No window of the given class or title exists here: a null window handle. */
EXPORT void *FindWindow(const void *className, const void *windowName)
{
    (void)className;
    (void)windowName;
    return NULL;
}

EXPORT void *FindWindowW(const void *className, const void *windowName)
{
    return FindWindow(className, windowName);
}

EXPORT void *FindWindowA(const void *className, const void *windowName)
{
    return FindWindow(className, windowName);
}

/* No window receives the message: the result 0 a window returns when it did not handle it. */
EXPORT intptr_t SendMessage(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    (void)window;
    (void)message;
    (void)wParam;
    (void)lParam;
    return 0;
}

EXPORT intptr_t SendMessageW(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    return SendMessage(window, message, wParam, lParam);
}

EXPORT intptr_t SendMessageA(void *window, int message, intptr_t wParam, intptr_t lParam)
{
    return SendMessage(window, message, wParam, lParam);
}
