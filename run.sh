#!/usr/bin/env bash
# ./run.sh test  : install what is missing, build, and run the tests under Xvfb against the Syncrite stand-in
# ./run.sh start : start the Syncrite stand-in and NordaLia on this display
set -euo pipefail
cd "$(dirname "$0")"
mode=${1:-start}

missing=""
for pkg in mono-complete xvfb xauth socat; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

dotnet build src -v q -nologo
dotnet build stubs/SyncriteStub -v q -nologo
gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl

# the stand-in serves one end of a pseudo-terminal pair, NordaLia opens the other
dir=$(mktemp -d)
export SYNCRITE_PORT=$dir/syncrite SYNCRITE_PASSWORD=nordalia
socat pty,raw,echo=0,link="$dir/device" pty,raw,echo=0,link="$SYNCRITE_PORT" &
pids=$!
trap 'kill $pids 2>/dev/null || true' EXIT
for _ in $(seq 50); do [ -e "$SYNCRITE_PORT" ] && break; sleep 0.1; done
mono stubs/SyncriteStub/bin/Debug/net48/SyncriteStub.exe "$dir/device" "$SYNCRITE_PASSWORD" &
pids="$pids $!"
export LD_PRELOAD=$PWD/stubs/ptyioctl.so

if [ "$mode" = test ]; then
    Xvfb :97 -screen 0 1280x1024x24 -nolisten tcp &
    pids="$pids $!"
    export DISPLAY=:97
    dotnet test tests/NordaLia.Tests -nologo
else
    echo "Syncrite stand-in on port $SYNCRITE_PORT, password $SYNCRITE_PASSWORD: type that port in the port box and press Connect."
    mono src/bin/Debug/net48/NordaLia.exe
fi
