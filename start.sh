#!/usr/bin/env bash
# Starts the program under Mono on a writable copy of the shipped data folder (run/).
# Arguments are passed on: a .wpc project, or EPLAN <file>, or E3 <file>.
set -euo pipefail
dir="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$dir/src/WPC.csproj" -nologo -v q
if [ ! -d "$dir/run" ]; then
  cp -r "$dir/data" "$dir/run"
  # The USB devices' addresses point at this machine (WPC machine stand-ins on 127.0.0.1-3).
  sed -i 's/^IP\([123]\)=$/IP\1=127.0.0.\1/' "$dir/run/WPC/Data/WISetting.ini"
fi
export public="$dir/run" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$dir/src/bin/Debug/net48/WPC.exe" "$@"
fi
exec xvfb-run -a -s '-screen 0 1280x1024x24' mono "$dir/src/bin/Debug/net48/WPC.exe" "$@"
