#!/usr/bin/env bash
# Runs Iris against the spinning-disk unit stand-in (stubs/unit.sh), which socat puts on a
# pseudo-terminal linked at IRIS_PORT (default /dev/ttyUSB-iris), where Iris lists it as a port.
# The stand-in logs what it is told to IRIS_UNIT_LOG (default /tmp/iris-unit.log). Arguments, if
# any, are run in place of the program: the tests run this way.
set -eu
cd "$(dirname "$0")"
export IRIS_PORT=${IRIS_PORT:-/dev/ttyUSB-iris} IRIS_UNIT_LOG=${IRIS_UNIT_LOG:-/tmp/iris-unit.log}
gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
if [ $# -eq 0 ]; then
    dotnet build src/Iris.csproj
    set -- mono src/bin/Debug/net48/Iris.exe
fi
socat pty,raw,echo=0,link="$IRIS_PORT" EXEC:stubs/unit.sh &
stand_in=$!
trap 'kill $stand_in 2>/dev/null' EXIT
while [ ! -e "$IRIS_PORT" ]; do kill -0 $stand_in; sleep 0.1; done
LD_PRELOAD=$PWD/stubs/ptyioctl.so "$@"
