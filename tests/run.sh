#!/bin/bash
# Builds the program and its tests, runs the tests under Mono and Xvfb, ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PlayerEditor.Tests/PlayerEditor.Tests.csproj || exit 1
out=tests/PlayerEditor.Tests/bin/Debug/net48
log=$(mktemp)
MONO_IOMAP=all xvfb-run -a mono "$out/xunit.console.exe" "$out/PlayerEditor.Tests.dll" -noshadow | tee "$log"
rc=${PIPESTATUS[0]}
read -r total errors failed skipped < <(sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" | tail -1; echo)
rm -f "$log"
passed=$(( ${total:-0} - ${failed:-0} - ${skipped:-0} ))
failed=$(( ${failed:-0} + ${errors:-1} ))
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
