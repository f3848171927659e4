#!/usr/bin/env bash
# Builds the program and its tests, runs the tests, or starts the program.
#   ./build.sh          build everything
#   ./build.sh test     build, then run the tests under Mono (in xvfb-run when there is no display)
#   ./build.sh run      build, start the server stand-in, and start QuanoVio.exe under Mono
#   ./build.sh server   build and start the back-end stand-in (stubs/Server) in the foreground;
#                       more arguments go to it, e.g. --urls http://127.0.0.1:5090
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

build() {
  dotnet build stubs/Server -v q -nologo
  dotnet build tests/QuanoVio.Tests/QuanoVio.Tests.csproj -v q -nologo "$@"
}

with_display() {
  if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a "$@"; fi
}

case "${1:-build}" in
  build)
    build
    ;;
  test)
    build
    out=tests/QuanoVio.Tests/bin/Debug
    # Mono's registry (HKLM) for the tests and the programs they start: a fresh one each run.
    export MONO_REGISTRY_PATH="$PWD/$out/registry"
    rm -rf "$MONO_REGISTRY_PATH"
    set +e
    rm -f "$out/results.xml"
    (cd "$out" && with_display mono xunit.console.exe QuanoVio.Tests.dll -xml results.xml -noshadow)
    rc=$?
    set -e
    python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    total, failed, errors = int(a.get('total')), int(a.get('failed')), int(a.get('errors', 0))
    skipped = int(a.get('skipped'))
except Exception:
    total = failed = errors = skipped = 0
    failed = 1
print(f"{total - failed - skipped} passed, {failed + errors} failed")
PY
    exit $rc
    ;;
  server)
    shift
    dotnet build stubs/Server -v q -nologo
    exec dotnet stubs/Server/bin/Debug/Server.dll "$@"
    ;;
  run)
    # The program as a user runs it: the server stand-in in the background (stopped when the
    # program ends), then QuanoVio.exe from its folder; more arguments go to the program.
    shift
    dotnet build stubs/Server -v q -nologo
    dotnet build QuanoVio.csproj -v q -nologo
    dotnet stubs/Server/bin/Debug/Server.dll > bin/Debug/server.log 2>&1 &
    server=$!
    trap 'kill $server 2>/dev/null' EXIT
    python3 - <<'PY'
import time, urllib.request
for _ in range(120):
    try:
        urllib.request.urlopen("http://127.0.0.1:5080/publicConfigApi/PublicConfig/GetValueData?key=IntranetKey", timeout=2)
        break
    except Exception:
        time.sleep(0.5)
PY
    cd bin/Debug
    with_display mono QuanoVio.exe "$@"
    ;;
  *)
    echo "usage: $0 [build|test|run|server]" >&2
    exit 2
    ;;
esac
