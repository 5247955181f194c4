/*
 * Stand-in for the Windows input API (user32.dll), built to libuser32.so, which Mono loads for
 * DllImport("user32.dll") from beside the exe. Key and mouse events are not sent to a system:
 * each keybd_event and mouse_event call appends a line with its arguments to the file named by
 * USER32_LOG (stderr when unset). MapVirtualKey gives PC set 1 scan codes, GetAsyncKeyState reads
 * the X server's key state for the left and right Shift, Ctrl and Alt keys.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>

static void record(const char *line)
{
    const char *path = getenv("USER32_LOG");
    FILE *out = path ? fopen(path, "a") : stderr;
    if (!out)
        return;
    fputs(line, out);
    if (out != stderr)
        fclose(out);
    else
        fflush(out);
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    char line[80];
    snprintf(line, sizeof line, "keybd_event vk=0x%02x scan=0x%02x flags=0x%x\n", vk, scan, flags);
    record(line);
}

void mouse_event(unsigned int flags, unsigned int dx, unsigned int dy, unsigned int data, void *extra)
{
    char line[80];
    snprintf(line, sizeof line, "mouse_event flags=0x%x dx=%u dy=%u data=%u\n", flags, dx, dy, data);
    record(line);
}

unsigned int MapVirtualKey(unsigned int code, unsigned int type)
{
    static const char *rows[] = { "1234567890", "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" };
    static const unsigned int rowStart[] = { 0x02, 0x10, 0x1E, 0x2C };
    static const unsigned int named[][2] = {
        { 0x0D, 0x1C }, { 0x20, 0x39 }, { 0x1B, 0x01 }, { 0x09, 0x0F },
        { 0x10, 0x2A }, { 0xA0, 0x2A }, { 0xA1, 0x36 }, { 0x11, 0x1D }, { 0xA2, 0x1D }, { 0xA3, 0x1D },
        { 0x12, 0x38 }, { 0xA4, 0x38 }, { 0xA5, 0x38 },
        { 0x26, 0x48 }, { 0x25, 0x4B }, { 0x27, 0x4D }, { 0x28, 0x50 },
        { 0x7A, 0x57 }, { 0x7B, 0x58 },
    };
    size_t i;
    if (type != 0)
        return 0;
    for (i = 0; i < 4; i++) {
        const char *at = code ? strchr(rows[i], (int)code) : NULL;
        if (at)
            return rowStart[i] + (unsigned int)(at - rows[i]);
    }
    if (code >= 0x70 && code <= 0x79) /* F1 to F10 */
        return 0x3B + code - 0x70;
    for (i = 0; i < sizeof named / sizeof named[0]; i++)
        if (named[i][0] == code)
            return named[i][1];
    return 0;
}

short GetAsyncKeyState(int vk)
{
    static Display *display;
    static const unsigned int syms[][2] = {
        { 0xA0, XK_Shift_L }, { 0xA1, XK_Shift_R }, { 0xA2, XK_Control_L },
        { 0xA3, XK_Control_R }, { 0xA4, XK_Alt_L }, { 0xA5, XK_Alt_R },
    };
    char keymap[32];
    size_t i;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    for (i = 0; i < 6; i++) {
        if (syms[i][0] == (unsigned int)vk) {
            KeyCode keycode = XKeysymToKeycode(display, syms[i][1]);
            XQueryKeymap(display, keymap);
            return keycode && (keymap[keycode / 8] & (1 << (keycode % 8))) ? (short)0x8000 : 0;
        }
    }
    return 0;
}

int RegisterHotKey(void *window, int id, unsigned int modifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *window, int id)
{
    return 1;
}
