#!/usr/bin/env bash
# Runs the AccuPocketCom example against the device stand-in: a socat pty pair stands in for the
# cable, the stand-in device answers on one end, the example talks on the other (with the pty
# shim, under xvfb-run for the Windows Forms timers). Everything started here is stopped again.
#   stubs/run-example.sh VERB [ARGUMENTS]     e.g. stubs/run-example.sh read 10 119
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
stubs=$root/stubs
gcc -shared -fPIC -o "$stubs/ptyshim/ptyshim.so" "$stubs/ptyshim/ptyshim.c" -ldl
dotnet build "$root/AccuPocketCom/Example/AccuPocketComExample.csproj" -v q -nologo >/dev/null
dotnet build "$stubs/AccuPocketDevice/AccuPocketDevice.csproj" -v q -nologo >/dev/null
dir=$(mktemp -d)
trap 'kill $device $socat 2>/dev/null; rm -rf "$dir"' EXIT
socat pty,raw,echo=0,link="$dir/device" pty,raw,echo=0,link="$dir/host" & socat=$!
while [ ! -e "$dir/device" ] || [ ! -e "$dir/host" ]; do sleep 0.1; done
mono "$stubs/AccuPocketDevice/bin/Debug/net48/AccuPocketDevice.exe" "$dir/device" \
    "$stubs/AccuPocketDevice/registers.txt" "$stubs/AccuPocketDevice/logbook.txt" --pages 4 & device=$!
sleep 0.5
xvfb-run -a env LD_PRELOAD="$stubs/ptyshim/ptyshim.so" MONO_IOMAP=all \
    mono "$root/AccuPocketCom/Example/bin/Debug/net48/AccuPocketComExample.exe" "$dir/host" "$@"
