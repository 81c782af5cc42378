#!/bin/sh
# Builds the LD_PRELOAD library of the ComBox stand-in (see ioctl_shim.c) next to this script.
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libioctlshim.so ioctl_shim.c -ldl
