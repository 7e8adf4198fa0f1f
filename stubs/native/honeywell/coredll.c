/*
 * Stand-in for the two Windows CE coredll.dll calls that the MfgHoneywellNative driver (028 HHPInfo.cs,
 * HoneywellBarcodeScannerNative.cs) and the CFHotKeys stand-in make on a Honeywell terminal: the HAL's
 * model and serial-number IOCTLs through KernelIoControl (from MFG_DEVICE_MODEL and MFG_DEVICE_SERIAL,
 * see ../device.h; unset, or a model that is not a number, fails as the HAL would) and the scan
 * button's state through GetAsyncKeyState (held down by the decoder stand-in while a barcode is read).
 */
#include "../device.h"
#include "honeywell.h"

#include <string.h>

#define IOCTL_HAL_HHP_GET_MFG_MODEL_NUM      0x01012404
#define IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX  0x01012418
#define IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM     0x010123F4

EXPORT BOOL KernelIoControl(int32_t dwIoControlCode, void *lpInBuf, int32_t nInBufSize, uint8_t *lpOutBuf,
                            int32_t nOutBufSize, int32_t *lpBytesReturned)
{
    (void)lpInBuf;
    (void)nInBufSize;
    if (dwIoControlCode == IOCTL_HAL_HHP_GET_MFG_MODEL_NUM)
    {
        long model;
        if (nOutBufSize < 4 || !setting_number("MFG_DEVICE_MODEL", &model))
            return 0;
        lpOutBuf[0] = (uint8_t)model;
        lpOutBuf[1] = (uint8_t)(model >> 8);
        lpOutBuf[2] = (uint8_t)(model >> 16);
        lpOutBuf[3] = (uint8_t)(model >> 24);
        *lpBytesReturned = 4;
        return 1;
    }
    if (dwIoControlCode == IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM_EX || dwIoControlCode == IOCTL_HAL_HHP_GET_MFG_SERIAL_NUM)
    {
        /* The serial number as UTF-16 text. */
        const char *serial = setting("MFG_DEVICE_SERIAL");
        int32_t i, n;
        if (serial == NULL)
            return 0;
        n = (int32_t)strlen(serial);
        if (2 * n > nOutBufSize)
            n = nOutBufSize / 2;
        for (i = 0; i < n; i++)
        {
            lpOutBuf[2 * i] = (uint8_t)serial[i];
            lpOutBuf[2 * i + 1] = 0;
        }
        *lpBytesReturned = 2 * n;
        return 1;
    }
    return 0;
}

EXPORT int16_t GetAsyncKeyState(int32_t vKey)
{
    return (vKey == VK_SCAN && hhp_scan_key_down()) ? (int16_t)0x8000 : 0;
}
