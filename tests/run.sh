#!/usr/bin/env bash
# Builds the whole solution (with the native stand-ins), starts the card's FTP server on loopback
# and a virtual display where there is none, runs every test under Mono and prints
# "Tests: N passed, N failed". Exits non-zero when the build or any test fails.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
dotnet build ValneFen.sln -c Debug -nologo -v q || exit 1
out="$root/tests/ValneFen.Tests/bin/Debug"
export MONO_IOMAP=all
export LED_CARD_DIR="${LED_CARD_DIR:-$(mktemp -d)}"
pids=()
if [ -z "${DISPLAY:-}" ]; then
    n=90; while [ -e /tmp/.X$n-lock ]; do n=$((n+1)); done
    Xvfb :$n -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & pids+=($!)
    export DISPLAY=:$n; sleep 1
fi
bash "$root/tests/ftp-server.sh" "$LED_CARD_DIR" >"$out/ftp.log" 2>&1 & pids+=($!)
sleep 1
# The tests run from a copy of the test output in a fresh folder, with the runner beside them, so
# that the program's Application.StartupPath (its project, temp and log folders) is that folder;
# its path has no '.', since the program refuses folder names with one.
run=$(mktemp -d /tmp/valnefen_tests_XXXXXX)
cp -r "$out/." "$run/"
find "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/ -maxdepth 1 -type f -exec cp {} "$run/" \;
# Mono's file dialog opens on ~/Desktop first and stops on a message box where it is missing.
mkdir -p "$HOME/Desktop"
# -noappdomain: the results are written before Mono finalises the forms the tests leave open.
timeout 3000 mono "$run/xunit.console.exe" "$run/ValneFen.Tests.dll" -noshadow -noappdomain -xml "$run/results.xml" "$@" 2>&1 | tee "$run/results.txt" & runner=$!
# The program's threads that are still running can keep Mono up after the runner is done: it is
# stopped once the results are written.
while pgrep -f "$run/xunit.console.exe" >/dev/null; do
    [ -s "$run/results.xml" ] && { sleep 5; pkill -f "$run/xunit.console.exe"; }
    sleep 2
done
wait $runner
for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done
python3 - "$run/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().findall('assembly')
    p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
except Exception:
    p, f = 0, 1
print(f"Tests: {p} passed, {f} failed")
sys.exit(1 if f or not p else 0)
PY
