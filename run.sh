#!/bin/bash
# Builds the solution and starts Solvaza.exe under Mono against the stand-in data server
# (stubs/DataServer) on 127.0.0.1. Port: $SOLVAZA_PORT or 8931.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
port=${SOLVAZA_PORT:-8931}
dotnet build Solvaza.slnx -nologo -v:q

# The stand-in ends with this script (third argument: the process to outlive).
mono bin/Debug/DataServer/DataServer.exe "$port" "$root/stubs/DataServer/data" $$ &

# The registry defaults MainForm.GetFileContents writes on a first start, with
# server_info/hostname pointing at the stand-in (Mono keeps HKCU under ~/.mono/registry).
reg="$HOME/.mono/registry/CurrentUser/software/solvaza"
savepath="$HOME/.config/Solvaza"
write_values() { # dir name=value...
  mkdir -p "$1"; local dir=$1; shift
  { echo "<values>"; for nv in "$@"; do echo "<value name=\"${nv%%=*}\""; echo "type=\"string\">${nv#*=}</value>"; done; echo "</values>"; } > "$dir/values.xml"
}
write_values "$reg/server_info" datapath=/datafile/ "hostname=http://127.0.0.1:$port" rootpath= serverpath=/index.php toppage=/index.php
if [ ! -f "$reg/uid_pass/values.xml" ]; then
  write_values "$reg/uid_pass" "installdate=$(date '+%m/%d/%y %H:%M')" installpath= saveflag=1 "savepath=$savepath" servicekey= ukey=
fi
mkdir -p "$savepath"

cd bin/Debug
export MONO_IOMAP=all LANG=ja_JP.UTF-8 LC_ALL=ja_JP.UTF-8
if [ -n "${DISPLAY:-}" ]; then mono Solvaza.exe; else xvfb-run -a mono Solvaza.exe; fi
