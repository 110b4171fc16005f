#!/bin/bash
# Stand-in for the card reader device: starts the emulated reader on a pty linked as /dev/ttyUSB9.
#
#   stubs/CardReader/start.sh [--state FILE] [--link PATH]   start it (in the background)
#   stubs/CardReader/start.sh stop [--link PATH]             stop it (socat and the emulator)
#   stubs/CardReader/start.sh status [--link PATH]           is it running?
#   stubs/CardReader/start.sh build                          only build ptyshim.so and CardReader.exe
#
# socat makes the pty (PTY,link=/dev/ttyUSB9) and joins its other end to the emulator's standard
# input/output (EXEC: mono CardReader.exe serve). The program opens /dev/ttyUSB9 with Mono's
# SerialPort, which needs ptyshim.so preloaded:
#   LD_PRELOAD=$PWD/stubs/CardReader/ptyshim.so mono bin/Debug/net48/BrariFen.exe
# Lay a card on the reader / take it off (while it runs or not):
#   mono stubs/CardReader/bin/Debug/net48/CardReader.exe [--state FILE] put 1A2B3C4D | remove | show
# FILE defaults to stubs/CardReader/reader.state. Needs: socat, gcc, mono, dotnet; root for /dev.
set -euo pipefail

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
EXE="$HERE/bin/Debug/net48/CardReader.exe"
SHIM="$HERE/ptyshim.so"
RUN="$HERE/run"

action=start
state=""
link=/dev/ttyUSB9
while [ $# -gt 0 ]; do
    case "$1" in
        start|stop|status|build) action="$1" ;;
        --state) state="$2"; shift ;;
        --link) link="$2"; shift ;;
        -h|--help) sed -n '2,/^set /p' "$0" | grep '^#' | sed 's/^# \{0,1\}//'; exit 0 ;;
        *) echo "start.sh: unknown argument '$1' (try --help)" >&2; exit 2 ;;
    esac
    shift
done
name="$(basename "$link")"
pidfile="$RUN/$name.pid"
logfile="$RUN/$name.log"

build() {
    if [ ! -f "$SHIM" ] || [ "$HERE/ptyshim.c" -nt "$SHIM" ]; then
        gcc -shared -fPIC -O2 -Wall -o "$SHIM" "$HERE/ptyshim.c" -ldl
    fi
    local stale=0
    if [ ! -f "$EXE" ]; then
        stale=1
    else
        for f in "$HERE/Program.cs" "$HERE/CardReader.csproj"; do
            [ "$f" -nt "$EXE" ] && stale=1
        done
    fi
    if [ "$stale" = 1 ]; then
        # No lingering build nodes or compiler server: they would keep a caller's pipes open.
        dotnet build "$HERE/CardReader.csproj" -nologo -v q -nodeReuse:false -p:UseSharedCompilation=false >&2
    fi
}

# A process that is gone or only a zombie counts as stopped.
alive() {
    local st
    st="$(awk '{print $3}' "/proc/$1/stat" 2>/dev/null || true)"
    [ -n "$st" ] && [ "$st" != Z ] && [ "$st" != X ]
}

running_pid() {
    [ -f "$pidfile" ] || return 1
    local pid
    pid="$(cat "$pidfile")"
    if [ -n "$pid" ] && alive "$pid" && grep -q socat "/proc/$pid/cmdline" 2>/dev/null; then
        echo "$pid"
        return 0
    fi
    return 1
}

stop() {
    local pid
    if pid="$(running_pid)"; then
        # socat was started as a session/process-group leader: the group is socat + the emulator.
        kill -TERM -- "-$pid" 2>/dev/null || true
        for _ in $(seq 1 50); do
            alive "$pid" || break
            sleep 0.1
        done
        alive "$pid" && kill -KILL -- "-$pid" 2>/dev/null || true
        echo "card reader stand-in on $link stopped"
    else
        echo "card reader stand-in on $link is not running"
    fi
    rm -f "$pidfile"
    if [ -L "$link" ] && [[ "$(readlink "$link")" == /dev/pts/* ]]; then
        rm -f "$link"
    fi
}

start() {
    local pid
    if pid="$(running_pid)"; then
        echo "card reader stand-in already runs on $link (socat pid $pid); stop it first: $0 stop" >&2
        exit 1
    fi
    for tool in socat gcc mono dotnet; do
        command -v "$tool" >/dev/null || { echo "start.sh: $tool is missing (apt-get install -y socat gcc mono-complete)" >&2; exit 1; }
    done
    if [ -e "$link" ] || [ -L "$link" ]; then
        if [ -L "$link" ] && [[ "$(readlink "$link")" == /dev/pts/* ]]; then
            rm -f "$link"    # left by a stand-in that was killed
        else
            echo "start.sh: $link exists and is not a stand-in pty link; not touching it" >&2
            exit 1
        fi
    fi
    build
    if [ -z "$state" ]; then
        state="$HERE/reader.state"
    fi
    mkdir -p "$RUN" "$(dirname "$state")"
    state="$(cd "$(dirname "$state")" && pwd)/$(basename "$state")"
    : > "$logfile"
    # The emulator finds its state through CARDREADER_STATE and runs from its own folder, so no
    # path has to be quoted inside socat's address syntax.
    (
        cd "$(dirname "$EXE")"
        CARDREADER_STATE="$state" exec setsid socat -d PTY,link="$link",rawer,echo=0 \
            EXEC:"mono CardReader.exe serve" </dev/null >>"$logfile" 2>&1
    ) &
    pid=$!
    echo "$pid" > "$pidfile"
    for _ in $(seq 1 300); do
        if [ -L "$link" ] && grep -q "stand-in ready" "$logfile" 2>/dev/null; then
            break
        fi
        if ! alive "$pid"; then
            break
        fi
        sleep 0.05
    done
    if ! alive "$pid" || [ ! -L "$link" ] || ! grep -q "stand-in ready" "$logfile"; then
        echo "start.sh: the card reader stand-in did not come up; log $logfile:" >&2
        cat "$logfile" >&2
        stop >/dev/null
        exit 1
    fi
    echo "card reader stand-in runs on $link -> $(readlink "$link") (socat pid $pid)"
    echo "  state: $state    log: $logfile"
    echo "  lay a card:  mono $EXE --state $state put 1A2B3C4D    (remove: ... remove, look: ... show)"
    echo "  run the program with the shim, from the repository root:"
    echo "    LD_PRELOAD=\$PWD/stubs/CardReader/ptyshim.so mono bin/Debug/net48/BrariFen.exe"
    echo "  stop: $0 stop"
}

case "$action" in
    build) build ;;
    stop) stop ;;
    status)
        if pid="$(running_pid)"; then echo "running on $link (socat pid $pid)"; else echo "not running"; exit 1; fi ;;
    start) start ;;
esac
