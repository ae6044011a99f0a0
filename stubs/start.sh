#!/usr/bin/env bash
# Starts the stand-ins (the USB devices, the file server), then the program under Mono.
# Usage: bash stubs/start.sh [-recovery]
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
[ -f "$root/001_norriTecConfiguratorCenturionTra/bin/Debug/net48/TransferUtility.exe" ] || dotnet build "$root/Centurion.sln" -nologo -v q

# The attached device: a copy of a sample device (USBHID_SAMPLE, default C5) in a temporary
# folder, so that transfers never touch the checkout.
if [ -z "${USBHID_DEVICES:-}" ]; then
  export USBHID_DEVICES=$(mktemp -d)
  cp -r "$root/stubs/devices/${USBHID_SAMPLE:-C5}" "$USBHID_DEVICES/"
fi
echo "USB devices: $USBHID_DEVICES"

cd "$root/001_norriTecConfiguratorCenturionTra/bin/Debug/net48"
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono TransferUtility.exe "$@"
fi
exec mono TransferUtility.exe "$@"
