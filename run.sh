#!/bin/bash
# Builds GameOn Developer Toolkit, starts the stand-ins in stubs/ and runs the program under Mono,
# passing on its own arguments (a .clx, .lxc or .lxmanifest file, or -recovery).
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$ROOT/src/GameOnDev.csproj" -nologo -v q
source "$ROOT/stubs/serve.sh" "$ROOT/src/bin/Debug/net48/GameOnDev.exe.config"
MONO_IOMAP=all mono "$ROOT/src/bin/Debug/net48/GameOnDev.exe" "$@"
