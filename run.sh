#!/usr/bin/env bash
# Builds everything and runs it under Mono against the stand-ins (the SQL Server stand-in on a free
# loopback port, an X display from Xvfb), installing Mono and Xvfb from Debian when they are missing.
#   bash run.sh test              build, run the tests, print "N passed, N failed"
#   bash run.sh example [Screen]  build and open a screen (default Xt_SystemParameter)
set -u
cd "$(dirname "$0")"
ROOT=$(pwd)
if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || [ ! -e /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-sqlite4.0-cil libsqlite3-0 xvfb >/dev/null || exit 1
fi
dotnet build BLL.slnx -nologo -v q -clp:ErrorsOnly || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }

PIDS=""
trap 'kill $PIDS 2>/dev/null' EXIT
N=99
while [ -e /tmp/.X11-unix/X$N ] || [ -e /tmp/.X$N-lock ]; do N=$((N + 1)); done
Xvfb :$N -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
PIDS="$PIDS $!"
export DISPLAY=:$N MONO_IOMAP=all
SQLOUT=$(mktemp)
trap 'kill $PIDS 2>/dev/null; rm -f "$SQLOUT"' EXIT
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 0 "$ROOT/db" >"$SQLOUT" &
PIDS="$PIDS $!"
for i in $(seq 300); do grep -q "^listening" "$SQLOUT" && break; sleep 0.1; done
PORT=$(sed -n 's/^listening \([0-9]*\).*/\1/p' "$SQLOUT")
[ -n "$PORT" ] || { echo "the SQL Server stand-in did not start"; cat "$SQLOUT"; echo "0 passed, 1 failed"; exit 1; }
for INI in */bin/Debug/net48/HXErp.ini; do sed -i "s/^Server=.*/Server=127.0.0.1,$PORT/" "$INI"; done

case "${1:-test}" in
test)
    XUNIT=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
    OUT=$(mktemp)
    mono "$XUNIT" tests/bin/Debug/net48/Tests.dll -parallel none 2>&1 | tee "$OUT"
    LINE=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$OUT" | tail -n 1)
    rm -f "$OUT"
    [ -n "$LINE" ] || { echo "0 passed, 1 failed"; exit 1; }
    TOTAL=$(echo "$LINE" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    ERRORS=$(echo "$LINE" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    FAILED=$(echo "$LINE" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    SKIPPED=$(echo "$LINE" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    echo "$((TOTAL - FAILED - SKIPPED)) passed, $((FAILED + ERRORS)) failed"
    [ "$FAILED" = 0 ] && [ "$ERRORS" = 0 ]
    ;;
example)
    mono example/bin/Debug/net48/Example.exe "${2:-Xt_SystemParameter}"
    ;;
*)
    echo "usage: bash run.sh test | example [Screen]"; exit 2
    ;;
esac
