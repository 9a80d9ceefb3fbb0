#!/bin/bash
# Starts WeeButton under Mono, with the stand-ins from stubs/ (see README.md).
set -e
cd "$(dirname "$0")"
ROOT="$PWD"
[ -f bin/WeeButton.exe ] || dotnet build WeeButton.csproj -nologo -v q
# The code's Windows paths: backslashes and letter case are mapped by Mono.
export MONO_IOMAP=all
# ProgramFiles() reads these: the program's own files (options, rod database) are in programfiles/.
exec env "ProgramFiles=$ROOT/programfiles" "ProgramFiles(x86)=$ROOT/programfiles" mono bin/WeeButton.exe "$@"
