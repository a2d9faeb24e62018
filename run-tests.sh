#!/bin/bash
# Builds every part in Zydesk.sln into bin/ and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Zydesk.sln -nologo -v q -clp:ErrorsOnly -m
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
cd bin/tests
status=0
MONO_IOMAP=all xvfb-run -a mono "$runner" Zydesk.Tests.dll -noshadow -parallel none | tee ../test-output.txt || status=$?
# The plain closing line: "N passed, N failed".
awk '/Total: [0-9]+, Errors/ { gsub(",", ""); t=$3; e=$5; f=$7; s=$9 } END { if (t != "") print (t-e-f-s) " passed, " (e+f) " failed, " s " skipped" }' ../test-output.txt
exit $status
