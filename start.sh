#!/usr/bin/env bash
# Builds and starts the program under Mono with the stand-ins of stubs/ (see README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/YES.csproj -nologo -v q
export MONO_IOMAP=all MONO_REGISTRY_PATH="$PWD/stubs/registry" PATH="$PWD/stubs/browser:$PATH"
exec mono src/bin/Debug/net48/YES.exe "$@"
