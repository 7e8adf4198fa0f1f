/* Shared inside the Intermec device stand-in (itc50.c, itcscan.c, IntermecS9C.c). */
#ifndef MFG_INTERMEC_H
#define MFG_INTERMEC_H

#include <stdint.h>

/* 1 when the scan engine's configuration has switched this setting to 0 (a symbology turned off). */
int s9c_setting_off(uint8_t group, uint8_t param);

#endif
