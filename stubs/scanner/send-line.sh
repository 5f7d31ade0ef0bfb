#!/bin/sh
# Sends one line to the scanner stand-in, as the scanner does after reading a QR code (ended by a
# carriage return). Usage: send-line.sh TEXT [PORT]
port="${2:-/tmp/norrano-scanner}"
printf '%s\r' "$1" > "$port-input"
