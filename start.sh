#!/usr/bin/env bash
# Starts ValneFen: builds the solution when ValneFen.exe is missing or older than a source, starts
# the card's FTP server on 127.0.0.1 and 127.0.0.2 (serving LED_CARD_DIR, default card/ beside
# ValneFen.exe) and a virtual display when there is none, and runs `mono ValneFen.exe` from its folder.
set -u
root=$(cd "$(dirname "$0")" && pwd)
out="$root/001_ValneFen/bin/Debug"
cd "$root"
if [ ! -f "$out/ValneFen.exe" ] || [ -n "$(find 00?_* stubs -newer "$out/ValneFen.exe" -type f \
        -not -path '*/bin/*' -not -path '*/obj/*' | head -1)" ]; then
    dotnet build ValneFen.sln -c Debug -nologo -v q || exit 1
fi
export MONO_IOMAP=all
export LED_CARD_DIR="${LED_CARD_DIR:-$out/card}"
pids=()
trap 'for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done' EXIT
if [ -z "${DISPLAY:-}" ]; then
    n=90; while [ -e /tmp/.X$n-lock ]; do n=$((n+1)); done
    Xvfb :$n -screen 0 1600x1200x24 -nolisten tcp >/dev/null 2>&1 & pids+=($!)
    export DISPLAY=:$n; sleep 1
    echo "ValneFen runs on the virtual display $DISPLAY"
fi
bash "$root/tests/ftp-server.sh" "$LED_CARD_DIR" >"$out/ftp.log" 2>&1 & pids+=($!)
cd "$out"
mono ValneFen.exe "$@"
