#!/usr/bin/env bash
# Installs what is needed, builds everything and runs the tests: inside the stand-ins' network
# namespaces (stubs/network.sh), under Xvfb when no display is set, with the serial-port shim.
set -e
cd "$(dirname "$0")/.."
. stubs/network.sh
install_packages
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
dotnet build
network_up
display_up
trap 'network_down; [ -n "$XVFB_PID" ] && kill $XVFB_PID' EXIT
ip netns exec "$HOST_NS" env LD_PRELOAD="$PWD/AlroDex/obj/native/ptyshim.so" \
    ALRODEX_READER_NETNS="$READER_NS" ALRODEX_READER_ADDRESS="$READER_ADDRESS" \
    dotnet test --no-build
