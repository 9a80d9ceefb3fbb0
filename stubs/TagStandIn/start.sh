#!/bin/bash
# Starts the tag stand-in (the RF USB dongle and the WeeTags of a tag file) in the background, on a
# pseudo-terminal that the program finds as the dongle's serial port (and the RFID cable's), and
# prints its process id (kill it to stop the stand-in; the port link goes with it).
#   stubs/TagStandIn/start.sh [tag file]
# Tag file: default run/tags.xml, copied from stubs/TagStandIn/tags.xml when absent; the log of
# the frames goes to tagstandin.log beside it.
# TAGSTANDIN_PORT: the port's path (default /dev/ttyUSB9; under Mono, SerialPort.GetPortNames()
# lists only /dev/ttyS*, /dev/ttyUSB*, /dev/ttyACM*).
# MONO_REGISTRY_PATH: Mono's registry folder, as the program will see it (default /etc/mono/registry).
# Needs socat and mono, and the right to write in /dev (and in the registry folder).
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
TAGS="${1:-$ROOT/run/tags.xml}"
if [ ! -f "$TAGS" ] && [ $# -eq 0 ]; then
    mkdir -p "$ROOT/run"
    cp "$HERE/tags.xml" "$TAGS"
fi
TAGS="$(cd "$(dirname "$TAGS")" && pwd)/$(basename "$TAGS")"
PORT="${TAGSTANDIN_PORT:-/dev/ttyUSB9}"
EXE="$HERE/bin/TagStandIn.exe"
[ -f "$EXE" ] || dotnet build "$HERE/TagStandIn.csproj" -nologo -v q > /dev/null

# The dongle's entry, where CC2511Dongle looks for its port, and the RFID cable's (RFIDCable):
# HKLM\SYSTEM\CurrentControlSet\Enum\USB\VID_0451&PID_16A6 (VID_0403&PID_6001)\TagStandIn\Device Parameters, PortName.
# Mono keeps each key as a folder (lower-case name) holding its values in values.xml.
for DEVICE in "vid_0451&pid_16a6" "vid_0403&pid_6001"; do
    KEY="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/system/currentcontrolset/enum/usb/$DEVICE/tagstandin/device parameters"
    mkdir -p "$KEY"
    printf '<values>\n<value name="PortName"\ntype="string">%s</value>\n</values>\n' "$PORT" > "$KEY/values.xml"
done

# socat makes the pseudo-terminal, links PORT to it and joins it to the stand-in's input and output.
[ ! -L "$PORT" ] || rm -f "$PORT"
socat pty,raw,echo=0,link="$PORT" EXEC:"mono $EXE $TAGS" < /dev/null >> "$(dirname "$TAGS")/tagstandin.log" 2>&1 &
PID=$!
for i in $(seq 50); do
    [ -e "$PORT" ] && break
    sleep 0.1
done
if [ ! -e "$PORT" ]; then
    echo "start.sh: $PORT did not appear" >&2
    kill "$PID" 2> /dev/null || true
    exit 1
fi
echo "$PID"
