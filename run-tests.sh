#!/bin/bash
# Builds the whole suite and runs all tests under Mono, with the stand-ins of stubs/ running.
set -euo pipefail
cd "$(dirname "$0")"
export LANG=et_EE.UTF-8 MONO_IOMAP=all
bash stubs/start-standins.sh
log=$(mktemp)
status=0
# -noreset: Xvfb resets when its last client leaves, and drops a test host that connects meanwhile.
xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" dotnet test Suite.sln --no-build "$@" 2>&1 | tee "$log" || status=$?
# One closing line for all test projects.
grep -oE 'Failed: +[0-9]+, Passed: +[0-9]+' "$log" | awk '{f += $2; p += $4} END {print p " passed, " f " failed"}'
rm -f "$log"
exit $status
