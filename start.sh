#!/usr/bin/env bash
# Starts IxsaTia from its build folder, with the stand-in server (stubs/Server) for the usage, licence
# and update services running on 127.0.0.1:18080 while the program runs.
set -u
root="$(cd "$(dirname "$0")" && pwd)"
[ -f "$root/IxsaTia/bin/Debug/IxsaTia.exe" ] || dotnet build "$root/IxsaTia.sln" -nologo -v q -clp:ErrorsOnly
mono "$root/stubs/Server/bin/Debug/StubServer.exe" 18080 "$root/stubs/Server/update" "$root/stubs/Server/records" > /tmp/ixsatia-stubserver.log 2>&1 &
server=$!
cd "$root/IxsaTia/bin/Debug"
display=""
[ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
TEMP="${TEMP:-/tmp}" MONO_IOMAP=all $display mono IxsaTia.exe "$@"
kill $server
