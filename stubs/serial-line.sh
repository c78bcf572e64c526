#!/bin/sh
# serial-line.sh - stands in for a serial device cable: a pair of wired pseudo-terminals made by socat.
#
# The program opens one end (PORT) as its serial port; any program on the other end (PEER) plays the
# device: `cat PEER` shows what the program sends, `printf 'hi' > PEER` sends to it, and lrzsz's
# `rx`/`rb` (run through socat: `socat PEER,raw,echo=0 SYSTEM:rb`) receive XMODEM/YMODEM transfers.
# Mono's SerialPort opens a pty only with libptyioctl.so (built here from ptyioctl.c) in LD_PRELOAD.
#
#   stubs/serial-line.sh [PORT] [PEER]      (defaults /tmp/ttyMIBEREX and /tmp/ttyMIBEREX-peer)
# Runs until Ctrl-C.
set -e
here=$(cd "$(dirname "$0")" && pwd)
PORT=${1:-/tmp/ttyMIBEREX}
PEER=${2:-/tmp/ttyMIBEREX-peer}

if [ ! -f "$here/bin/libptyioctl.so" ] || [ "$here/ptyioctl.c" -nt "$here/bin/libptyioctl.so" ]; then
    mkdir -p "$here/bin"
    gcc -shared -fPIC -O2 -o "$here/bin/libptyioctl.so" "$here/ptyioctl.c" -ldl
fi

rm -f "$PORT" "$PEER"
socat "pty,raw,echo=0,link=$PORT" "pty,raw,echo=0,link=$PEER" &
pid=$!
trap 'kill $pid 2>/dev/null; rm -f "$PORT" "$PEER"' EXIT INT TERM
i=0
while [ ! -e "$PORT" ] || [ ! -e "$PEER" ]; do
    i=$((i + 1)); [ $i -le 50 ] || { echo "socat did not make the pty pair" >&2; exit 1; }
    sleep 0.1
done
echo "Serial line ready (Ctrl-C ends it)."
echo "  program opens:  $PORT   (type it in the port box; start the program with"
echo "                  LD_PRELOAD=$here/bin/libptyioctl.so)"
echo "  peer uses:      $PEER   (e.g. cat $PEER, printf 'hello' > $PEER)"
wait $pid
