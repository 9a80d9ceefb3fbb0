#!/bin/bash
# Starts WeeButton under Mono, with the stand-ins from stubs/ (see README.md).
set -e
cd "$(dirname "$0")"
ROOT="$PWD"
[ -f bin/WeeButton.exe ] || dotnet build WeeButton.csproj -nologo -v q
# Run-time copies of the stand-ins' files (they keep their state there), outside git.
mkdir -p run
[ -f run/devices.xml ] || cp stubs/OneWire/devices.xml run/devices.xml
export ONEWIRE_DEVICES="$ROOT/run/devices.xml"
# The RF dongle and the WeeTags: the tag stand-in on a pseudo-terminal (run/tags.xml).
TAGPID=$(stubs/TagStandIn/start.sh) || TAGPID=
# The mail server stand-in (stubs/SmtpStandIn) keeps the program's mails in run/mail/ while it runs.
SMTP=$(stubs/SmtpStandIn/start.sh run/mail) || SMTP=
# The code's Windows paths: backslashes and letter case are mapped by Mono.
export MONO_IOMAP=all
# The calibration results (D:\Users\Defaut\...\CalibResults_<date>.xml): Mono makes "D:" a folder here.
mkdir -p "D:/Users/Defaut/Documents/Dropbox/production/Transfert_Production"
# The calibration bath stand-in on ./COM3, the port the WMI stand-in names (answer file run/wmi.xml).
export WMI_DEVICES="$ROOT/run/wmi.xml"
BATHPID=$(stubs/BathStandIn/start.sh) || BATHPID=
# The stand-ins stop with the program.
trap 'kill $TAGPID $SMTP $BATHPID 2> /dev/null' EXIT
# ProgramFiles() reads these: the program's own files (options, rod database) are in programfiles/.
LD_PRELOAD="$ROOT/bin/libptyshim.so" env "ProgramFiles=$ROOT/programfiles" "ProgramFiles(x86)=$ROOT/programfiles" mono bin/WeeButton.exe "$@"
