#!/bin/bash
# ./run.sh test  - installs what is missing, builds and runs all tests;
# ./run.sh start - the same set-up, then the program.
# Both link the unit's stand-in (stubs/device) to /dev/ttyUSB90 over a socat pty pair, with
# /dev/ttyUSB91 as a second pair where no unit answers, preload stubs/serial so that Mono can open
# a pty as a serial port, and stop what they started when the tests or the program end.
set -e
cd "$(dirname "$0")"
packages="mono-devel libmono-system-windows-forms4.0-cil xvfb xauth socat"
if ! dpkg -s $packages > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
dotnet build stubs/device -nologo -v q
gcc -shared -fPIC -o stubs/serial/ptyshim.so stubs/serial/ptyshim.c -ldl
work=$(mktemp -d)
socat pty,raw,echo=0,link=/dev/ttyUSB90 pty,raw,echo=0,link=$work/unit & pids=$!
socat pty,raw,echo=0,link=/dev/ttyUSB91 pty,raw,echo=0,link=$work/none & pids="$pids $!"
trap 'kill $pids 2> /dev/null; rm -rf "$work"' EXIT
while [ ! -e $work/unit ] || [ ! -e $work/none ]; do sleep 0.1; done
mono stubs/device/bin/Debug/net48/device.exe $work/unit & pids="$pids $!"
export LD_PRELOAD=$PWD/stubs/serial/ptyshim.so
case "$1" in
    test)
        xvfb-run -a dotnet test tests/NordeNo.Tests ;;
    start)
        if [ -n "$DISPLAY" ]; then mono src/bin/Debug/net48/NordeNo.exe; else xvfb-run -a mono src/bin/Debug/net48/NordeNo.exe; fi ;;
    *)
        echo "usage: ./run.sh test|start"; exit 2 ;;
esac
