#!/bin/sh
# Stand-in install for the DR206-H firmware form's outside parts (not available here): builds the
# flasher stand-in STMFlashLoader.cs with mcs into APP_DIR/LoraFwUp/STMFlashLoader.exe (the form
# runs <app>\LoraFwUp\STMFlashLoader.exe; Mono maps the backslash to a folder and runs the .exe
# with mono), and creates the Windows runtime file the form checks for before it runs the flasher
# ("C:\Windows\System32\mfc140.dll", a relative name on Linux) in APP_DIR and in each further
# DIR, which must be the program's working directory.
#   stubs/STMFlashLoader/install.sh APP_DIR [DIR...]
set -eu
[ $# -ge 1 ] || { echo "usage: $0 APP_DIR [WORKDIR...]" >&2; exit 2; }
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$1/LoraFwUp"
if [ ! -f "$1/LoraFwUp/STMFlashLoader.exe" ] || [ "$here/STMFlashLoader.cs" -nt "$1/LoraFwUp/STMFlashLoader.exe" ]; then
    mcs -nologo -out:"$1/LoraFwUp/STMFlashLoader.exe" "$here/STMFlashLoader.cs"
fi
for d in "$@"; do
    : > "$d/C:\\Windows\\System32\\mfc140.dll"
done
