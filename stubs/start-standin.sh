#!/bin/bash
# Starts the amplifier stand-in (it stands in for the real device) on 127.0.0.1:PORT and links the
# serial pseudo-terminal LINK to it with socat, so that USB and Ethernet reach the same stand-in.
# Usage, after `dotnet build usbLan.sln`: stubs/start-standin.sh [PORT (5100)] [LINK (/dev/ttyUSB0)]
# The stand-in logs to this console; typing E1..E5 makes it answer the next command with that code.
PORT=${1:-5100}
LINK=${2:-/dev/ttyUSB0}
cd "$(dirname "$0")/.."
mono stubs/AmplifierStandIn/bin/Debug/net48/AmplifierStandIn.exe "$PORT" <&0 &
STANDIN=$!
# socat ends when the serial side is closed, so the link is made again for the next open.
while kill -0 $STANDIN 2>/dev/null; do
    socat pty,link="$LINK",raw,echo=0,waitslave tcp:127.0.0.1:"$PORT"
    sleep 0.2
done &
LOOP=$!
trap 'kill $STANDIN 2>/dev/null; pkill -P $LOOP' EXIT
trap 'exit 1' INT TERM
wait $STANDIN
