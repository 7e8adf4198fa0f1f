/*
 * Settings and barcode feed shared by the stand-ins for the vendors' native device libraries
 * (see device.h for the settings and the feed's line format).
 */
#include "device.h"

#include <ctype.h>
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

const char *setting(const char *name)
{
    const char *v = getenv(name);
    return (v != NULL && *v != '\0') ? v : NULL;
}

int setting_number(const char *name, long *value)
{
    const char *v = setting(name);
    char *end;
    if (v == NULL)
        return 0;
    *value = strtol(v, &end, 0);
    return *end == '\0';
}

void sleep_ms(int ms)
{
    struct timespec ts = { ms / 1000, (long)(ms % 1000) * 1000000L };
    nanosleep(&ts, NULL);
}

int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

/* Opens (or reopens, when the setting names another path) the feed and reads what is waiting. */
static void feed_fill(feed_t *f)
{
    const char *path = setting("MFG_SCANNER_FEED");

    if (path == NULL)
        return;
    if (f->fd >= 0 && strcmp(path, f->path) != 0)
    {
        close(f->fd);
        f->fd = -1;
        f->len = 0;
    }
    if (f->fd < 0)
    {
        /* Non-blocking, so a FIFO opens without a writer and reads return at once. */
        f->fd = open(path, O_RDONLY | O_NONBLOCK);
        if (f->fd < 0)
            return;
        snprintf(f->path, sizeof(f->path), "%s", path);
    }
    if (f->len < sizeof(f->buf) - 1)
    {
        ssize_t n = read(f->fd, f->buf + f->len, sizeof(f->buf) - 1 - f->len);
        if (n > 0)
            f->len += (size_t)n;
    }
}

int feed_peek(feed_t *f, char *sym, size_t symlen, char *data, size_t datalen)
{
    for (;;)
    {
        char *nl, *tab;
        size_t linelen, start, n, i;

        feed_fill(f);                   /* also drops what an earlier feed left when the setting names another */
        nl = memchr(f->buf, '\n', f->len);
        if (nl == NULL)
        {
            if (f->len < sizeof(f->buf) - 1)
                return 0;
            nl = f->buf + f->len - 1;   /* an over-long line is taken as it is */
        }
        linelen = (size_t)(nl - f->buf);
        if (linelen > 0 && f->buf[linelen - 1] == '\r')
            linelen--;
        if (linelen == 0)
        {
            feed_take(f);               /* blank lines carry no barcode */
            continue;
        }
        tab = memchr(f->buf, '\t', linelen);
        if (tab == NULL)
        {
            snprintf(sym, symlen, "CODE128");
            start = 0;
        }
        else
        {
            n = (size_t)(tab - f->buf);
            if (n >= symlen)
                n = symlen - 1;
            for (i = 0; i < n; i++)
                sym[i] = (char)toupper((unsigned char)f->buf[i]);
            sym[n] = '\0';
            start = (size_t)(tab - f->buf) + 1;
        }
        n = linelen - start;
        if (n >= datalen)
            n = datalen - 1;
        memcpy(data, f->buf + start, n);
        data[n] = '\0';
        return 1;
    }
}

void feed_take(feed_t *f)
{
    char *nl = memchr(f->buf, '\n', f->len);
    size_t n = (nl != NULL) ? (size_t)(nl - f->buf) + 1 : f->len;
    memmove(f->buf, f->buf + n, f->len - n);
    f->len -= n;
}

int sym_lookup(const char *sym, const void *table, size_t count, size_t stride)
{
    size_t i;
    for (i = 0; i < count; i++)
    {
        const char *name = *(const char *const *)((const char *)table + i * stride);
        if (strcmp(name, sym) == 0)
            return (int)i;
    }
    return -1;
}

void feed_drop(const char *who, const char *sym, const char *data, const char *why)
{
    fprintf(stderr, "%s: barcode \"%s\" (%s) not decoded: %s\n", who, data, sym, why);
}
