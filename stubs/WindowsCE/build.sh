#!/usr/bin/env bash
# Builds the stand-ins for the Windows CE platform libraries that the CE and Windows Mobile clients call
# (coredll.dll, aygshell.dll) into <out>/libcoredll.so and <out>/libaygshell.so, beside the client exes
# (their .exe.config dllmaps name these files). Usage: build.sh [out]   (default: ../../bin)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
out="${1:-$here/../../bin}"
mkdir -p "$out"
for lib in coredll aygshell; do
  gcc -O2 -fPIC -shared -fvisibility=hidden -Wall -o "$out/lib$lib.so.$$" "$here/$lib.c"
  mv -f "$out/lib$lib.so.$$" "$out/lib$lib.so"
done
