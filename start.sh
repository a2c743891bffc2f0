#!/bin/sh
# Builds DV1Control if needed, starts the stand-in radio on a pseudo-terminal, points the
# program's COMPort setting at it, starts the stand-in reverse-geocode service as the program's
# web proxy and runs the program (under xvfb-run when there is no $DISPLAY).
set -e
cd "$(dirname "$0")"
# DV1_OUT runs an already built copy instead (it is then not rebuilt).
OUT=${DV1_OUT:-DV1Control/bin/Debug/net48}
if [ -z "$DV1_OUT" ] && { [ ! -f $OUT/DV1Control.exe ] || [ -n "$(find DV1Control/src DV1Control/DV1Control.csproj DV1Control/App.config NF stubs -newer $OUT/DV1Control.exe -print -quit)" ]; }; then
    dotnet build DV1Control/DV1Control.csproj
fi

# Mono lists only /dev/ttyS*, ttyUSB* and ttyACM* devices as serial ports, so where /dev is writable the
# radio's pty is linked there and the port dialog offers it.
if [ -w /dev ]; then PTY=/dev/ttyUSB-dv1-$$; else PTY=/tmp/dv1-radio-$$; fi
LOG=/tmp/dv1-radio-$$.log
python3 stubs/radio.py --link $PTY 2>$LOG >/dev/null &
RADIO=$!
# The address look-up's web host cannot be reached here: the stand-in service (on a free local
# port, which it prints) answers it as the program's HTTP proxy, which is sent the full URL.
GEO=/tmp/dv1-geocode-$$
python3 stubs/geocode.py >$GEO.port 2>$GEO.log &
GEOCODE=$!
trap 'kill $RADIO $GEOCODE 2>/dev/null; rm -f $GEO.port' EXIT
trap 'exit 1' INT TERM
while [ ! -e $PTY ]; do sleep 0.1; done
echo "stand-in radio on $PTY, log in $LOG"
while [ ! -s $GEO.port ]; do sleep 0.1; done
PROXY=http://127.0.0.1:$(cat $GEO.port)
echo "stand-in geocode service at $PROXY, log in $GEO.log"

# The program reads COMPort from the Mono registry (SharedFuncs.regRead("Settings", "COMPort")).
python3 - "$HOME/.mono/registry/CurrentUser/software/aor-dv1-controller/settings/values.xml" $PTY <<'EOF'
import os, sys, xml.etree.ElementTree as ET
path, pty = sys.argv[1:]
os.makedirs(os.path.dirname(path), exist_ok=True)
root = ET.parse(path).getroot() if os.path.exists(path) else ET.Element('values')
v = root.find("value[@name='COMPort']")
if v is None:
    v = ET.SubElement(root, 'value', name='COMPort', type='string')
v.text = pty
ET.ElementTree(root).write(path)
EOF

cd $OUT
if [ -n "$DISPLAY" ]; then X=""; else X="xvfb-run -a"; fi
# A Windows program has no console, so its Console.ReadLine (after Reset COM Port) returns at once.
$X env MONO_IOMAP=all http_proxy=$PROXY LD_PRELOAD="$PWD/libptyserial.so" mono DV1Control.exe </dev/null
