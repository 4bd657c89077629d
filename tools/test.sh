#!/usr/bin/env bash
# Builds everything and runs the NUnit tests under Mono, with MariaDB started and its schemas loaded.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
bash tools/database.sh
export MONO_IOMAP=all
log=$(mktemp)
set +e
dotnet test Draderel.sln 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E 'Failed: +[0-9]+, Passed: +[0-9]+' "$log" | tail -1 || true)
if [ -n "$line" ]; then
  passed=$(sed -E 's/.*Passed: +([0-9]+).*/\1/' <<<"$line"); failed=$(sed -E 's/.*Failed: +([0-9]+).*/\1/' <<<"$line")
  echo "$passed passed, $failed failed"
fi
rm -f "$log"
exit "$rc"
