#!/usr/bin/env bash
# Builds the project and runs its xunit tests under Xvfb against a fresh MariaDB database.
set -euo pipefail
cd "$(dirname "$0")"
bash deps.sh
bash stubs/db.sh
dotnet build Selneza.sln -nologo -v q
export MONO_IOMAP=all
runner=$(ls -d "${NUGET_PACKAGES:-${HOME:-/root}/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/SelnezaTests.dll -noappdomain -parallel none "$@" | tee /tmp/selneza-tests.log
rc=${PIPESTATUS[0]}
# The closing line: N passed, N failed
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/selneza-tests.log |
  awk '{print $1-$2-$3-$4 " passed, " $2+$3 " failed, " $4 " skipped"}'
exit $rc
