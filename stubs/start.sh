#!/usr/bin/env bash
# Starts the stand-ins (the USB devices, the file server, shell32), then the program under Mono.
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

# The file server (stubs/ftp/server.py) under the host names the program uses, until the program ends.
for h in files.transfer.example files.config-updates.example; do
  grep -q "[[:space:]]$h\$" /etc/hosts || echo "127.0.0.1 $h" >> /etc/hosts
done
/usr/bin/python3 "$root/stubs/ftp/server.py" 2>/dev/null &
ftp_pid=$!
trap 'kill $ftp_pid 2>/dev/null || true' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null && break; sleep 0.2; done

# shell32's Downloads folder (stubs/shell32), found by Mono on LD_LIBRARY_PATH
gcc -shared -fPIC -o "$root/stubs/shell32/libshell32.so" "$root/stubs/shell32/shell32.c"
export LD_LIBRARY_PATH="$root/stubs/shell32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"

cd "$root/001_norriTecConfiguratorCenturionTra/bin/Debug/net48"
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono TransferUtility.exe "$@"
else
  mono TransferUtility.exe "$@"
fi
