#!/usr/bin/env bash
# Runs the app: the server stand-in on a free local port, and the device (stubs/Device) pointed
# at it with http_proxy and https_proxy, trusting the stand-in's certificate through SSL_CERT_FILE.
# Commands on stdin, one a line (screen, tap ID, item ID N, type ID TEXT, back, dialog N, wait,
# quit). Usage: ./run.sh [DATA_FOLDER]   (default: TMP/catalogue-device; the
# app's files and preferences stay there from one run to the next)
set -euo pipefail
cd "$(dirname "$0")"

log=$(mktemp)
if ! { dotnet build stubs/CatalogueServer/CatalogueServer.csproj -nologo -v q && dotnet build stubs/Device/Device.csproj -nologo -v q; } >"$log" 2>&1; then
    cat "$log" >&2
    exit 1
fi

port=$((20000 + RANDOM % 40000))
while (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do
    port=$((20000 + RANDOM % 40000))
done

certs=$(mktemp -d)
cert="$certs/stand-in-ca.pem"
CERT_FILE="$cert" dotnet run --no-build --project stubs/CatalogueServer -- --urls "http://127.0.0.1:$port" >"$log" 2>&1 &
server=$!
trap 'kill "$server" 2>/dev/null; wait "$server" 2>/dev/null; rm -rf "$log" "$certs"' EXIT
for _ in $(seq 300); do
    if [ -f "$cert" ] && (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
        break
    fi
    if ! kill -0 "$server" 2>/dev/null; then
        cat "$log" >&2
        exit 1
    fi
    sleep 0.2
done

http_proxy="http://127.0.0.1:$port" https_proxy="http://127.0.0.1:$port" SSL_CERT_FILE="$cert" dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@"
