#!/bin/sh
# ./run.sh        builds the program and starts it
# ./run.sh test   builds the program and its tests, and runs the tests
# Both run under Mono with MONO_IOMAP=all and the stand-in programs of stubs/bin on PATH,
# on the X display in DISPLAY, or on a new Xvfb display when there is none.
set -e
cd "$(dirname "$0")"
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"
export MONO_IOMAP=all PATH="$PWD/stubs/bin:$PATH"
if [ "$1" = test ]; then
    dotnet build -v q tests/VideoConVerterApp.Tests
    out=tests/VideoConVerterApp.Tests/bin/Debug/net48
    export XDG_CONFIG_HOME="$(mktemp -d)"
    exec mono $out/xunit.console.exe $out/VideoConVerterApp.Tests.dll -noappdomain -parallel none
fi
dotnet build -v q src
exec mono src/bin/Debug/net48/VideoConVerterApp.exe
