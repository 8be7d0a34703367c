#!/usr/bin/env bash
# Starts the management-server stand-in (stubs/ManagementServer) in the background, on loopback.
# Idempotent: makes a test CA and a server certificate for the address once, has Mono trust the CA
# (cert-sync --user) and serve the certificate on the https port (httpcfg), builds the stand-in,
# and starts it unless it already runs.
# Settings (environment): STANDIN_ADDRESS (default localhost), STANDIN_HTTPS_PORT (default 8443),
# STANDIN_HTTP_PORT (default 8080, for Windows users), STANDIN_STATE (certificates, pid, log).
# Stop it with: kill "$(cat "$STANDIN_STATE/standin.pid")"
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
address="${STANDIN_ADDRESS:-localhost}"
https_port="${STANDIN_HTTPS_PORT:-8443}"
http_port="${STANDIN_HTTP_PORT:-8080}"
state="${STANDIN_STATE:-$HOME/.cache/management-server-stand-in}"
mkdir -p "$state"
cd "$state"

# 1. Certificates: a CA of its own, and a server certificate for the address, signed by it.
if [ ! -f ca.pem ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.pem -days 3650 -subj "/CN=Management server stand-in test CA $(date +%s%N)" \
    -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
fi
if [ ! -f "server-$address.cer" ]; then
  # Mono's host name check compares DNS names, so an IP address is listed as a DNS name too.
  san="DNS:$address"
  if [[ "$address" =~ ^[0-9.]+$ || "$address" == *:* ]]; then san="IP:$address,$san"; fi
  openssl req -newkey rsa:2048 -nodes -keyout "server-$address.key" -out server.csr -subj "/CN=$address" 2>/dev/null
  printf "subjectAltName=%s\nbasicConstraints=CA:FALSE\nkeyUsage=digitalSignature,keyEncipherment\nextendedKeyUsage=serverAuth\n" "$san" > server.ext
  openssl x509 -req -in server.csr -CA ca.pem -CAkey ca.key -CAcreateserial -days 825 -extfile server.ext -out server.pem 2>/dev/null
  openssl x509 -in server.pem -outform DER -out "server-$address.cer"
  openssl rsa -in "server-$address.key" -outform PVK -pvk-none -out "server-$address.pvk" 2>/dev/null
fi

# 2. Mono trusts the CA (its user store, legacy and BTLS), and its HttpListener serves the certificate on the port.
cert-sync --quiet --user ca.pem
httpcfg -del -port "$https_port" >/dev/null 2>&1 || true
httpcfg -add -port "$https_port" -cert "server-$address.cer" -pvk "server-$address.pvk" >/dev/null

# 3. Already running? Then nothing more to do.
if [ -f standin.pid ] && kill -0 "$(cat standin.pid)" 2>/dev/null; then
  echo "stand-in already running (pid $(cat standin.pid)) on https://$address:$https_port"
  exit 0
fi

# 4. Build (the library builds with it) and start.
exe="${STANDIN_EXE:-}"
if [ -z "$exe" ]; then
  dotnet build "$here/ManagementServer.csproj" -c Release -nologo -v q -clp:ErrorsOnly >&2
  exe="$here/bin/Release/net48/ManagementServerStandIn.exe"
fi
nohup mono "$exe" --address "$address" --https-port "$https_port" --http-port "$http_port" > standin.log 2>&1 &
echo $! > standin.pid
for _ in $(seq 1 100); do
  if grep -q "is ready" standin.log; then
    echo "stand-in running (pid $(cat standin.pid)) on https://$address:$https_port; log: $state/standin.log"
    exit 0
  fi
  if ! kill -0 "$(cat standin.pid)" 2>/dev/null; then break; fi
  sleep 0.2
done
cat standin.log >&2
echo "stand-in did not start" >&2
exit 1
