#!/usr/bin/env bash
# Starts the frame with the page: ./start.sh [PAGE_CODE] [MODULE]  (defaults SYZ9000 S)
set -euo pipefail
cd "$(dirname "$0")"
bash deps.sh
exe=stubs/Frame/bin/Debug/net48/SelnezaFrame.exe
if [ ! -f "$exe" ] || [ -n "$(find Selneza.Asp.* stubs -name '*.cs' -newer "$exe" -not -path '*/obj/*' | head -1)" ]; then
  dotnet build Selneza.sln -nologo -v q
fi
bash stubs/db.sh --keep
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$exe" "${1:-SYZ9000}" "${2:-S}"
else
  exec xvfb-run -a -s "-screen 0 1280x1024x24" mono "$exe" "${1:-SYZ9000}" "${2:-S}"
fi
