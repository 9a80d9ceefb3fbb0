#!/bin/bash
# Builds everything, then runs each test class in its own test host under Xvfb: the program keeps
# process-wide state (the radio link, Mono's registry cache, the first UI thread), so the classes
# don't share a process. Exits non-zero if any class fails.
set -u
cd "$(dirname "$0")"
dotnet build WeeButton.slnx -nologo -v q || exit 1
# Mono's file dialogs open on ~/Desktop and stop on a message box where it is missing.
mkdir -p "$HOME/Desktop"
status=0
for class in $(sed -n 's/^ *public \(sealed \)\?class \([A-Za-z]*Tests\)\b.*/\2/p' tests/WeeButton.Tests/*.cs | sort -u); do
    echo "== $class"
    xvfb-run -a dotnet test WeeButton.slnx --no-build --filter "FullyQualifiedName~WeeButton.Tests.$class" || status=1
done
exit $status
