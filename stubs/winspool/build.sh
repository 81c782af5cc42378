#!/bin/sh
# Builds the print-spooler stand-in as libwinspool.Drv.so, the name Mono probes for
# DllImport("winspool.Drv"), into the folder given (default: this folder). Put it next to
# OTProgramTool.exe (or on LD_LIBRARY_PATH).
set -e
here=$(dirname "$0")
out=${1:-$here}
mkdir -p "$out"
gcc -shared -fPIC -Wall -O2 -o "$out/libwinspool.Drv.so" "$here/winspool.c"
