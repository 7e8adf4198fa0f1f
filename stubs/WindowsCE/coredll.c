/* Stand-in for the Windows CE kernel library coredll.dll: the calls that the CE and Windows Mobile clients'
 * own forms make (RENMETEC and WCE50ClientCore). This desktop has no CE shell, input panel or native window
 * styles, so those calls succeed without an effect; memory is the C library's.
 * Mapped for Mono by RENMETEC.exe.config / WCE50Client.exe.config (dllmap coredll.dll -> libcoredll.so). */
#include <stdint.h>
#include <stdlib.h>

#define EXPORT __attribute__((visibility("default")))

/* Shows (1) or hides (0) the software input panel: there is none, so there is nothing to do. */
EXPORT int SipShowIM(uint32_t dwFlag) { (void)dwFlag; return 1; }

/* Shows or hides a shell window (the task bar): there is none. Returns "was visible". */
EXPORT int ShowWindow(void *hWnd, int nCmdShow) { (void)hWnd; (void)nCmdShow; return 1; }

/* Frees a buffer that a library allocated for the caller (the camera's frames: malloc'd by Mono). */
EXPORT void *LocalFree(void *hMem) { free(hMem); return NULL; }

/* A window's styles: the native windows of this desktop keep none here, so every style reads 0 and a
 * change is accepted (the previous value, 0, is returned). */
EXPORT int32_t GetWindowLong(void *hWnd, int nIndex) { (void)hWnd; (void)nIndex; return 0; }
EXPORT int32_t SetWindowLong(void *hWnd, int nIndex, int32_t dwNewLong) { (void)hWnd; (void)nIndex; (void)dwNewLong; return 0; }
