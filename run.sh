#!/usr/bin/env bash
# bash run.sh test   installs what is missing, builds, runs all the tests, ends with "N passed, N failed"
# bash run.sh start  installs what is missing, builds and starts the program from its output folder
set -u
cd "$(dirname "$0")"
root=$PWD
need=
for p in mono-devel nunit-console libnunit-cil-dev xvfb; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $need || exit 1
fi
export MONO_IOMAP=all
if [ "${1:-}" = start ]; then
	dotnet build -nologo -v q || exit 1
	cd bin/Debug/net48 && PATH="$root/stubs/bin:$PATH" exec mono FireLauncher.exe
fi
dotnet build src/Tests -nologo -v q || exit 1
xpid=
if [ -z "${DISPLAY:-}" ]; then
	Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 &
	xpid=$!
	export DISPLAY=:97
	sleep 2
fi
cd src/Tests/bin/Debug/net48
rm -f TestResult.xml
PATH="$root/stubs/bin:$PATH" timeout 900 nunit-console -nologo FireLauncher.Tests.dll
rc=$?
[ -n "$xpid" ] && kill "$xpid"
count() { sed -n "s/.*<test-results [^>]* $1=\"\([0-9]*\)\".*/\1/p" TestResult.xml 2>/dev/null; }
total=$(count total); errors=$(count errors); failures=$(count failures); inconclusive=$(count inconclusive)
if [ -z "$total" ]; then
	echo "0 passed, 1 failed"
	exit 1
fi
failed=$((errors + failures))
echo "$((total - failed - inconclusive)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
