#!/usr/bin/env bash
# Starts the program, after the stand-ins it needs (stubs/standins.sh); under Xvfb where there is no
# display.
set -e
cd "$(dirname "$0")"
bash stubs/standins.sh
dotnet build src -nologo -v q
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a -s "-screen 0 1280x900x24" mono src/bin/Debug/net48/Database_Storage_Analyzer.exe
fi
exec mono src/bin/Debug/net48/Database_Storage_Analyzer.exe
