#!/usr/bin/env bash
# Starts the program as its users run it: Xvfb when there is no display, the device stand-in
# (stubs/device, with the settings file given as the first argument or its device.json), then
# mono UI.exe in the output folder. Build first with `dotnet build VRFService.sln`.
set -u
root=$(cd "$(dirname "$0")" && pwd)
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1920x1080x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
fi
bash "$root/stubs/device/start.sh" "$@" || exit 1
trap 'bash "$root/stubs/device/stop.sh"' EXIT
cd "$root/out"
MONO_IOMAP=all LD_PRELOAD="$root/stubs/device/ptyioctl.so" mono UI.exe
