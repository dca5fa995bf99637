/* Stand-in for the Windows API (user32.dll, kernel32.dll) under Mono: no window is ever found,
   and a message sent to none reaches none; LocalAlloc/LocalFree hand on to malloc/free. */
#include <stdlib.h>
#include <stdint.h>

intptr_t FindWindow(const void *className, const void *windowName) { return 0; }
intptr_t SendMessage(intptr_t hWnd, int msg, intptr_t wParam, void *lParam) { return 0; }
void *LocalAlloc(int flags, intptr_t bytes) { return flags & 0x40 ? calloc(1, bytes) : malloc(bytes); }
void *LocalFree(void *p) { free(p); return 0; }
