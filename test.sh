#!/usr/bin/env bash
# Builds every project and runs all tests: the rule tests, the DAL tests through the SQL Server
# stand-in, and the HTTP tests of each job against the started site (./start.sh is run first).
# Ends with the line "N passed, N failed".
set -u
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
export MONO_IOMAP=all
dotnet build Dratavio.sln -nologo -v q 2>&1 | tee .test-build.log | grep -E " error |Warn|Error\(s\)" | sort -u
grep -q " 0 Error(s)" .test-build.log || { echo "0 passed, 1 failed"; exit 1; }
rm -f .test-build.log
RESET_DB=1 ./start.sh || { echo "0 passed, 1 failed"; exit 1; }
cd tests/Dratavio.Tests/bin/Debug
mono xunit.console.exe Dratavio.Tests.dll -parallel none -noshadow -xml "$ROOT/.run/tests.xml" 2>&1 | tail -n 60
/usr/bin/python3 - "$ROOT/.run/tests.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    p, f = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors", "0"))
except Exception:
    p, f = 0, 1
print("%d passed, %d failed" % (p, f))
sys.exit(1 if f else 0)
PY
