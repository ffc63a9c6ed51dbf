#!/bin/sh
# Stand-in for a printer: the CUPS queue "PDF" (cups-pdf), made the default; each job lands as a PDF in $HOME/PDF.
set -e
[ -x /usr/lib/cups/backend/cups-pdf ] || { apt-get update -q; apt-get install -y -q cups printer-driver-cups-pdf; }
lpstat -r | grep -q "is running" || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r | grep -q "is running" && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
