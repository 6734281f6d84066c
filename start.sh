#!/bin/bash
# Starts the program: PostgreSQL, the AppServer stand-in and the client (on $DISPLAY, or on an Xvfb it starts).
cd "$(dirname "$0")"
export LANG=C.UTF-8 MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
# Mono's X input method support crashes now and then inside libX11 (XCreateIC); the forms need none
export MONO_WINFORMS_XIM_STYLE=disabled
bash db/pg-start.sh || exit 1
[ -e bin/App.exe ] || dotnet build app/App.csproj -nologo -v q || exit 1
mono bin/AppServer.exe > /tmp/p040-appserver.log 2>&1 &
SERVER_PID=$!
trap 'kill $SERVER_PID $XVFB_PID 2>/dev/null' EXIT
for i in $(seq 1 100); do grep -q listening /tmp/p040-appserver.log && break; sleep 0.2; done
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :98 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
    XVFB_PID=$!
    export DISPLAY=:98
    sleep 1
fi
mono bin/App.exe
