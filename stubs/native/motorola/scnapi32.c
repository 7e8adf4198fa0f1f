/*
 * Stand-in for Motorola (Symbol) scnapi32.dll, the scan engine API of Windows CE 5.0 terminals, as the
 * MfgMotorolaNativeWCE50 driver calls it (017 ScannerWrapper.cs); Mono maps it here through
 * MfgMotorolaNativeWCE50.dll.config. One scanner, "SCN1:". Barcodes come from the feed named by
 * MFG_SCANNER_FEED (see ../device.h): SCAN_ReadLabelWait_W takes the next line while the scanner is
 * enabled, blocking on the caller's reader thread as the engine does. Decoders enabled with
 * SCAN_SetEnabledDecoders and their lengths from SCAN_SetDecoderParams decide which labels decode.
 * Only the functions the driver calls; the error codes are this stand-in's own.
 */
#include "../device.h"

#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define E_SCN_SUCCESS          0
#define E_SCN_INVALIDHANDLE    0xA0000001
#define E_SCN_INVALIDDEVICE    0xA0000002
#define E_SCN_NOTENABLED       0xA0000003
#define E_SCN_READTIMEOUT      0xA0000004
#define E_SCN_READCANCELLED    0xA0000005
#define E_SCN_BUFFERTOOSMALL   0xA0000006
#define E_SCN_NOMORE           0xA0000007

#define DECODERS_BUFLEN 128
#define MAX_SRC 32
#define READER_TYPE_IMAGER 2   /* what SCAN_GetReaderParams reports: this scanner is an imager */

typedef struct { int32_t dwAllocated, dwUsed; } STRUCT_INFO;

typedef struct
{
    STRUCT_INFO StructInfo;
    int32_t dwDataBuffSize, dwOffsetDataBuff, dwDataLength, dwTimeout, dwStatus, bText, dwLabelType, dwRequestID;
    uint16_t TimeStamp[8];
    int32_t dwDirection;
    uint16_t szSource[MAX_SRC];
    int32_t bIsMultiPart, dwScanID, dwBarcodeID, dwNumRemaining, dwOffsetAuxDataBuff, dwAuxDataLength, dwAuxDataFormat;
} SCAN_BUFFER;

typedef struct
{
    STRUCT_INFO StructInfo;
    int32_t dwDecoderCount;
    uint8_t byList[DECODERS_BUFLEN];
} DECODER_LIST;

/* Every DECODER_PARAMS_* structure starts this way. */
typedef struct
{
    STRUCT_INFO StructInfo;
    uint8_t cDecoder[2];
    int32_t dwMinLength, dwMaxLength;
} DECODER_PARAMS_HEAD;

/* The label types (decoder IDs) this scanner decodes, under the feed's names; RSS is the DataBar type
   that the driver enables for RSS. */
static const struct { const char *name; uint8_t id; } labels[] = {
    { "CODE39", 55 }, { "CODE128", 116 }, { "CODE93", 60 }, { "CODE11", 58 }, { "CODABAR", 54 },
    { "I25", 57 }, { "EAN13", 53 }, { "EAN8", 52 }, { "UPCA", 50 }, { "UPCE", 48 }, { "QR", 97 },
    { "DATAMATRIX", 98 }, { "PDF417", 72 }, { "MAXICODE", 100 }, { "MSI", 51 }, { "RSS", 112 },
    { "AZTEC", 101 }, { "MICROQR", 74 }, { "MICROPDF417", 69 }, { "TRIOPTIC39", 70 }, { "CODE39FULLASCII", 59 },
    { "GS1-128", 73 }, { "DATABAR_OMNI", 102 }, { "DATABAR_LIMITED", 76 }, { "DATABAR_COUPON", 103 },
    { "IATA25", 62 }, { "MATRIX25", 64 }, { "CHINAPOST", 66 }, { "KOREAN3OF5", 118 }, { "COMPOSITE", 63 },
    { "UKPOST", 121 }, { "HANXIN", 99 }, { "WEBCODE", 122 },
};
#define NLABELS (sizeof(labels) / sizeof(labels[0]))

static struct
{
    pthread_mutex_t lock;
    int configured, open, enabled;
    unsigned cancel;                  /* raised by disable, flush and close: pending reads return */
    int nenabled;
    uint8_t enabled_ids[DECODERS_BUFLEN];
    int32_t minlen[256], maxlen[256]; /* 0 = no limit */
    BOOL soft_trigger;
    uint8_t reader_params[512];
    feed_t feed;
} scn = { .lock = PTHREAD_MUTEX_INITIALIZER, .feed = FEED_INIT };

#define HANDLE_SCN1 ((void *)0x5C41)
#define HANDLE_FIND ((void *)0x5C4F)

static void all_decoders_enabled(void)
{
    size_t i;
    for (i = 0; i < NLABELS; i++)
        scn.enabled_ids[i] = labels[i].id;
    scn.nenabled = (int)NLABELS;
}

/* Fills the device name; the caller's structure size tells whether its strings are 1- or 2-byte. */
EXPORT int32_t SCAN_FindFirst_W(void *lpScanFindInfo, void **lpFindHandle)
{
    STRUCT_INFO *si = (STRUCT_INFO *)lpScanFindInfo;
    const char *name = "SCN1:";
    int wide = si->dwAllocated >= 8 + 2 * (6 + 6 + 260 + 260) + 8;
    size_t i;

    for (i = 0; i < 6; i++)
    {
        char c = (i < strlen(name)) ? name[i] : '\0';
        if (wide)
            ((uint16_t *)((char *)lpScanFindInfo + 8))[i] = (uint16_t)c;
        else
            ((char *)lpScanFindInfo + 8)[i] = c;
    }
    *lpFindHandle = HANDLE_FIND;
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_Open(const char *lpszDeviceName, void **lphScanner)
{
    if (lpszDeviceName == NULL || strncmp(lpszDeviceName, "SCN1:", 5) != 0)
        return (int32_t)E_SCN_INVALIDDEVICE;
    pthread_mutex_lock(&scn.lock);
    if (!scn.configured)
    {
        /* Power-up state: every decoder on, no length limits, an imager. */
        all_decoders_enabled();
        ((int32_t *)scn.reader_params)[2] = READER_TYPE_IMAGER;
        scn.configured = 1;
    }
    scn.open = 1;
    pthread_mutex_unlock(&scn.lock);
    *lphScanner = HANDLE_SCN1;
    return E_SCN_SUCCESS;
}

#define CHECK_HANDLE(h) if ((h) != HANDLE_SCN1 || !scn.open) { pthread_mutex_unlock(&scn.lock); return (int32_t)E_SCN_INVALIDHANDLE; }

EXPORT int32_t SCAN_Close(void *hScanner)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.open = 0;
    scn.enabled = 0;
    scn.cancel++;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_Enable(void *hScanner)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.enabled = 1;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_Disable(void *hScanner)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.enabled = 0;
    scn.cancel++;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_Flush(void *hScanner)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.cancel++;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

/* A SCAN_BUFFER header followed by dwSize bytes of data. */
EXPORT void *SCAN_AllocateBuffer_W(BOOL bText, int32_t dwSize)
{
    SCAN_BUFFER *b = calloc(1, sizeof(SCAN_BUFFER) + (size_t)dwSize);
    if (b == NULL)
        return NULL;
    b->StructInfo.dwAllocated = b->StructInfo.dwUsed = (int32_t)sizeof(SCAN_BUFFER) + dwSize;
    b->dwDataBuffSize = dwSize;
    b->dwOffsetDataBuff = (int32_t)sizeof(SCAN_BUFFER);
    b->bText = bText;
    return b;
}

EXPORT int32_t SCAN_DeallocateBuffer_W(void *lpScanBuffer)
{
    free(lpScanBuffer);
    return E_SCN_SUCCESS;
}

static int decoder_enabled(uint8_t id)
{
    int i;
    for (i = 0; i < scn.nenabled; i++)
        if (scn.enabled_ids[i] == id)
            return 1;
    return 0;
}

/* UTF-8 to UTF-16; returns the number of 16-bit units written. */
static int32_t utf8_to_utf16(const char *s, uint16_t *out, int32_t max)
{
    const unsigned char *p = (const unsigned char *)s;
    int32_t n = 0;
    while (*p != '\0' && n < max)
    {
        uint32_t c = *p++;
        if (c >= 0xF0 && p[0] && p[1] && p[2]) { c = ((c & 0x07) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000)
        {
            if (n + 2 > max)
                break;
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 | (c >> 10));
            out[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
        }
        else
            out[n++] = (uint16_t)c;
    }
    return n;
}

/* Waits for the next label while enabled; dwTimeout 0 waits until a label comes or the read is
   cancelled (disable, flush, close). */
EXPORT int32_t SCAN_ReadLabelWait_W(void *hScanner, void *lpScanBuffer, int32_t dwTimeout)
{
    SCAN_BUFFER *b = (SCAN_BUFFER *)lpScanBuffer;
    int64_t deadline = now_ms() + dwTimeout;
    unsigned cancel;
    char sym[64], data[4096];

    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    cancel = scn.cancel;
    pthread_mutex_unlock(&scn.lock);

    for (;;)
    {
        pthread_mutex_lock(&scn.lock);
        if (!scn.open || scn.cancel != cancel)
        {
            pthread_mutex_unlock(&scn.lock);
            return (int32_t)E_SCN_READCANCELLED;
        }
        if (!scn.enabled)
        {
            pthread_mutex_unlock(&scn.lock);
            return (int32_t)E_SCN_NOTENABLED;
        }
        while (feed_peek(&scn.feed, sym, sizeof(sym), data, sizeof(data)))
        {
            int i = sym_lookup(sym, labels, NLABELS, sizeof(labels[0]));
            long id = (i >= 0) ? labels[i].id : strtol(sym, NULL, 10);
            int32_t len = (int32_t)strlen(data);

            feed_take(&scn.feed);
            if (i < 0 && (sym[0] < '0' || sym[0] > '9' || id <= 0 || id > 255))
                feed_drop("scnapi32", sym, data, "unknown symbology");
            else if (!decoder_enabled((uint8_t)id))
                feed_drop("scnapi32", sym, data, "decoder not enabled");
            else if ((scn.maxlen[id] > 0 && len > scn.maxlen[id]) || len < scn.minlen[id])
                feed_drop("scnapi32", sym, data, "length out of the decoder's range");
            else
            {
                b->dwDataLength = utf8_to_utf16(data, (uint16_t *)((char *)b + b->dwOffsetDataBuff), b->dwDataBuffSize / 2);
                b->dwLabelType = (int32_t)id;
                b->dwStatus = E_SCN_SUCCESS;
                b->dwTimeout = dwTimeout;
                pthread_mutex_unlock(&scn.lock);
                return E_SCN_SUCCESS;
            }
        }
        pthread_mutex_unlock(&scn.lock);
        if (dwTimeout != 0 && now_ms() >= deadline)
            return (int32_t)E_SCN_READTIMEOUT;
        sleep_ms(20);
    }
}

EXPORT int32_t SCAN_SetSoftTrigger(void *hScanner, BOOL *lpSoftTrigger)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.soft_trigger = *lpSoftTrigger;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_GetReaderParams(void *hScanner, void *lpReaderParams)
{
    STRUCT_INFO *si = (STRUCT_INFO *)lpReaderParams;
    size_t n = (size_t)si->dwAllocated;

    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    if (n > sizeof(scn.reader_params))
        n = sizeof(scn.reader_params);
    memcpy((char *)lpReaderParams + sizeof(STRUCT_INFO), scn.reader_params + sizeof(STRUCT_INFO), n - sizeof(STRUCT_INFO));
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_SetReaderParams(void *hScanner, void *lpReaderParams)
{
    STRUCT_INFO *si = (STRUCT_INFO *)lpReaderParams;
    size_t n = (size_t)si->dwUsed;

    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    if (n > sizeof(scn.reader_params))
        n = sizeof(scn.reader_params);
    memcpy(scn.reader_params, lpReaderParams, n);
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_GetSupportedDecoders(void *hScanner, DECODER_LIST *lpDecoders)
{
    size_t i;

    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    for (i = 0; i < NLABELS; i++)
        lpDecoders->byList[i] = labels[i].id;
    lpDecoders->dwDecoderCount = (int32_t)NLABELS;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

EXPORT int32_t SCAN_SetEnabledDecoders(void *hScanner, DECODER_LIST *lpDecoders)
{
    int32_t n = lpDecoders->dwDecoderCount;

    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    if (n < 0 || n > DECODERS_BUFLEN)
    {
        pthread_mutex_unlock(&scn.lock);
        return (int32_t)E_SCN_BUFFERTOOSMALL;
    }
    memcpy(scn.enabled_ids, lpDecoders->byList, (size_t)n);
    scn.nenabled = n;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}

/* Keeps the decoder's length range; its other parameters are accepted and have no effect here. */
EXPORT int32_t SCAN_SetDecoderParams(void *hScanner, const uint8_t *szDecoder, const DECODER_PARAMS_HEAD *lpDecoderParams)
{
    pthread_mutex_lock(&scn.lock);
    CHECK_HANDLE(hScanner);
    scn.minlen[szDecoder[0]] = lpDecoderParams->dwMinLength;
    scn.maxlen[szDecoder[0]] = lpDecoderParams->dwMaxLength;
    pthread_mutex_unlock(&scn.lock);
    return E_SCN_SUCCESS;
}
