#!/usr/bin/env bash
# Installs what GamePad needs on Debian, builds the program, its stand-ins and the tests, and runs
# the tests under Mono in a virtual X server with a window manager. Ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
need=(mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth openbox xdotool libx11-dev gcc)
if ! dpkg -s "${need[@]}" >/dev/null 2>&1; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}" || exit 1
fi
dotnet build tests/GamePad.Tests/GamePad.Tests.csproj || exit 1
cd tests/GamePad.Tests/bin/Debug/net48
rm -f GamePad.ini user32.log
out=$(mktemp)
MONO_IOMAP=all timeout 1800 xvfb-run -a -s "-screen 0 1280x800x24" \
    sh -c 'openbox & sleep 1; mono xunit.console.exe GamePad.Tests.exe -noappdomain -parallel none' 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
summary=$(grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" "$out" | tail -1)
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
set -- $(echo "$summary" | tr -dc '0-9 ')
echo "$(($1 - $2 - $3 - $4)) passed, $(($2 + $3)) failed"
exit "$rc"
