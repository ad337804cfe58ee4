#!/usr/bin/env bash
# Starts the stand-in station server on 127.0.0.1 and the stand-in phone, which launches the app.
# Usage: bash stubs/start.sh [installed package ...]; the server's port is SELLEVO_PUERTO (default 8085).
set -e
cd "$(dirname "$0")/.."
for proyecto in stubs/StationServer stubs/Phone; do
  salida=$(dotnet build "$proyecto" -v q -nologo 2>&1) || { echo "$salida" >&2; exit 1; }
done
puerto=${SELLEVO_PUERTO:-8085}
dotnet stubs/StationServer/bin/Debug/net10.0/StationServer.dll "$puerto" >/dev/null &
trap 'kill $!' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$puerto") 2>/dev/null; do sleep 0.2; done
SELLEVO_SERVIDOR="http://127.0.0.1:$puerto/" dotnet stubs/Phone/bin/Debug/net10.0/Phone.dll "$@"
