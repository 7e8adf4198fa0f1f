/*
 * Stand-in for Honeywell (Hand Held Products) decoder.dll, the imager's decoder API, as the
 * MfgHoneywellNative driver calls it (028 ScannerWrapper.cs, HoneywellBarcodeScannerNative.cs); Mono
 * maps it here through MfgHoneywellNative.dll.config. While connected (decConnect .. decDisconnect) a
 * device thread watches the feed named by MFG_SCANNER_FEED (see ../device.h): a barcode waiting there
 * pulls the trigger, i.e. holds the scan button (VK_SCAN, seen through coredll's GetAsyncKeyState)
 * down, and decWaitForDecode decodes it while the trigger is held. Symbology settings
 * (enable flag, flags, length range) start at the defaults below and are read and written with
 * decReadSymbologyConfig / decWriteSymbologyConfig. Only the functions the driver calls; the result
 * codes other than 0 are this stand-in's own.
 */
#include "../device.h"
#include "honeywell.h"

#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define RESULT_SUCCESS          0
#define RESULT_ERR_NOTCONNECTED 0x0201
#define RESULT_ERR_PARAMETER    0x0202
#define RESULT_ERR_TIMEOUT      0x0203
#define RESULT_ERR_CANCEL       0x0204

#define NUM_SYMBOLOGIES 52
#define SYM_ALL 100
#define SYM_MASK_FLAGS   0x0001
#define SYM_MASK_MIN_LEN 0x0002
#define SYM_MASK_MAX_LEN 0x0004
#define SYMBOLOGY_ENABLE 0x00000001
#define MAX_MESSAGE_CHARS 4096

/* decRead/WriteSymbologyConfig: the first three fields always, the lengths when dwStructSize has room. */
typedef struct
{
    int32_t dwStructSize, dwMask, dwFlags, dwMinLen, dwMaxLen;
} SymFlagsRange;

typedef struct { int32_t flags, minlen, maxlen; } symconfig;   /* lengths: 0 = no limit */

/* Symbologies under the feed's names: decoder symbology ID and the code ID byte reported for it. */
static const struct { const char *name; int sym; uint8_t code; } labels[] = {
    { "CODE39", 4, 0x63 }, { "CODE128", 3, 0x6A }, { "CODE93", 6, 0x69 }, { "CODE11", 2, 0x65 },
    { "CODABAR", 1, 0x62 }, { "I25", 11, 0x6C }, { "EAN13", 10, 0x71 }, { "EAN8", 9, 0x00 },
    { "UPCA", 19, 0x79 }, { "UPCE", 20, 0x7A }, { "UPCE1", 21, 0x77 }, { "QR", 17, 0x6E },
    { "DATAMATRIX", 8, 0x61 }, { "PDF417", 15, 0x67 }, { "MAXICODE", 12, 0x00 }, { "MSI", 31, 0x41 },
    { "RSS", 18, 0x73 }, { "AZTEC", 0, 0x00 }, { "CODE49", 5, 0x68 }, { "COMPOSITE", 7, 0x66 },
    { "MICROPDF417", 13, 0x64 }, { "POSTNET", 16, 0x4C }, { "ISBT", 22, 0x78 }, { "BPO", 23, 0x52 },
    { "CANPOST", 24, 0x72 }, { "AUSPOST", 25, 0x4F }, { "IATA25", 26, 0x50 }, { "CODABLOCK", 27, 0x4A },
    { "JAPOST", 28, 0x4B }, { "PLANET", 29, 0x43 }, { "DUTCHPOST", 30, 0x42 }, { "TLCODE39", 32, 0x3D },
    { "TRIOPTIC", 33, 0x51 }, { "CODE32", 34, 0x6F }, { "STRT25", 35, 0x3C }, { "PLESSEY", 37, 0x3F },
    { "CHINAPOST", 38, 0x6D }, { "KOREAPOST", 39, 0x57 }, { "CODE16K", 41, 0x54 }, { "POSICODE", 42, 0x74 },
    { "COUPONCODE", 43, 0x49 }, { "USPS4CB", 44, 0x45 }, { "IDTAG", 45, 0x44 }, { "LABEL", 46, 0x4D },
};
#define NLABELS (sizeof(labels) / sizeof(labels[0]))

static const symconfig defaults = { SYMBOLOGY_ENABLE, 0, 0 };

#define TRIGGER_HOLD_MS  500   /* a pull that no decWaitForDecode answers is let go after this */
#define TRIGGER_PAUSE_MS 100   /* and pulled again after this, while the barcode is still there */

static struct
{
    pthread_mutex_t lock;
    int configured, connected, trigger;
    int64_t pulled, released;
    pthread_t thread;
    symconfig config[NUM_SYMBOLOGIES];
    feed_t feed;
} dec = { .lock = PTHREAD_MUTEX_INITIALIZER, .feed = FEED_INIT };

int hhp_scan_key_down(void)
{
    int down;
    pthread_mutex_lock(&dec.lock);
    down = dec.trigger;
    pthread_mutex_unlock(&dec.lock);
    return down;
}

/* The device thread: a barcode waiting in the feed pulls the trigger (the scan button). */
static void *device_thread(void *arg)
{
    char sym[64], data[MAX_MESSAGE_CHARS + 1];
    (void)arg;

    for (;;)
    {
        int64_t now = now_ms();
        pthread_mutex_lock(&dec.lock);
        if (!dec.connected)
        {
            pthread_mutex_unlock(&dec.lock);
            return NULL;
        }
        if (dec.trigger)
        {
            if (now - dec.pulled >= TRIGGER_HOLD_MS)
            {
                dec.trigger = 0;
                dec.released = now;
            }
        }
        else if (now - dec.released >= TRIGGER_PAUSE_MS && feed_peek(&dec.feed, sym, sizeof(sym), data, sizeof(data)))
        {
            dec.trigger = 1;
            dec.pulled = now;
        }
        pthread_mutex_unlock(&dec.lock);
        sleep_ms(20);
    }
}

EXPORT int32_t decConnect(void)
{
    pthread_mutex_lock(&dec.lock);
    if (!dec.configured)
    {
        int i;
        for (i = 0; i < NUM_SYMBOLOGIES; i++)
            dec.config[i] = defaults;
        dec.configured = 1;
    }
    if (!dec.connected)
    {
        dec.connected = 1;
        dec.trigger = 0;
        pthread_create(&dec.thread, NULL, device_thread, NULL);
    }
    pthread_mutex_unlock(&dec.lock);
    return RESULT_SUCCESS;
}

EXPORT int32_t decDisconnect(void)
{
    int was;
    pthread_mutex_lock(&dec.lock);
    was = dec.connected;
    dec.connected = 0;
    dec.trigger = 0;
    pthread_mutex_unlock(&dec.lock);
    if (was)
        pthread_join(dec.thread, NULL);
    return RESULT_SUCCESS;
}

EXPORT int32_t decGetMaxMessageChars(int16_t *pnChars)
{
    *pnChars = MAX_MESSAGE_CHARS;
    return RESULT_SUCCESS;
}

/* Waits up to dwTime ms for a decode; fpCallBack is asked every 20 ms whether to keep waiting (0 stops).
   The barcode under a pulled trigger decodes if its symbology is enabled and its length in range;
   either way the trigger is let go. */
EXPORT int32_t decWaitForDecode(int32_t dwTime, uint8_t *pchMessage, uint8_t *pchCodeID, uint8_t *pchSymLetter,
                                uint8_t *pchSymModifier, int16_t *pnLength, int32_t (*fpCallBack)(void))
{
    int64_t deadline = now_ms() + dwTime;
    char sym[64], data[MAX_MESSAGE_CHARS + 1];

    for (;;)
    {
        pthread_mutex_lock(&dec.lock);
        if (!dec.connected)
        {
            pthread_mutex_unlock(&dec.lock);
            return RESULT_ERR_NOTCONNECTED;
        }
        if (dec.trigger && feed_peek(&dec.feed, sym, sizeof(sym), data, sizeof(data)))
        {
            int i = sym_lookup(sym, labels, NLABELS, sizeof(labels[0]));
            long id = (i >= 0) ? labels[i].sym : strtol(sym, NULL, 10);
            int32_t len = (int32_t)strlen(data);

            feed_take(&dec.feed);
            dec.trigger = 0;
            dec.released = now_ms();
            if (i < 0 && (sym[0] < '0' || sym[0] > '9' || id < 0 || id >= NUM_SYMBOLOGIES))
                feed_drop("decoder", sym, data, "unknown symbology");
            else if (!(dec.config[id].flags & SYMBOLOGY_ENABLE))
                feed_drop("decoder", sym, data, "symbology not enabled");
            else if ((dec.config[id].maxlen > 0 && len > dec.config[id].maxlen) || len < dec.config[id].minlen)
                feed_drop("decoder", sym, data, "length out of the symbology's range");
            else
            {
                size_t j;
                *pchCodeID = 0;
                for (j = 0; j < NLABELS; j++)
                    if (labels[j].sym == id)
                    {
                        *pchCodeID = labels[j].code;
                        break;
                    }
                memcpy(pchMessage, data, (size_t)len);
                *pnLength = (int16_t)len;
                *pchSymLetter = 0;
                *pchSymModifier = 0;
                pthread_mutex_unlock(&dec.lock);
                return RESULT_SUCCESS;
            }
        }
        pthread_mutex_unlock(&dec.lock);
        if (fpCallBack != NULL && fpCallBack() == 0)
            return RESULT_ERR_CANCEL;
        if (now_ms() >= deadline)
            return RESULT_ERR_TIMEOUT;
        sleep_ms(20);
    }
}

static int valid(int32_t id)
{
    return id == SYM_ALL || (id >= 0 && id < NUM_SYMBOLOGIES);
}

EXPORT int32_t decEnableDisableSymbology(int32_t nSymId, BOOL bEnable)
{
    int i;
    if (!valid(nSymId))
        return RESULT_ERR_PARAMETER;
    pthread_mutex_lock(&dec.lock);
    for (i = 0; i < NUM_SYMBOLOGIES; i++)
        if (nSymId == SYM_ALL || nSymId == i)
        {
            if (bEnable)
                dec.config[i].flags |= SYMBOLOGY_ENABLE;
            else
                dec.config[i].flags &= ~SYMBOLOGY_ENABLE;
        }
    pthread_mutex_unlock(&dec.lock);
    return RESULT_SUCCESS;
}

EXPORT int32_t decSetSymbologyDefaults(int32_t nSymId)
{
    int i;
    if (!valid(nSymId))
        return RESULT_ERR_PARAMETER;
    pthread_mutex_lock(&dec.lock);
    for (i = 0; i < NUM_SYMBOLOGIES; i++)
        if (nSymId == SYM_ALL || nSymId == i)
            dec.config[i] = defaults;
    pthread_mutex_unlock(&dec.lock);
    return RESULT_SUCCESS;
}

/* Query 0 reads the defaults, 1 the current settings. */
EXPORT int32_t decReadSymbologyConfig(int32_t Query, int32_t nSymId, SymFlagsRange *Flags)
{
    symconfig c;
    if (nSymId < 0 || nSymId >= NUM_SYMBOLOGIES || (Query != 0 && Query != 1))
        return RESULT_ERR_PARAMETER;
    pthread_mutex_lock(&dec.lock);
    c = (Query == 0) ? defaults : dec.config[nSymId];
    pthread_mutex_unlock(&dec.lock);
    if (Flags->dwMask & SYM_MASK_FLAGS)
        Flags->dwFlags = c.flags;
    if (Flags->dwStructSize >= (int32_t)sizeof(SymFlagsRange))
    {
        if (Flags->dwMask & SYM_MASK_MIN_LEN)
            Flags->dwMinLen = c.minlen;
        if (Flags->dwMask & SYM_MASK_MAX_LEN)
            Flags->dwMaxLen = c.maxlen;
    }
    return RESULT_SUCCESS;
}

EXPORT int32_t decWriteSymbologyConfig(int32_t nSymId, const SymFlagsRange *Flags)
{
    if (nSymId < 0 || nSymId >= NUM_SYMBOLOGIES)
        return RESULT_ERR_PARAMETER;
    pthread_mutex_lock(&dec.lock);
    if (Flags->dwMask & SYM_MASK_FLAGS)
        dec.config[nSymId].flags = Flags->dwFlags;
    if (Flags->dwStructSize >= (int32_t)sizeof(SymFlagsRange))
    {
        if (Flags->dwMask & SYM_MASK_MIN_LEN)
            dec.config[nSymId].minlen = Flags->dwMinLen;
        if (Flags->dwMask & SYM_MASK_MAX_LEN)
            dec.config[nSymId].maxlen = Flags->dwMaxLen;
    }
    pthread_mutex_unlock(&dec.lock);
    return RESULT_SUCCESS;
}
