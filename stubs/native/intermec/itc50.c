/*
 * Stand-in for Intermec's itc50.dll (device services of Windows Mobile terminals) as the
 * MfgIntermecNativeWM driver calls it (029 ClassFactory.cs, IntermecDeviceInfo.cs, IntermecDevice.cs):
 * the device type (MFG_DEVICE_MODEL), the serial number (MFG_DEVICE_SERIAL; unset fails), see
 * ../device.h, and the keyboard wedge's on/off switch, which starts on as on a new terminal.
 * Mono maps it here through MfgIntermecNativeWM.dll.config.
 */
#include "../device.h"

#include <pthread.h>
#include <stdio.h>

#define E_FAIL ((int32_t)0x80004005)

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static BOOL wedge = 1;

EXPORT int32_t ITCGetDeviceType(void)
{
    long model;
    return setting_number("MFG_DEVICE_MODEL", &model) ? (int32_t)model : 0;
}

EXPORT int32_t ITCGetSerialNumber(char *number, int32_t buffsize)
{
    const char *serial = setting("MFG_DEVICE_SERIAL");
    if (serial == NULL || buffsize <= 0)
        return E_FAIL;
    snprintf(number, (size_t)buffsize, "%s", serial);
    return 0;
}

EXPORT int32_t ITCWedgeIsEnabled(void *lpDevice, BOOL *lpIsEnabled)
{
    (void)lpDevice;
    pthread_mutex_lock(&lock);
    *lpIsEnabled = wedge;
    pthread_mutex_unlock(&lock);
    return 0;
}

EXPORT int32_t ITCWedgeEnable(void *lpDevice)
{
    (void)lpDevice;
    pthread_mutex_lock(&lock);
    wedge = 1;
    pthread_mutex_unlock(&lock);
    return 0;
}

EXPORT int32_t ITCWedgeDisable(void *lpDevice)
{
    (void)lpDevice;
    pthread_mutex_lock(&lock);
    wedge = 0;
    pthread_mutex_unlock(&lock);
    return 0;
}
