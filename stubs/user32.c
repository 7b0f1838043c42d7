/* Stand-in for the three user32.dll calls of Form1, built as libuser32.so for Mono. It has no
 * windows of its own: the calling process's id serves as the foreground window's handle. */
#include <stdint.h>
#include <unistd.h>

int GetForegroundWindow(void) { return getpid(); }

intptr_t GetWindowThreadProcessId(intptr_t hwnd, intptr_t *process_id)
{
    *process_id = hwnd;
    return hwnd;
}

int SetForegroundWindow(intptr_t hwnd) { return hwnd != 0; }
