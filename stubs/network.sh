# Network namespaces for the stand-ins (sourced by start.sh and tests/run.sh).
# UDP discovery broadcasts, so it never runs in this machine's own network: the demo or the
# tests run in HOST_NS, the reader stand-in in READER_NS, joined by a veth pair. Namespaces
# outlive their processes, so they are made anew each time.
HOST_NS=alrodex-host
READER_NS=alrodex-reader
HOST_ADDRESS=10.77.0.1
READER_ADDRESS=10.77.0.2

network_down() {
    ip netns del "$HOST_NS" 2>/dev/null || true
    ip netns del "$READER_NS" 2>/dev/null || true
}

network_up() {
    network_down
    ip netns add "$HOST_NS"
    ip netns add "$READER_NS"
    ip link add alrodex-h netns "$HOST_NS" type veth peer name alrodex-r netns "$READER_NS"
    ip -n "$HOST_NS" addr add "$HOST_ADDRESS/24" dev alrodex-h
    ip -n "$READER_NS" addr add "$READER_ADDRESS/24" dev alrodex-r
    for ns in "$HOST_NS" "$READER_NS"; do
        ip -n "$ns" link set lo up
    done
    ip -n "$HOST_NS" link set alrodex-h up
    ip -n "$READER_NS" link set alrodex-r up
    ip -n "$HOST_NS" route add default dev alrodex-h
    ip -n "$READER_NS" route add default dev alrodex-r
}

# Starts Xvfb on a free display when none is set.
display_up() {
    if [ -z "$DISPLAY" ]; then
        local n=90
        while [ -e "/tmp/.X11-unix/X$n" ] || [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
        Xvfb ":$n" -screen 0 1600x1200x24 >/dev/null 2>&1 &
        XVFB_PID=$!
        export DISPLAY=":$n"
        while [ ! -e "/tmp/.X11-unix/X$n" ]; do sleep 0.1; done
    fi
}

install_packages() {
    if ! command -v mono >/dev/null || ! command -v Xvfb >/dev/null || ! command -v ip >/dev/null; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb iproute2 >/dev/null
    fi
}
