#!/usr/bin/env bash
# Stand-in for a LoRa device on a serial port (none exists on these machines): makes a socat pty
# pair, the program's end at $DEVICE_PC_TTY (default /tmp/ttyV0) and the device's end at
# $DEVICE_DEV_TTY (default /tmp/ttyV1), and runs the device stand-in (DeviceStandIn/) on the
# device's end. Runs in the foreground; Ctrl-C / SIGTERM stops both and removes the links.
#
#   stubs/run-device.sh PROFILE [--app-dir DIR]... [device_standin.py options]
#     PROFILE          a name from stubs/DeviceStandIn/profiles (dr124, lg210h, ...) or a path
#     --app-dir DIR    also install the DR206-H flasher stand-in into DIR/LoraFwUp and the runtime
#                      file the firmware form checks for (STMFlashLoader/install.sh DIR)
#   other options go to the stand-in, e.g. --log /tmp/dev.log --state /tmp/dev.state
#   --files DIR --lock PASSWORD --boot --file-err TFTP (see device_standin.py --help)
set -eu
here="$(cd "$(dirname "$0")" && pwd)"
[ $# -ge 1 ] || { sed -n '2,11p' "$0"; exit 2; }
profile="$1"; shift
pc_tty="${DEVICE_PC_TTY:-/tmp/ttyV0}"
dev_tty="${DEVICE_DEV_TTY:-/tmp/ttyV1}"

args=()
while [ $# -gt 0 ]; do
    if [ "$1" = "--app-dir" ]; then
        sh "$here/STMFlashLoader/install.sh" "$2"; shift 2
    else
        args+=("$1"); shift
    fi
done

# The stand-in starts socat itself (--pair) and ties it to its own life, so killing this one
# process (the script execs it) ends socat too and removes the links.
exec python3 "$here/DeviceStandIn/device_standin.py" --pair "$pc_tty" --tty "$dev_tty" \
    --profile "$profile" ${args[@]+"${args[@]}"}
