#!/usr/bin/env bash
# Builds the stand-ins for the handheld vendors' native device libraries (see device.h), one shared
# library per vendor, each in its own folder so that a run picks its device through LD_LIBRARY_PATH:
#   <out>/motorola/libmfg_motorola.so    scnapi32.dll, rcm2api32.dll
#   <out>/honeywell/libmfg_honeywell.so  decoder.dll, VADone_API.dll, coredll.dll (HAL IOCTLs, key state)
#   <out>/intermec/libmfg_intermec.so    itc50.dll, itcscan.dll, IntermecS9C.dll
#   <out>/ptyioctl.so                    a serial port's modem lines on a pty (LD_PRELOAD; see ptyioctl.c)
# The drivers' <Driver>.dll.config (and CFHotKeys.dll.config) map those DLL names to these files.
# Usage: build.sh [out]   (default: ../../bin/devices, from this folder)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here/../../bin/devices}"
CFLAGS="-O2 -fPIC -shared -pthread -fvisibility=hidden -Wall"
for vendor in motorola honeywell intermec; do
  mkdir -p "$out/$vendor"
  gcc $CFLAGS -Wl,-soname,libmfg_$vendor.so -o "$out/$vendor/libmfg_$vendor.so" "$here/device.c" "$here/$vendor"/*.c
done
gcc -O2 -fPIC -shared -Wall -o "$out/ptyioctl.so" "$here/ptyioctl.c" -ldl
