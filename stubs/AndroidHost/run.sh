#!/usr/bin/env bash
# Stands in for switching on the phone: starts the payments API stand-in on 127.0.0.1, then the device
# with the app pointed at it. Commands on stdin (see README); `quit` ends both. PORT picks the server's port.
set -euo pipefail
cd "$(dirname "$0")/../.."
dotnet build stubs/PaymentsApi -nologo -v q >/dev/null
dotnet build stubs/AndroidHost -nologo -v q >/dev/null
log=$(mktemp)
dotnet stubs/PaymentsApi/bin/Debug/net10.0/PaymentsApi.dll --port "${PORT:-5080}" >"$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
until [ -s "$log" ]; do kill -0 $server 2>/dev/null || { cat "$log" >&2; exit 1; }; sleep 0.2; done
api=$(head -n 1 "$log")
echo "payments API: $api" >&2
tail -n +2 -f "$log" >&2 &
trap 'kill $server $! 2>/dev/null; rm -f "$log"' EXIT
dotnet stubs/AndroidHost/bin/Debug/net10.0/AndroidHost.dll --api "$api"
