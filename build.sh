#!/usr/bin/env bash
# Builds every project of Calvetix.sln into out/ and runs every test project (out/tests/*.Tests.dll)
# with xunit's net48 console runner under Mono, in a virtual X display for the forms.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Calvetix.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# One runner process per test project: an assembly's plug-ins and their app domains stay out of the next one's
# process (Mono crashed natively when LC.Tests followed Host.Tests' in-process PDA plug-ins in one process).
status=0
for tests in out/tests/*.Tests.dll; do
  xvfb-run -a mono "$runner" "$tests" -parallel none || status=1
done
exit $status
