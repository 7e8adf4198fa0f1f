/* Shared inside the Honeywell device stand-in (decoder.c, coredll.c, VADone_API.c). */
#ifndef MFG_HONEYWELL_H
#define MFG_HONEYWELL_H

/* The scan button's virtual key: the terminal's trigger, held down while a barcode is being read. */
#define VK_SCAN 0x2A

int hhp_scan_key_down(void);

#endif
