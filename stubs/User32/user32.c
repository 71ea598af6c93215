/*
 * Stand-in for the user32.dll calls by which MRXManager tells the Data Collector that the depth
 * format changed: 017 OptionsForm.SendProcMessage finds the window titled "Data Collector" and
 * sends it WM_COPYDATA "DepthFormatChange"; 012 DataCollectorForm reads it in its WndProc.
 *
 * Under Mono on X11 there is no WndProc another process can send to: a Mono form is an X window,
 * and Mono's X11 driver (XplatUIX11) turns only one kind of event from outside into a WndProc
 * call, a ClientMessage of type "_SWF_PostMessageAtom" whose 32-bit data words are hwnd, msg,
 * wParam and lParam. A pointer does not cross processes, so WM_COPYDATA's COPYDATASTRUCT and its
 * bytes are copied, as Windows does, into memory the receiving process has mapped; lParam is the
 * copy's address in the receiver.
 *
 * - FindWindowW / FindWindowA (class, title): the window of that title on $DISPLAY (the class is
 *   not looked at). Mono puts a form's title on an outer X window; the form's Handle is that
 *   window's child, and that is what is returned. 0 when there is none.
 * - ChangeWindowMessageFilterEx (hwnd, WM_COPYDATA, MSGFLT_ALLOW, ...), called by the receiver
 *   for its own window: maps a 64 KiB receive block shared with the senders, the file
 *   ${TMPDIR:-/tmp}/user32-copydata-<display>-<hwnd>, below 2 GiB (its address must fit a 32-bit
 *   word), and writes its address at the start of the block. Returns TRUE.
 * - SendMessageW / SendMessageA (hwnd, WM_COPYDATA, wParam, COPYDATASTRUCT *): copies the
 *   structure and its bytes into the window's receive block and posts hwnd, WM_COPYDATA, wParam
 *   and the copy's address to the window. Returns TRUE, or FALSE when the window has no receive
 *   block. Unlike Windows it does not wait for the receiver, so a second message sent before the
 *   first is read takes its place. Any other message is not sent and gives 0.
 */

#define _GNU_SOURCE

#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

#define EXPORT __attribute__((visibility("default")))

#define WM_COPYDATA 0x004A
#define MSGFLT_ALLOW 1

#define BLOCK_SIZE 65536
#define STRUCT_OFFSET 64
#define DATA_OFFSET 128

typedef struct
{
    uintptr_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

static int ignore_x_error(Display *display, XErrorEvent *error)
{
    (void)display;
    (void)error;
    return 0;
}

/* The receive block's file of a window on this display. */
static void block_path(char *path, size_t size, uintptr_t hwnd)
{
    const char *tmp = getenv("TMPDIR");
    char display[64];

    snprintf(display, sizeof display, "%s", getenv("DISPLAY") ? getenv("DISPLAY") : "");
    for (char *c = display; *c; c++)
    {
        if (*c == '/')
        {
            *c = '_';
        }
    }
    snprintf(path, size, "%s/user32-copydata-%s-%lx", tmp ? tmp : "/tmp", display, (unsigned long)hwnd);
}

/* Depth-first search of the window tree for the window of that title. */
static Window find_titled_window(Display *display, Window window, const char *title)
{
    char *name = NULL;
    Window root, parent, *children = NULL, found = 0;
    unsigned int count = 0;

    if (XFetchName(display, window, &name) && name)
    {
        int matches = strcmp(name, title) == 0;

        XFree(name);
        if (matches)
        {
            return window;
        }
    }

    if (XQueryTree(display, window, &root, &parent, &children, &count))
    {
        for (unsigned int i = 0; i < count && !found; i++)
        {
            found = find_titled_window(display, children[i], title);
        }
        if (children)
        {
            XFree(children);
        }
    }

    return found;
}

static void *find_window(const char *title)
{
    Display *display = XOpenDisplay(NULL);
    Window window = 0, root, parent, *children = NULL;
    unsigned int count = 0;
    int (*previous_handler)(Display *, XErrorEvent *);

    if (!display || !title)
    {
        if (display)
        {
            XCloseDisplay(display);
        }
        return NULL;
    }

    /* Windows may go away while the tree is walked. */
    previous_handler = XSetErrorHandler(ignore_x_error);
    window = find_titled_window(display, DefaultRootWindow(display), title);
    if (window && XQueryTree(display, window, &root, &parent, &children, &count))
    {
        if (count > 0)
        {
            window = children[0];
        }
        if (children)
        {
            XFree(children);
        }
    }
    XSync(display, False);
    XSetErrorHandler(previous_handler);
    XCloseDisplay(display);

    return (void *)(uintptr_t)window;
}

EXPORT void *FindWindowA(const char *class_name, const char *window_name)
{
    (void)class_name;
    return find_window(window_name);
}

EXPORT void *FindWindowW(const uint16_t *class_name, const uint16_t *window_name)
{
    char title[1024];
    size_t length = 0;

    (void)class_name;
    if (!window_name)
    {
        return NULL;
    }

    /* UTF-16 to UTF-8 (characters of the basic plane). */
    for (; *window_name && length + 4 < sizeof title; window_name++)
    {
        uint16_t c = *window_name;

        if (c < 0x80)
        {
            title[length++] = (char)c;
        }
        else if (c < 0x800)
        {
            title[length++] = (char)(0xC0 | (c >> 6));
            title[length++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            title[length++] = (char)(0xE0 | (c >> 12));
            title[length++] = (char)(0x80 | ((c >> 6) & 0x3F));
            title[length++] = (char)(0x80 | (c & 0x3F));
        }
    }
    title[length] = '\0';

    return find_window(title);
}

EXPORT int ChangeWindowMessageFilterEx(void *hwnd, unsigned int message, unsigned int action, void *change_filter_struct)
{
    char path[512];
    int file;
    uint8_t *block;

    (void)change_filter_struct;
    if (message != WM_COPYDATA || action != MSGFLT_ALLOW)
    {
        return 1;
    }

    block_path(path, sizeof path, (uintptr_t)hwnd);
    file = open(path, O_RDWR | O_CREAT, 0600);
    if (file < 0)
    {
        return 0;
    }
    if (ftruncate(file, BLOCK_SIZE) != 0)
    {
        close(file);
        return 0;
    }
    block = mmap(NULL, BLOCK_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED | MAP_32BIT, file, 0);
    close(file);
    if (block == MAP_FAILED)
    {
        return 0;
    }

    /* The block stays mapped for the life of the process. */
    *(uint64_t *)block = (uint64_t)(uintptr_t)block;
    return 1;
}

static intptr_t send_message(void *hwnd, unsigned int message, uintptr_t w_param, intptr_t l_param)
{
    const COPYDATASTRUCT *copy_data = (const COPYDATASTRUCT *)l_param;
    char path[512];
    int file;
    uint8_t *block;
    uint64_t receiver_block;
    uint32_t size;
    Display *display;
    XEvent event;
    int (*previous_handler)(Display *, XErrorEvent *);

    if (message != WM_COPYDATA || !copy_data)
    {
        return 0;
    }

    block_path(path, sizeof path, (uintptr_t)hwnd);
    file = open(path, O_RDWR);
    if (file < 0)
    {
        return 0;
    }
    block = mmap(NULL, BLOCK_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED, file, 0);
    close(file);
    if (block == MAP_FAILED)
    {
        return 0;
    }

    receiver_block = *(uint64_t *)block;
    size = copy_data->cbData < BLOCK_SIZE - DATA_OFFSET ? copy_data->cbData : BLOCK_SIZE - DATA_OFFSET;
    memcpy(block + DATA_OFFSET, copy_data->lpData, size);
    ((COPYDATASTRUCT *)(block + STRUCT_OFFSET))->dwData = copy_data->dwData;
    ((COPYDATASTRUCT *)(block + STRUCT_OFFSET))->cbData = size;
    ((COPYDATASTRUCT *)(block + STRUCT_OFFSET))->lpData = (void *)(uintptr_t)(receiver_block + DATA_OFFSET);
    munmap(block, BLOCK_SIZE);

    display = XOpenDisplay(NULL);
    if (!display)
    {
        return 0;
    }

    memset(&event, 0, sizeof event);
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)(uintptr_t)hwnd;
    event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)(uintptr_t)hwnd;
    event.xclient.data.l[1] = WM_COPYDATA;
    event.xclient.data.l[2] = (long)w_param;
    event.xclient.data.l[3] = (long)(receiver_block + STRUCT_OFFSET);

    previous_handler = XSetErrorHandler(ignore_x_error);
    XSendEvent(display, (Window)(uintptr_t)hwnd, False, NoEventMask, &event);
    XSync(display, False);
    XSetErrorHandler(previous_handler);
    XCloseDisplay(display);

    return 1;
}

EXPORT intptr_t SendMessageA(void *hwnd, unsigned int message, uintptr_t w_param, intptr_t l_param)
{
    return send_message(hwnd, message, w_param, l_param);
}

EXPORT intptr_t SendMessageW(void *hwnd, unsigned int message, uintptr_t w_param, intptr_t l_param)
{
    return send_message(hwnd, message, w_param, l_param);
}
