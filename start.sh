#!/usr/bin/env bash
# Starts the reader stand-in (TCP on READER_ADDRESS:5000, serial line /dev/ttyUSB_COM1, UDP
# discovery) with the sample tag field, and the demo tool, each in its own network namespace.
set -e
cd "$(dirname "$0")"
. stubs/network.sh
install_packages
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build AlroDex_Demo_Tool/AlroDex_Demo_Tool.csproj
network_up
display_up
ip netns exec "$READER_NS" python3 stubs/reader.py --tags stubs/tags.txt --tcp 0.0.0.0:5000 --serial /dev/ttyUSB_COM1 --udp &
READER_PID=$!
while [ ! -e /dev/ttyUSB_COM1 ]; do sleep 0.1; done
trap 'kill $READER_PID; wait $READER_PID; network_down; [ -n "$XVFB_PID" ] && kill $XVFB_PID' EXIT
echo "Reader stand-in: TCP $READER_ADDRESS port 5000, serial /dev/ttyUSB_COM1"
cd AlroDex_Demo_Tool/bin/Debug/net48
ip netns exec "$HOST_NS" env LD_PRELOAD="$PWD/ptyshim.so" mono AlroDex_Demo_Tool.exe
