/*
 * Stand-in for Intermec's IntermecS9C.dll, the scan engine's configuration commands, as the
 * MfgIntermecNativeWM driver calls them (029 S9Cconfig.cs): ITCSCPSetConfig takes a stream of
 * (group, parameter, value) settings and keeps them; ITCSCPGetConfig answers a (group, parameter)
 * query with (group, parameter, value), or fails for a setting never written. The scanner stand-in
 * (itcscan.c) reads the symbologies' on/off settings from here. Mono maps it here through
 * MfgIntermecNativeWM.dll.config.
 */
#include "../device.h"
#include "intermec.h"

#include <pthread.h>

#define E_INVALIDARG ((int32_t)0x80070057)
#define E_FAIL       ((int32_t)0x80004005)

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint8_t value[256][256];
static uint8_t written[256][256];

int s9c_setting_off(uint8_t group, uint8_t param)
{
    int off;
    pthread_mutex_lock(&lock);
    off = written[group][param] && value[group][param] == 0;
    pthread_mutex_unlock(&lock);
    return off;
}

EXPORT int32_t ITCSCPSetConfig(const uint8_t *rgbCommandBuff, uint32_t dwCommandBuffSize, uint8_t *rgbReplyBuff,
                               uint32_t dwReplyBuffMaxSize, uint32_t *pdwReplyBuffSize)
{
    uint32_t i;
    (void)rgbReplyBuff;
    (void)dwReplyBuffMaxSize;
    if (dwCommandBuffSize % 3 != 0)
        return E_INVALIDARG;
    pthread_mutex_lock(&lock);
    for (i = 0; i < dwCommandBuffSize; i += 3)
    {
        value[rgbCommandBuff[i]][rgbCommandBuff[i + 1]] = rgbCommandBuff[i + 2];
        written[rgbCommandBuff[i]][rgbCommandBuff[i + 1]] = 1;
    }
    pthread_mutex_unlock(&lock);
    *pdwReplyBuffSize = 0;
    return 0;
}

EXPORT int32_t ITCSCPGetConfig(const uint8_t *rgbCommandBuff, uint32_t dwCommandBuffSize, uint8_t *rgbReplyBuff,
                               uint32_t dwReplyBuffMaxSize, uint32_t *pdwReplyBuffSize)
{
    int32_t result = 0;
    if (dwCommandBuffSize != 2 || dwReplyBuffMaxSize < 3)
        return E_INVALIDARG;
    pthread_mutex_lock(&lock);
    if (written[rgbCommandBuff[0]][rgbCommandBuff[1]])
    {
        rgbReplyBuff[0] = rgbCommandBuff[0];
        rgbReplyBuff[1] = rgbCommandBuff[1];
        rgbReplyBuff[2] = value[rgbCommandBuff[0]][rgbCommandBuff[1]];
        *pdwReplyBuffSize = 3;
    }
    else
    {
        *pdwReplyBuffSize = 0;
        result = E_FAIL;
    }
    pthread_mutex_unlock(&lock);
    return result;
}
