#!/bin/sh
# Stand-in for the barcode scanner's serial port: a pseudo-terminal pair made by socat. The
# program opens the link given as ComPort (default /tmp/norrano-scanner); send-line.sh writes to
# the other end (/tmp/norrano-scanner-input). Runs until stopped.
port="${1:-/tmp/norrano-scanner}"
exec socat "pty,raw,echo=0,link=$port" "pty,raw,echo=0,link=$port-input"
