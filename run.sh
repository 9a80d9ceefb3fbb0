#!/bin/bash
# Starts WeeButton under Mono, with the stand-ins from stubs/ (see README.md).
set -e
cd "$(dirname "$0")"
ROOT="$PWD"
[ -f bin/WeeButton.exe ] || dotnet build WeeButton.csproj -nologo -v q
[ -f stubs/RodDatabaseServer/bin/RodDatabaseServer.exe ] || dotnet build stubs/RodDatabaseServer -nologo -v q
# Run-time copies of the stand-ins' files (they keep their state there), outside git.
mkdir -p run
[ -f run/devices.xml ] || cp stubs/OneWire/devices.xml run/devices.xml
[ -f run/SensorRodDBase.xml ] || cp programfiles/Vendor/LorneTix/SensorRodDBase.xml run/SensorRodDBase.xml
# The program's own files under ProgramFiles() (options, rod database), which it rewrites.
[ -d run/programfiles ] || cp -r programfiles run/programfiles
export ONEWIRE_DEVICES="$ROOT/run/devices.xml"
# The RF dongle and the WeeTags: the tag stand-in on a pseudo-terminal (run/tags.xml).
TAGPID=$(stubs/TagStandIn/start.sh) || TAGPID=
# The mail server stand-in (stubs/SmtpStandIn) keeps the program's mails in run/mail/ while it runs.
SMTP=$(stubs/SmtpStandIn/start.sh run/mail) || SMTP=
# The rod database server stand-in (stubs/RodDatabaseServer) serves run/SensorRodDBase.xml on a free
# loopback port (first line of run/server.log); "Update database" reaches the code's URL through it
# as the HTTP proxy.
rm -f run/server.log
mono stubs/RodDatabaseServer/bin/RodDatabaseServer.exe "$ROOT/run/SensorRodDBase.xml" > run/server.log &
RODPID=$!
until [ -s run/server.log ] || ! kill -0 $RODPID 2> /dev/null; do sleep 0.1; done
export http_proxy="http://127.0.0.1:$(head -n 1 run/server.log)"
# The code's Windows paths: backslashes and letter case are mapped by Mono.
export MONO_IOMAP=all
# The calibration results (D:\Users\Defaut\...\CalibResults_<date>.xml): Mono makes "D:" a folder here.
mkdir -p "D:/Users/Defaut/Documents/Dropbox/production/Transfert_Production"
# The calibration bath stand-in on ./COM3, the port the WMI stand-in names (answer file run/wmi.xml).
export WMI_DEVICES="$ROOT/run/wmi.xml"
BATHPID=$(stubs/BathStandIn/start.sh) || BATHPID=
# The stand-ins stop with the program.
trap 'kill $TAGPID $SMTP $BATHPID $RODPID 2> /dev/null' EXIT
# ProgramFiles() reads these: the program's own files (options, rod database) are in run/programfiles/.
LD_PRELOAD="$ROOT/bin/libptyshim.so" env "ProgramFiles=$ROOT/run/programfiles" "ProgramFiles(x86)=$ROOT/run/programfiles" mono bin/WeeButton.exe "$@"
