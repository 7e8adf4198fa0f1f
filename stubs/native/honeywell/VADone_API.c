/*
 * Stand-in for Honeywell's VADone_API.dll as the MfgHoneywellNative driver calls it (028 HHPInfo.cs):
 * USI_GetSysInfo, the terminal's system information block, of which the driver reads the device name
 * (here MFG_DEVICE_MODEL as text, e.g. "D6000") and the read-only serial number (MFG_DEVICE_SERIAL);
 * see ../device.h. The other fields stay empty.
 */
#include "../device.h"

#include <string.h>

typedef struct
{
    uint8_t ucDeviceName[16], ucManufactureID[16], ucPartNumber[16], ucConfigNumber[16];
    uint8_t ucSerialNumberMB[24], ucSerialNumberRO[20], ucSerialNumberRW[24], ucManufactureDate[16];
    uint8_t ucMicroPVer[32], ucBootloaderVer[32], ucOSVer[32], ucIPLVer[32];
    uint8_t ucBTMACAddress[16], ucWiFiMACAddress[16];
} SYSINFO;

static void put(uint8_t *field, size_t size, const char *text)
{
    size_t n = (text != NULL) ? strlen(text) : 0;
    if (n > size)
        n = size;
    if (n > 0)
        memcpy(field, text, n);
}

EXPORT void USI_GetSysInfo(SYSINFO *si)
{
    memset(si, 0, sizeof(*si));
    put(si->ucDeviceName, sizeof(si->ucDeviceName), setting("MFG_DEVICE_MODEL"));
    put(si->ucSerialNumberRO, sizeof(si->ucSerialNumberRO), setting("MFG_DEVICE_SERIAL"));
}
