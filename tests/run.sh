#!/usr/bin/env bash
# Builds the solution and runs the tests under mono (and Xvfb, for the forms), then prints
# one line "N passed, N failed". Run from anywhere: bash tests/run.sh
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
# The UI once more with WPF defined (MainFrm's popup lines), into a scratch folder: it must compile.
wpf=$(mktemp -d)
dotnet build UI/UI.csproj -nologo -v q -p:WPF=true -p:OutputPath=$wpf/out/ -p:IntermediateOutputPath=$wpf/obj/ || exit 1
rm -rf "$wpf"
dotnet build VRFService.sln -nologo -v q || exit 1
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :97 -screen 0 1920x1080x24 >/dev/null 2>&1 &
    xvfb=$!
    export DISPLAY=:97
    sleep 1
fi
export MONO_IOMAP=all
# The serial port on the bus stand-in's pty needs its modem-line ioctls answered.
gcc -shared -fPIC -O2 -o stubs/device/ptyioctl.so stubs/device/ptyioctl.c -ldl || exit 1
export LD_PRELOAD=$root/stubs/device/ptyioctl.so
# The runner sits beside the program, so Application.StartupPath (config.ini, DBFolder, logs) is out/.
t=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472
cp $t/xunit.console.exe $t/xunit.console.exe.config $t/xunit.runner.*.dll out/
cd out
# In the runner's own domain, so a window or thread a test leaves behind cannot stall an
# AppDomain unload; the summary line decides, the runner is stopped if it does not exit.
mono xunit.console.exe UnitTests.dll -noshadow -noappdomain -parallel none > ../tests/out.log 2>&1 &
runner=$!
for _ in $(seq 3000); do
    grep -qE "Total: [0-9]+" ../tests/out.log && break
    kill -0 $runner 2>/dev/null || break
    sleep 1
done
sleep 2
kill $runner 2>/dev/null
cat ../tests/out.log
[ -n "${xvfb:-}" ] && kill $xvfb
line=$(grep -E "Total: [0-9]+" ../tests/out.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+), Failed: ([0-9]+).*/\1 \2/' | awk '{print $1+$2}')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
