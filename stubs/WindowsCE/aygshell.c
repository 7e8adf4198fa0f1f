/* Stand-in for the Windows Mobile shell library aygshell.dll: SHFullScreen, which shows or hides the task
 * bar, input-panel button and Start icon for a window. This desktop has no such shell bars (the forms' own
 * border and size are set by the callers), so the call succeeds without an effect.
 * Mapped for Mono by RENMETEC.exe.config / WCE50Client.exe.config (dllmap aygshell.dll -> libaygshell.so). */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT int SHFullScreen(void *hwndRequester, uint32_t dwState) { (void)hwndRequester; (void)dwState; return 1; }
