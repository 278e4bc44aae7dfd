#!/bin/sh
# Starts one serial instrument stand-in (instrument.py) behind a pseudo-terminal whose link is the
# port name the program opens, e.g. COM16 in the program's working directory (README):
#   start-instrument.sh PORT-LINK cl200|t10|pcr-la|scx11 [scx11 ids]
# Runs until killed. Mono opens the port only with the shim preloaded: LD_PRELOAD=.../ptyshim.so
dir=$(cd "$(dirname "$0")" && pwd)
link=$1
shift
exec socat PTY,link="$link",raw,echo=0 EXEC:"python3 $dir/instrument.py $*"
