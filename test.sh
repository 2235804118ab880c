#!/bin/bash
# Builds the program and its tests, starts the stand-ins in stubs/ and runs every test under Mono
# and Xvfb (a 1280x720 screen), with the user's folders in a new temporary folder.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$ROOT/tests/GameOnDev.Tests.csproj" -nologo -v q
OUT="$ROOT/tests/bin/Debug/net48"
source "$ROOT/stubs/serve.sh" ""
HOMES="$(mktemp -d)"
mkdir -p "$HOMES/config" "$HOMES/data"
export XDG_CONFIG_HOME="$HOMES/config" XDG_DATA_HOME="$HOMES/data" MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x720x24" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" "$OUT/GameOnDev.Tests.dll" --noresult "$@"
