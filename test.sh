#!/usr/bin/env bash
# Builds and runs the tests, after the stand-ins (stubs/standins.sh), under Xvfb and with a registry
# of their own; ends with the line "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")"
bash stubs/standins.sh
export MONO_REGISTRY_PATH=$(mktemp -d)
xvfb-run -a -s "-screen 0 1280x900x24" dotnet test tests -nologo 2>&1 | tee "$MONO_REGISTRY_PATH/test.log"
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+),.*/\2 passed, \1 failed/p' "$MONO_REGISTRY_PATH/test.log"
