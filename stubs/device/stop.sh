#!/bin/bash
# Stand-in for the air-conditioning bus: stops what start.sh started (the socat line and the
# simulator), by the PIDs it wrote to $ACBUS_RUN/pids (default /tmp/acbus-<device name>/pids); same
# ACBUS_DEVICE / ACBUS_RUN / ACBUS_LINE as given to start.sh.
DEV=${ACBUS_DEVICE:-/dev/ttyUSB9}
RUN=${ACBUS_RUN:-/tmp/acbus-$(basename "$DEV")}
LINE=${ACBUS_LINE:-$RUN/line}
[ -e "$RUN/pids" ] || exit 0
# Only a PID whose command line is still ours (socat, device.py) is signalled.
ours() { tr '\0' ' ' <"/proc/$1/cmdline" 2>/dev/null | grep -q -e socat -e device.py; }
while read -r _ pid; do
    ours "$pid" && kill "$pid" 2>/dev/null
done <"$RUN/pids"
while read -r _ pid; do
    for _ in $(seq 30); do ours "$pid" || break; sleep 0.1; done
    ours "$pid" && kill -9 "$pid" 2>/dev/null
done <"$RUN/pids"
rm -f "$RUN/pids"
# socat removes its links when it ends; remove them if it was killed hard.
[ -L "$DEV" ] && rm -f "$DEV"
[ -L "$LINE" ] && rm -f "$LINE"
exit 0
