#!/bin/bash
# Starts the program against stand-ins for the monitoring station: one on TCP 127.0.0.1:502 and
# one at 9600 baud behind the serial port COM1 (a socat pseudo-terminal pair in the repo root).
set -e
cd "$(dirname "$0")/.."
tmp=$(mktemp -d)
pids=()
cleanup() {
	for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
	wait
	rm -f COM1
	rm -rf "$tmp"
}
trap cleanup EXIT
trap exit INT TERM

dotnet build src/ModbusLinker.csproj
gcc -shared -fPIC -o "$tmp/ptyshim.so" stubs/ptyshim.c -ldl
rm -f COM1
socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link="$tmp/station" &
pids+=($!)
for i in $(seq 50); do [ -e COM1 ] && [ -e "$tmp/station" ] && break; sleep 0.1; done
/usr/bin/python3 stubs/modbus_device.py stubs/station.txt --tcp 127.0.0.1:502 &
pids+=($!)
/usr/bin/python3 stubs/modbus_device.py stubs/station.txt --rtu "$tmp/station" --baud 9600 &
pids+=($!)
LD_PRELOAD="$tmp/ptyshim.so" mono src/bin/Debug/net48/ModbusLinker.exe
