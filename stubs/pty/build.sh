#!/bin/sh
# Builds libptyshim.so beside this script (needs gcc). Use: LD_PRELOAD=<this dir>/libptyshim.so mono ...
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o libptyshim.so ptyshim.c -ldl
