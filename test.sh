#!/bin/bash
# Builds the solution and runs the tests under Mono inside Xvfb (see README.md).
set -uo pipefail
cd "$(dirname "$0")"
dotnet build Solvaza.slnx -nologo -v:q || exit 1
export MONO_IOMAP=all LANG=ja_JP.UTF-8 LC_ALL=ja_JP.UTF-8
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/Solvaza.Tests/bin/Debug/net48
# The tests write HKCU (Mono keeps it under $HOME/.mono/registry): give them a home of their own.
export HOME=$(mktemp -d)
xvfb-run -a mono "$runner" Solvaza.Tests.dll -noshadow "$@" | tee /tmp/solvaza-tests.log
rc=${PIPESTATUS[0]}
# The plain closing line: N passed, N failed
grep -oP 'Total: \K\d+, Errors: \d+, Failed: \d+, Skipped: \d+' /tmp/solvaza-tests.log | tail -1 |
  awk -F', ' '{split($2,e," ");split($3,f," ");split($4,s," "); printf "%d passed, %d failed, %d skipped\n", $1-e[2]-f[2]-s[2], e[2]+f[2], s[2]}'
exit $rc
