#!/bin/sh
# Stand-in for the kit's Serial.bat: prints this machine's id as the BIOS serial, the way wmic does.
printf 'SerialNumber  \n%s  \n' "$(cat /etc/machine-id)"
