/* Stands in for the Win32 calls Mono lacks (user32.dll SendMessage, gdi32.dll GetDeviceCaps);
   App.config maps both DLLs to this libwin32.so. There are no Win32 windows here. */
#include <stdint.h>

intptr_t SendMessage(intptr_t hWnd, int msg, intptr_t wp, intptr_t lp) { return 0; }

/* VERTRES (10) and DESKTOPVERTRES (117): the same screen height, so the display scaling is 1. */
int GetDeviceCaps(intptr_t hdc, int index) { return 1080; }
