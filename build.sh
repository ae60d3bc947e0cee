#!/bin/bash
# Builds the program, its stand-ins and the tests; `./build.sh test` also runs the tests under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build PCCleaningUtilityPro.csproj -c Release -nologo -v q
dotnet build stubs/backoffice/BackOfficeStandIn.csproj -c Release -nologo -v q
[ "$1" = test ] || exit 0
dotnet build tests/PCCleaningUtilityPro.Tests.csproj -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/bin/Release/net48
set +e
home=$(mktemp -d)
# Without a sound card, Mono's SoundPlayer spins a core for good after each scan: give ALSA a null device.
printf 'pcm.!default { type null }\n' > "$home/.asoundrc"
HOME=$home timeout 1800 xvfb-run -a mono "$runner" "$out/PCCleaningUtilityPro.Tests.dll" -noshadow -xml "$out/results.xml" 2>&1 | tee "$out/results.txt"
code=${PIPESTATUS[0]}
set -e
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print(f"{a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $code
