/*
 * Stand-in for Motorola (Symbol) rcm2api32.dll, the resource coordinator of Windows CE terminals, as
 * the MfgMotorolaNativeWCE50 driver calls it (017 RCMWrapper.cs): the unit's unique ID and its
 * device type, from the settings MFG_DEVICE_SERIAL (hex digits give the ID's bytes; other text its
 * ASCII bytes) and MFG_DEVICE_MODEL (e.g. 0x950). Unset settings fail as a unit without them would.
 */
#include "../device.h"

#include <ctype.h>
#include <string.h>

#define E_RCM_SUCCESS        0
#define E_RCM_NOTSUPPORTED   0xA0020001
#define RCM_CONFIG_DEVICE_TYPE 4

typedef struct
{
    int32_t dwAllocated, dwUsed;
    uint8_t byUUID[24];
} UNITID_EX;

static int hexval(char c)
{
    return isdigit((unsigned char)c) ? c - '0' : toupper((unsigned char)c) - 'A' + 10;
}

EXPORT int32_t RCM_GetUniqueUnitIdEx(UNITID_EX *lpUnitIdEx)
{
    const char *serial = setting("MFG_DEVICE_SERIAL");
    size_t len, i, n;
    int hex = 1;

    if (serial == NULL)
        return (int32_t)E_RCM_NOTSUPPORTED;
    len = strlen(serial);
    for (i = 0; i < len; i++)
        if (!isxdigit((unsigned char)serial[i]))
            hex = 0;
    if (len % 2 != 0)
        hex = 0;
    memset(lpUnitIdEx->byUUID, 0, sizeof(lpUnitIdEx->byUUID));
    n = hex ? len / 2 : len;
    if (n > sizeof(lpUnitIdEx->byUUID))
        n = sizeof(lpUnitIdEx->byUUID);
    for (i = 0; i < n; i++)
        lpUnitIdEx->byUUID[i] = hex ? (uint8_t)(hexval(serial[2 * i]) * 16 + hexval(serial[2 * i + 1])) : (uint8_t)serial[i];
    lpUnitIdEx->dwUsed = (int32_t)sizeof(UNITID_EX);
    return E_RCM_SUCCESS;
}

EXPORT int32_t RCM_GetConfigurationData(int32_t dwConfigType, int32_t *lpdwConfigData)
{
    long model;

    if (dwConfigType != RCM_CONFIG_DEVICE_TYPE || !setting_number("MFG_DEVICE_MODEL", &model))
        return (int32_t)E_RCM_NOTSUPPORTED;
    *lpdwConfigData = (int32_t)model;
    return E_RCM_SUCCESS;
}
