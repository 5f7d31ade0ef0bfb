#!/bin/sh
# Stand-in for the certificate printer: Debian's CUPS with a PDF queue named PDF (cups-pdf). A
# printed page lands as a PDF in ~/PDF. Needs the packages cups and printer-driver-cups-pdf.
set -e
running() { lpstat -r 2> /dev/null | grep -qx "scheduler is running"; }
running || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do running && break; sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd
lpadmin -d PDF
