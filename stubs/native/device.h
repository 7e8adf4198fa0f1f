/*
 * Shared by the stand-ins for the handheld vendors' native device libraries (stubs/native/): the
 * settings that stand for the device and the barcode feed that stands for its scan engine. The
 * stand-ins let the driver plug-ins (MfgMotorolaNativeWCE50, MfgHoneywellNative, MfgIntermecNativeWM)
 * run their own code under Mono on Linux; no hardware is emulated beyond what the drivers call.
 *
 * Settings (environment variables, read at each call):
 *   MFG_SCANNER_FEED   path of a file or FIFO. Each line is one barcode presented to the scanner:
 *                      "<symbology><TAB><data>", or just "<data>" (symbology CODE128). <symbology> is a
 *                      name from the stand-in's table (CODE39, CODE128, CODE93, CODE11, CODABAR, I25,
 *                      EAN13, EAN8, UPCA, UPCE, QR, DATAMATRIX, PDF417, MAXICODE, MSI, RSS, and the
 *                      vendor's own extras; case does not matter) or the vendor's numeric symbology ID.
 *                      Lines are taken only while the scanner is enabled; lines written meanwhile wait
 *                      in the file or FIFO. A regular file is read from its start, then followed as it
 *                      grows. A line whose symbology is unknown, disabled or out of its configured
 *                      length range is not decoded: it is dropped (with a note on stderr).
 *   MFG_DEVICE_SERIAL  the device's serial number (unset: the device reports none).
 *   MFG_DEVICE_MODEL   the vendor's model or device-type code, decimal or 0x-hex (unset: none).
 */
#ifndef MFG_DEVICE_H
#define MFG_DEVICE_H

#include <stddef.h>
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

typedef int32_t BOOL;

typedef struct feed
{
    int fd;                 /* -1 until opened */
    char path[4096];        /* the MFG_SCANNER_FEED it was opened from */
    char buf[8192];         /* bytes read and not yet taken */
    size_t len;
} feed_t;

#define FEED_INIT { -1, "", "", 0 }

/* Reads what is waiting (never blocks). Returns 1 with the first complete line split into its
   symbology (upper case, "" when the line has none) and data; 0 when no line is waiting. The line
   stays first until feed_take. */
int feed_peek(feed_t *f, char *sym, size_t symlen, char *data, size_t datalen);
void feed_take(feed_t *f);

/* Index of sym in names[] (count entries, each the first field of a stride-sized record); -1 if none. */
int sym_lookup(const char *sym, const void *table, size_t count, size_t stride);
void feed_drop(const char *who, const char *sym, const char *data, const char *why);

const char *setting(const char *name);            /* NULL when unset or empty */
int setting_number(const char *name, long *value); /* 1 when set and numeric */

void sleep_ms(int ms);
int64_t now_ms(void);

#endif
