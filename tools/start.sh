#!/usr/bin/env bash
# Starts the Windows service CoreService the way this platform starts a service:
# mono-service --no-daemon DraderelCoreService.exe (Ctrl-C or SIGTERM stops it).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
bash tools/database.sh
dotnet build DraderelCoreService/DraderelCoreService.csproj -v q -nologo
export MONO_IOMAP=all
cd DraderelCoreService/bin/Debug/net48
# a service that ended by an unhandled exception leaves mono-service's lock behind; none runs, so it goes
pgrep -f "mono-service.*DraderelCoreService" >/dev/null || rm -f /tmp/DraderelCoreService.exe.lock
exec mono-service --no-daemon DraderelCoreService.exe
