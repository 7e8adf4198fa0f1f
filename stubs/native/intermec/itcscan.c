/*
 * Stand-in for Intermec's itcscan.dll (the scanner API of Windows Mobile terminals) as the
 * MfgIntermecNativeWM driver calls it (029 ScannerWrapper.cs); Mono maps it here through
 * MfgIntermecNativeWM.dll.config. One scanner. ITCSCAN_SyncRead waits, on the caller's reader thread
 * and for at most the read's timeout, for the next line of the feed named by MFG_SCANNER_FEED (see
 * ../device.h), taken only while the scanner is enabled. A symbology that the scan engine's
 * configuration (IntermecS9C.c) has switched off does not decode. Only the functions the driver calls;
 * the error codes are this stand-in's own.
 */
#include "../device.h"
#include "intermec.h"

#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define E_ITCSCAN_INVALID_HANDLE ((int32_t)0x80070006)
#define E_ITCSCAN_TIMEOUT        ((int32_t)0x800705B4)
#define SCANNER_HANDLE 0x1C01

typedef struct
{
    uint8_t *rgbDataBuffer;
    int32_t dwDataBufferSize, dwBytesReturned, dwTimeout, iSymbology, iDataType;
} READ_DATA_STRUCT;

/* Symbologies under the feed's names: the scanner's symbology ID and the configuration setting
   (group, parameter) that switches it on and off. */
static const struct { const char *name; int32_t id; uint8_t group, param; } labels[] = {
    { "CODE39", 1, 0x42, 0x40 }, { "CODE128", 7, 0x43, 0x40 }, { "CODE93", 2, 0x41, 0x40 },
    { "CODE11", 10, 0x4A, 0x40 }, { "CODABAR", 5, 0x40, 0x40 }, { "I25", 4, 0x44, 0x40 },
    { "EAN13", 6, 0x4B, 0x43 }, { "EAN8", 6, 0x4B, 0x42 }, { "UPCA", 6, 0x4B, 0x40 }, { "UPCE", 6, 0x4B, 0x41 },
    { "QR", 24, 0x55, 0x40 }, { "DATAMATRIX", 23, 0x54, 0x40 }, { "PDF417", 12, 0x4C, 0x40 },
    { "MAXICODE", 18, 0x52, 0x40 }, { "MSI", 11, 0x46, 0x40 }, { "RSS", 25, 0x4F, 0x40 },
    { "MATRIX25", 15, 0x45, 0x40 },
};
#define NLABELS (sizeof(labels) / sizeof(labels[0]))

static struct
{
    pthread_mutex_t lock;
    int open, enabled;
    feed_t feed;
} scan = { .lock = PTHREAD_MUTEX_INITIALIZER, .feed = FEED_INIT };

EXPORT int32_t ITCSCAN_Open(int32_t *pHandle, const char *szDeviceName)
{
    (void)szDeviceName;
    pthread_mutex_lock(&scan.lock);
    scan.open = 1;
    pthread_mutex_unlock(&scan.lock);
    *pHandle = SCANNER_HANDLE;
    return 0;
}

EXPORT int32_t ITCSCAN_Close(int32_t hScanner)
{
    if (hScanner != SCANNER_HANDLE)
        return E_ITCSCAN_INVALID_HANDLE;
    pthread_mutex_lock(&scan.lock);
    scan.open = 0;
    scan.enabled = 0;
    pthread_mutex_unlock(&scan.lock);
    return 0;
}

EXPORT int32_t ITCSCAN_SetScannerEnable(int32_t hScanner, int32_t dwOnOff)
{
    if (hScanner != SCANNER_HANDLE)
        return E_ITCSCAN_INVALID_HANDLE;
    pthread_mutex_lock(&scan.lock);
    scan.enabled = scan.open && dwOnOff != 0;
    pthread_mutex_unlock(&scan.lock);
    return 0;
}

EXPORT int32_t ITCSCAN_SyncRead(int32_t hScanner, READ_DATA_STRUCT *pReadDataStruct)
{
    int64_t deadline = now_ms() + pReadDataStruct->dwTimeout;
    char sym[64], data[4096];

    if (hScanner != SCANNER_HANDLE)
        return E_ITCSCAN_INVALID_HANDLE;
    for (;;)
    {
        pthread_mutex_lock(&scan.lock);
        if (!scan.open)
        {
            pthread_mutex_unlock(&scan.lock);
            return E_ITCSCAN_INVALID_HANDLE;
        }
        while (scan.enabled && feed_peek(&scan.feed, sym, sizeof(sym), data, sizeof(data)))
        {
            int i = sym_lookup(sym, labels, NLABELS, sizeof(labels[0]));

            feed_take(&scan.feed);
            if (i < 0 && (sym[0] < '0' || sym[0] > '9'))
                feed_drop("itcscan", sym, data, "unknown symbology");
            else if (i >= 0 && s9c_setting_off(labels[i].group, labels[i].param))
                feed_drop("itcscan", sym, data, "symbology switched off");
            else
            {
                int32_t n = (int32_t)strlen(data);
                if (n > pReadDataStruct->dwDataBufferSize)
                    n = pReadDataStruct->dwDataBufferSize;
                memcpy(pReadDataStruct->rgbDataBuffer, data, (size_t)n);
                pReadDataStruct->dwBytesReturned = n;
                pReadDataStruct->iSymbology = (i >= 0) ? labels[i].id : (int32_t)strtol(sym, NULL, 10);
                pReadDataStruct->iDataType = 0;
                pthread_mutex_unlock(&scan.lock);
                return 0;
            }
        }
        pthread_mutex_unlock(&scan.lock);
        if (now_ms() >= deadline)
            return E_ITCSCAN_TIMEOUT;
        sleep_ms(20);
    }
}
