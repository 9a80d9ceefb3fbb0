#!/bin/bash
# Starts the bath stand-in (bath.py) in the background on a pseudo-terminal and prints socat's
# process id (kill it to stop the stand-in; the port link goes with it).
#   stubs/BathStandIn/start.sh [start temperature] [rate in degrees per second]
# BATH_PORT: the port's name, COMn (default COM3). The form opens that name relative to the current
# folder, so the link is made there.
# WMI_DEVICES: the answer file of the WMI stand-in (stubs/WMI), written here with the bath's
# Win32_PnPEntity, as the form looks for it (default run/wmi.xml).
# Needs socat and python3.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
PORT="${BATH_PORT:-COM3}"
WMI="${WMI_DEVICES:-$ROOT/run/wmi.xml}"
command -v socat > /dev/null
mkdir -p "$(dirname "$WMI")"
printf '<wmi>\n  <Win32_PnPEntity Name="Prolific USB-to-Serial Comm Port (%s)" />\n</wmi>\n' "$PORT" > "$WMI"
socat "pty,raw,echo=0,link=$PWD/$PORT" EXEC:"python3 $HERE/bath.py ${1:-20.0} ${2:-0.05}" > /dev/null 2>&1 &
PID=$!
# Wait for the link, so the port can be opened as soon as this returns.
for _ in $(seq 50); do [ -e "$PWD/$PORT" ] && break; sleep 0.1; done
echo $PID
