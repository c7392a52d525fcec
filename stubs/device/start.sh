#!/bin/bash
# Stand-in for the air-conditioning bus: starts the serial line and the simulated VRF system.
#
#   stubs/device/start.sh [SETTINGS.json] [--ms] [-v]      (stop with stubs/device/stop.sh)
#
# Makes a pseudo-terminal pair with socat, one end linked at the serial device the program
# opens (config.ini's port; default /dev/ttyUSB9, which Mono's SerialPort.GetPortNames lists),
# and runs device.py on the other end, both in the background. Builds ptyioctl.so (next to
# this script) if needed. The program must run with LD_PRELOAD=<that .so>, or Mono's
# SerialPort.Open fails on the pty ("Inappropriate ioctl for device").
#
# Environment:
#   ACBUS_DEVICE  serial device name for the program       (default /dev/ttyUSB9; /dev needs root)
#   ACBUS_RUN     folder for the pid file and the logs      (default /tmp/acbus-<device name>)
#   ACBUS_LINE    simulator end of the pair                 (default $ACBUS_RUN/line)
# Options: --ms streams the passive MS-monitoring frames instead of answering requests;
#          -v logs every frame in hex to $ACBUS_RUN/device.log.
#
# Settings file (JSON; default device.json next to this script):
#   "systems": {"<index 0..7>": {"model": 1, "odus": [0, 1], "idus": [1, 2, 5],
#                                "ms": [[1, 2], [5]], "c0": {...}, ...}, ...}
#       each key is a system index that answers C0 at 96+4*index; model -> C0 [34];
#       odus = ODU offsets 0..3 (C0 [24] bitmap, C1 at 96+4s+k); idus = IDU addresses 0..95
#       answering D0 (count -> C0 [35]); ms = MS boxes 0..2, each a list of up to 2 IDU
#       addresses (D2 answered when present; D3 [31]/[32] in MS mode).
#   "c0", "c1", "d0", "d2": base values {"<byte index>": value}, value an int or "0x.."
#       string; the same keys inside a system override them for that system.
#   "fault_records": DB records 0..N-1 of each group 0..2 answered (default 3).
#   "c3_mode": {"<C3 d7>": "<D0 [7]>"} extra/changed mode codes; "lock_mask": D0 [17] bits
#       that CC sets and CD clears (default 0x01).
#   "ms_mode": true = same as --ms; "ms_check_after": seconds after start when the MS check
#       flag rises (null: only on `kill -USR1 <device pid>`); "ms_t2b": base T2B (raw
#       degrees C) in the MS D0 frames; "ms_rise": how much the checked box's IDUs rise.
set -e
here=$(cd "$(dirname "$0")" && pwd)
DEV=${ACBUS_DEVICE:-/dev/ttyUSB9}
RUN=${ACBUS_RUN:-/tmp/acbus-$(basename "$DEV")}
LINE=${ACBUS_LINE:-$RUN/line}
settings=$here/device.json
args=()
for a in "$@"; do
    case $a in
        --ms|-v) args+=("$a") ;;
        *) settings=$a ;;
    esac
done

for tool in socat python3 gcc; do
    command -v $tool >/dev/null || { echo "start.sh: $tool is not installed" >&2; exit 1; }
done
[ -r "$settings" ] || { echo "start.sh: no settings file $settings" >&2; exit 1; }

so=$here/ptyioctl.so
if [ ! -e "$so" ] || [ "$here/ptyioctl.c" -nt "$so" ]; then
    gcc -shared -fPIC -O2 -Wall -o "$so.$$" "$here/ptyioctl.c" -ldl && mv -f "$so.$$" "$so"
fi

mkdir -p "$RUN"
[ -e "$RUN/pids" ] && "$here/stop.sh"
for l in "$DEV" "$LINE"; do
    if [ -L "$l" ]; then rm -f "$l"
    elif [ -e "$l" ]; then echo "start.sh: $l exists and is not a link" >&2; exit 1; fi
done

socat -d pty,raw,echo=0,link="$DEV" pty,raw,echo=0,link="$LINE" \
    </dev/null >"$RUN/socat.log" 2>&1 &
echo "socat $!" >"$RUN/pids"
for _ in $(seq 50); do
    [ -e "$DEV" ] && [ -e "$LINE" ] && break
    sleep 0.1
done
if ! [ -e "$DEV" ] || ! [ -e "$LINE" ]; then
    echo "start.sh: socat did not make $DEV and $LINE:" >&2
    cat "$RUN/socat.log" >&2
    "$here/stop.sh"
    exit 1
fi

python3 "$here/device.py" --settings "$settings" --line "$LINE" "${args[@]}" \
    </dev/null >"$RUN/device.log" 2>&1 &
echo "device $!" >>"$RUN/pids"
for _ in $(seq 50); do
    grep -q listening "$RUN/device.log" 2>/dev/null && break
    kill -0 $! 2>/dev/null || break
    sleep 0.1
done
if ! grep -q listening "$RUN/device.log"; then
    echo "start.sh: the simulator did not start:" >&2
    cat "$RUN/device.log" >&2
    "$here/stop.sh"
    exit 1
fi
echo "bus stand-in on $DEV (settings $settings; pids in $RUN/pids, log $RUN/device.log)"
echo "run the program with LD_PRELOAD=$so"
