/* Plain stand-in for the six user32.dll functions frmMain's ForceForegroundWindow calls; Windows'
   user32 does not exist here. Built into libuser32.so beside eSignPrinter.exe, where Mono finds it.
   There is no Win32 window manager to ask: it remembers the window last made foreground. */
#include <stdint.h>

static intptr_t foreground;

intptr_t GetWindowThreadProcessId(intptr_t hWnd, intptr_t lpdwProcessId) { return 1; }
intptr_t AttachThreadInput(intptr_t idAttach, intptr_t idAttachTo, int fAttach) { return 1; }
intptr_t GetForegroundWindow(void) { return foreground; }
intptr_t SetForegroundWindow(intptr_t hWnd) { foreground = hWnd; return 1; }
int IsIconic(intptr_t hWnd) { return 0; }
intptr_t ShowWindow(intptr_t hWnd, int nCmdShow) { return 1; }
