#!/usr/bin/env bash
# Starts the stand-in reader on ./COM1 and DataCollection against it, in the current folder (the
# daily logs land there too); the reader ends when DataCollection, restarted or not, has ended.
# Needs an X display (DISPLAY set, or run it under xvfb-run -a).
# Usage: stubs/start.sh PT180|PT280|PT281 SCANS_FILE [more stand-in options, e.g. --uid 0A1B2C3D]
set -eu
repo=$(cd "$(dirname "$0")/.." && pwd)
model=$1
scans=$(realpath "$2")
shift 2
socat pty,link=COM1,raw,echo=0 EXEC:"mono $repo/stubs/Reader/bin/Debug/net48/Reader.exe --model $model --scans $scans $*" &
trap 'kill $! 2>/dev/null' EXIT
while [ ! -e COM1 ]; do sleep 0.1; done
exe=$repo/DataCollection/bin/Debug/net48/DataCollection.exe
LD_PRELOAD=$repo/stubs/native/libwinstub.so mono $exe
# A language change restarts DataCollection (Application.Restart): keep the reader until the last one ends.
while pgrep -f "$exe" >/dev/null; do sleep 1; done
